// Stand-in for Unity's standard assets: the image effects' base and distortion helper, which draw
// through the stand-in Graphics.Blit, and SmoothFollow, the camera that follows a target.
using UnityEngine;

public class ImageEffectBase : MonoBehaviour
{
	Material made;

	protected Material material { get { return made ?? (made = new Material { name = GetType ().Name }); } }
}

public static class ImageEffects
{
	public static void RenderDistortion (Material material, RenderTexture source, RenderTexture destination, float angle, Vector2 center, Vector2 radius)
	{
		Graphics.Blit (source, destination, material);
	}
}

/// <summary>
/// Moves smoothly behind and above its target and looks at it.
/// </summary>
public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 10, height = 5, damping = 3;

	void LateUpdate ()
	{
		Vector3 wanted = target.position - target.rotation * Vector3.forward * distance + Vector3.up * height;
		transform.position = Vector3.Lerp (transform.position, wanted, damping * Time.deltaTime);
		transform.LookAt (target);
	}
}
