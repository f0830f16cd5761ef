/*
 * On every enable, asks the AudioController object to run AudioCheck.
 */
using UnityEngine;

public class CallEnable : MonoBehaviour
{
	private void Start()
	{
	}

	private void OnEnable()
	{
		GameObject.Find("AudioController").GetComponent<AudioController>().SendMessage("AudioCheck");
	}

	private void Update()
	{
	}
}
