/*
 * Toggles AudioListener.volume, sending any nonzero value to 0 and 0 to 1, and shows the matching
 * texture on the GUITexture.
 */
using UnityEngine;

public class SoundTextureChanger : MonoBehaviour {

	public Texture SoundOn, SoundOff;

	public void ChangeTexture()
	{
		AudioListener.volume = AudioListener.volume > 0 ? 0 : 1;
		GetComponent<GUITexture>().texture = AudioListener.volume > 0 ? SoundOn : SoundOff;
	}
}
