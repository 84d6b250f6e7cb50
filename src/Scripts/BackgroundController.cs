/*
 * Pauses or plays the AudioSource on its own object; PlayTutorialMusic just plays it.
 */
using UnityEngine;

public class BackgroundController : MonoBehaviour
{
	public void Pause()
	{
		audio.Pause();
	}

	public void Unpause()
	{
		audio.Play();
	}

	public void PlayTutorialMusic()
	{
		audio.Play();
	}
}
