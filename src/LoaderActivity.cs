/*
 * On SelctionButton, shows a large activity spinner and then loads GameScene.
 */
using System.Collections;
using UnityEngine;

public class LoaderActivity : MonoBehaviour
{
	private void Start()
	{
	}

	private IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		// Yielding, even for zero seconds, lets a frame pass before the load.
		yield return new WaitForSeconds(0f);
		Application.LoadLevel("GameScene");
		yield break;
	}

	private void SelctionButton()
	{
		base.StartCoroutine(this.Load());
	}

	private void Update()
	{
	}
}
