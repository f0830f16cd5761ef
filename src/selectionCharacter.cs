/*
 * On start, reads the saved biker number and sets the rider's look, either by swapping a skin
 * material or by hiding the default bike and body meshes and activating player2.
 */
using UnityEngine;

public class selectionCharacter : MonoBehaviour {
	public int characterNo;
	public Material[] skins;
	public GameObject[] bodies;
	public  Texture aa;
	public GameObject[] bikesBody;
	public GameObject player2;
	// Use this for initialization
	void Start () {
		// GetInt returns 0 when the key is missing, so a first run uses case 0 and keeps the
		// defaults.
		characterNo = PlayerPrefs.GetInt("BikerNo");
		SelectedCharacter();

		
	}
	void SelectedCharacter()
	{
		switch(characterNo)
		{
		case 0:
			break;
			
		case 1:
			player2.SetActive(true);
			// Only the renderers are disabled, so these objects and their scripts stay active.
			bikesBody[0].GetComponent<SkinnedMeshRenderer>().enabled = false;
			bodies[0].GetComponent<SkinnedMeshRenderer>().enabled = false;

			break;
			
		case 2:
			bodies[0].GetComponent<SkinnedMeshRenderer>().material = skins[1];
			break;
			
		case 3:
			player2.SetActive(true);
			
			bikesBody[0].GetComponent<SkinnedMeshRenderer>().enabled = false;
			bodies[0].GetComponent<SkinnedMeshRenderer>().enabled = false;
			
			bodies[1].GetComponent<SkinnedMeshRenderer>().material = skins[2];


			break;
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
