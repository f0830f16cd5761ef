/*
 * Drives the bike shop. BikerNo in PlayerPrefs holds the browsed bike, 0 to 3, and BikerNo2 to
 * BikerNo4 mark bikes 1 to 3 as bought. Next and Prev step that index and refresh the display, and
 * BuyButton spends stored cash. The select button shows only for owned bikes, and bike 0 always
 * counts as owned.
 */
using UnityEngine;
using System.Collections;

public class SelectionController : MonoBehaviour {
	
	 public int[] PriceBiker;
	 public int[] BikerName;
	int cashCollected;
	public GameObject[] bikerList;
	int bikerIndex;
	
	
	public GameObject[] PlayerHealthBars;
	public GameObject backButton;
	public GameObject forwordButton;
	public GameObject particle;
	
	public GameObject notEnoughCash;
	
	
	public GameObject selectionButton;
	
	// Use this for initialization
	void Start () {
		
		
		// Missing keys default to 0, so the first bike is browsed and no other bike is owned.
		if(!PlayerPrefs.HasKey("BikerNo")) {
			PlayerPrefs.SetInt("BikerNo",0);
		}
		
		SelectedBiker();
		
		if(!PlayerPrefs.HasKey("BikerNo2")) {
			PlayerPrefs.SetInt("BikerNo2",0);
		}
		
		if(!PlayerPrefs.HasKey("BikerNo3")) {
			PlayerPrefs.SetInt("BikerNo3",0);
		}
		
		if(!PlayerPrefs.HasKey("BikerNo4")) {
			PlayerPrefs.SetInt("BikerNo4",0);
		}
	
	
	}
	
	
	/// <summary>
	/// Buys the browsed bike if the player can afford it; on bike 0 the switch does nothing.
	/// </summary>
	void BuyPannel () {
		
		cashCollected =	PlayerPrefs.GetInt("cashColleted");
		
		switch(PlayerPrefs.GetInt("BikerNo") ) {
	 
		case 1 :
		// Cash must be strictly greater than the listed price, and the amount deducted is a fixed
		// 1500.
		if(cashCollected > PriceBiker[1]) {
			PlayerPrefs.SetInt("BikerNo2",1);
			cashCollected =	PlayerPrefs.GetInt("cashColleted");
			cashCollected = cashCollected-1500;
			PlayerPrefs.SetInt("cashColleted",cashCollected);
			ShowSelectedButton();
		}else {
			notEnoughCash.gameObject.SetActive(true);
		}
		break;
		
		case 2:
		if(cashCollected > PriceBiker[2])  {
			PlayerPrefs.SetInt("BikerNo3",1);
			 cashCollected =	PlayerPrefs.GetInt("cashColleted");
			 cashCollected = cashCollected-2500;
			PlayerPrefs.SetInt("cashColleted",cashCollected);
			ShowSelectedButton();
		}else {
			notEnoughCash.gameObject.SetActive(true);
		}
		break;
		
		case 3 :
		if(cashCollected > PriceBiker[3]) {
			PlayerPrefs.SetInt("BikerNo4",1);
			cashCollected =	PlayerPrefs.GetInt("cashColleted");
			cashCollected = cashCollected-3500;
			PlayerPrefs.SetInt("cashColleted",cashCollected);
			ShowSelectedButton();
		}else  {
			notEnoughCash.gameObject.SetActive(true);
		}
		break;
		
		}
		
		// The label shows cashCollected in every case, including when nothing was bought or bike 0
		// is browsed.
		GameObject Cashlbl = GameObject.Find("Cashlbl");
		Cashlbl.GetComponent<UILabel>().text = string.Empty + cashCollected;
		
		
		
		
	}
	
