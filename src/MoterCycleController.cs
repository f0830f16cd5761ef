/*
 * Start finds Motorcycle and ClockLabel; four seconds later GameStart hides the countdown objects,
 * turns on gravity, clears the player's Rigidbody constraints and enables its MotorControl.
 * WaitInstiateTenSec schedules AIPLayer, which spawns Ai1 and Ai2 copies at their own poses ten
 * seconds later.
 */
using System;
using UnityEngine;

public class MoterCycleController : MonoBehaviour
{
	private void Start()
	{
		if (GameObject.Find("Motorcycle"))
		{
			this.Player = GameObject.Find("Motorcycle");
		}
		if (GameObject.Find("ClockLabel"))
		{
			this.clockk = GameObject.Find("ClockLabel");
		}
		base.Invoke("GameStart", 4f);
	}

	private void GameStart()
	{
		for (int i = 0; i < this.CountDowns.Length; i++)
		{
			this.CountDowns[i].SetActive(false);
		}
		this.Player.GetComponent<Rigidbody>().useGravity = true;
		this.Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
		this.Player.GetComponent<MotorControl>().enabled = true;
	}

	public void WaitInstiateTenSec()
	{
		base.Invoke("AIPLayer", 10f);
	}

	public void AIPLayer()
	{
		// Checking both the original and clone names stops repeated calls from spawning extra
		// copies.
		if (!GameObject.Find("Ai1") && !GameObject.Find("Ai1(Clone)"))
		{
			UnityEngine.Object.Instantiate(this.Ai1, this.Ai1.transform.position, this.Ai1.transform.rotation);
		}
		if (!GameObject.Find("Ai2") && !GameObject.Find("Ai2(Clone)"))
		{
			UnityEngine.Object.Instantiate(this.Ai2, this.Ai2.transform.position, this.Ai2.transform.rotation);
		}
		Debug.Log("dssdsadasdsadasdsadasdasads");
	}

	private void Update()
	{
	}

	public GameObject Player;

	public GameObject[] CountDowns;

	public GameObject clockk;

	public GameObject Ai1;

	public GameObject Ai2;
}
