/*
 * Start caches the SoundTextureChanger from the "AudioEffect" object, and CheckGUIClick logs each
 * non-null click name, toggling that texture for "SoundButton".
 */
using System.Collections.Generic;
using UnityEngine;

public class ClickEventManager : MonoBehaviour
{
    private static SoundTextureChanger _sounds;

    private static  Dictionary<string, int> dh;

    void Start ()
    {
        _sounds = GameObject.Find("AudioEffect").GetComponent<SoundTextureChanger>();
    }

    public static void CheckGUIClick(string clickedGUI)
    {
        if (clickedGUI == null)
            return;

        Debug.Log(clickedGUI);


        switch (clickedGUI)
        {
            case "SoundButton":
                // Start must have run first, because _sounds stays null until then.
                _sounds.ChangeTexture();
                break;
        }
    }

}
