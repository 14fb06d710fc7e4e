/*
 * Draws the main menu with Unity's immediate-mode GUI, sizing every texture and button as a
 * fraction of the screen so the layout scales with resolution.
 */
using UnityEngine;

public class Mainmenu : MonoBehaviour {
	public Texture bg;
	public Texture mainbg;
	public GUISkin guiSkin;
	public AudioClip click;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI()
	{
		GUI.DrawTexture (new Rect ((Screen.width * .4f), (Screen.height * .1f), (Screen.width * .5f), (Screen.height * .2f)), mainbg);
		GUI.DrawTexture (new Rect ((Screen.width * .01f), (Screen.height * .01f), (Screen.width * .3f), (Screen.height * 1f)), bg);
		// Both buttons take their images from guiSkin.customStyles entries 1 and 2, so the skin
		// needs at least three custom styles.
		if(GUI.Button(new Rect ((Screen.width * .12f), (Screen.height * .4f), (Screen.width * .1f), (Screen.height * .15f)), string.Empty, guiSkin.customStyles [1]))
		{
			audio.PlayOneShot(click,2.0f);
			Application.LoadLevel(1);
		}
		// Sits just below the first button, which spans 0.4 to 0.55 of the screen height, while
		// this one starts at 0.56.
		if (GUI.Button(new Rect ((Screen.width * .12f), (Screen.height * .56f), (Screen.width * .1f), (Screen.height * .15f)), string.Empty,guiSkin.customStyles [2]))
		{
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
			audio.PlayOneShot(click,2.0f);
		}
	}
}
