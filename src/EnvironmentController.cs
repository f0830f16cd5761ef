using UnityEngine;

public class EnvironmentController : MonoBehaviour {
	public GameObject[] environments;
	int current;

	// Hides the scenery in view and shows the next one, wrapping round.
	void ChangeEnv () {
		environments[current].SetActive (false);
		current = (current + 1) % environments.Length;
		environments[current].SetActive (true);
	}
}