	void ShowSelectedButton () {
		// Shows the select button when the browsed bike is owned and hides it otherwise; an index
		// outside 0 to 3 leaves it unchanged.
		switch(PlayerPrefs.GetInt("BikerNo") ) {
		
		case 0 :
		selectionButton.SetActive(true);
		break;
		
		case 1 :
		if(PlayerPrefs.GetInt("BikerNo2")==1) {
			selectionButton.SetActive(true);
		}else {
			selectionButton.SetActive(false);
		}
		break;
		
		case 2 :
		if(PlayerPrefs.GetInt("BikerNo3")==1) {
			selectionButton.SetActive(true);
		}else  {
			selectionButton.SetActive(false);
		}
		break;
		
		case 3 :
		if(PlayerPrefs.GetInt("BikerNo4")==1) {
			selectionButton.SetActive(true);
		}else {
			selectionButton.SetActive(false);
		}
		break;
		
		}
		
		
		
		
	}
	
	void SelectedBiker () {
		
		GameObject Cashlbl = GameObject.Find("Cashlbl");
		GameObject Price = GameObject.Find("Price");
		
		cashCollected =	PlayerPrefs.GetInt("cashColleted");
		// bikerIndex indexes PriceBiker, bikerList and PlayerHealthBars, so each needs at least 4
		// entries for indices 0 to 3.
		bikerIndex = PlayerPrefs.GetInt("BikerNo");
		
		Cashlbl.GetComponent<UILabel>().text = string.Empty + cashCollected;
		Price.GetComponent<UILabel>().text = string.Empty + PriceBiker[bikerIndex];
		
		particle.SetActive(true);

		// Only the browsed bike and its neighbours are switched, since Next and Prev move one step
		// at a time. The back button hides at bike 0 and the forward button at bike 3.
		switch (bikerIndex) {
		
		case 0 :  
			bikerList[0].SetActive(true);
			PlayerHealthBars[0].SetActive(true);
			backButton.SetActive(false);
			bikerList[1].SetActive(false);
			PlayerHealthBars[1].SetActive(false);
			
		break;
			
		case 1 : 
			backButton.SetActive(true);
			bikerList[1].SetActive(true);
			PlayerHealthBars[1].SetActive(true);
			bikerList[2].SetActive(false);
			PlayerHealthBars[2].SetActive(false);
			
			bikerList[0].SetActive(false);
			PlayerHealthBars[0].SetActive(false);
			
			
			
		break;
			
		case 2 :
		forwordButton.SetActive(true);
		bikerList[2].SetActive(true);
		PlayerHealthBars[2].SetActive(true);
		bikerList[3].SetActive(false);
		PlayerHealthBars[3].SetActive(false);
		
		bikerList[1].SetActive(false);
		PlayerHealthBars[1].SetActive(false);
		
		break;
			
		case 3 :
		bikerList[3].SetActive(true);
		PlayerHealthBars[3].SetActive(true);
		forwordButton.SetActive(false);
		bikerList[2].SetActive(false);
		PlayerHealthBars[2].SetActive(false);
		break;
		
		}
		
		Debug.Log(string.Empty+bikerIndex);

		
	}
	
	public void NextButton () {
		// Stops the index at 3, saves it, then refreshes the models and the select button.
		if(PlayerPrefs.GetInt("BikerNo")< 3) {
		int bikerNo = PlayerPrefs.GetInt("BikerNo");
		bikerNo++;
		PlayerPrefs.SetInt("BikerNo",bikerNo);
		SelectedBiker();
		ShowSelectedButton();
		}
		
	}
	
	public void PrevButton () {

		// Same as NextButton, stopping at 0.
		if(PlayerPrefs.GetInt("BikerNo")>0) {
		int bikerNo = PlayerPrefs.GetInt("BikerNo");
		bikerNo--;
		PlayerPrefs.SetInt("BikerNo",bikerNo);
		SelectedBiker();
		ShowSelectedButton();
		}
		
	}
	
	IEnumerator  Load () {
		Handheld.SetActivityIndicatorStyle( AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		// Starts the large activity indicator, yields once, then loads GameScene.
		yield return new WaitForSeconds(0);
		Application.LoadLevel("GameScene");
	}
	
	public void SelectionBack () {
		Application.LoadLevel("mainScene");
	}
	
	public void SelectButton (){
		// Runs as a coroutine so that the yield in Load happens before the scene changes.
		StartCoroutine(Load());
		 
	}
	
	public void BuyButton () {
		 BuyPannel();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
