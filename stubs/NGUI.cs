// Stand-in for NGUI, the UI library: a label's text and a slider's value, nothing drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISlider : MonoBehaviour
{
	float current = 1;

	/// <summary>
	/// Kept within 0..1, as the slider's bar is.
	/// </summary>
	public float value { get { return current; } set { current = Mathf.Clamp01 (value); } }
}
