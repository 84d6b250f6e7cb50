/*
 * Copies this object's material colour into the shared platform material with its channels rotated
 * (blue, red, green), and tints both teleporter pads' particles with the unrotated colour.
 */
using UnityEngine;

public class ChangePlatformColor : MonoBehaviour
{
	public Material platformMaterial;

	private GameObject particleStart;
	private GameObject particleFinish;

	void Start () 
	{
		platformMaterial.color = new Color(renderer.material.color.b,renderer.material.color.r,renderer.material.color.g,1f);
		particleStart = GameObject.Find("Teleporter Pad A");
		particleFinish = GameObject.Find("Teleporter Pad B");
		// The particle tint is applied only if both named pads exist in the scene.
		if (particleStart != null && particleFinish != null)
		{
			particleStart.particleSystem.startColor = new Color(renderer.material.color.r,renderer.material.color.g,renderer.material.color.b,1f);
			particleFinish.particleSystem.startColor = new Color(renderer.material.color.r,renderer.material.color.g,renderer.material.color.b,1f);
		}
	}

	void Update () 
	{

	}
}
