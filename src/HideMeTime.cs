/*
 * After timeClock seconds from Start, activates nextIndex when unlockNext is set.
 */
using UnityEngine;

public class HideMeTime : MonoBehaviour
{
	public float timeClock;

	public bool unlockNext;

	public GameObject nextIndex;

	private void Start()
	{
		base.Invoke("hideMe", this.timeClock);
	}

	private void hideMe()
	{
		if (this.unlockNext)
		{
			this.nextIndex.SetActive(true);
		}
	}

	private void Update()
	{
	}
}
