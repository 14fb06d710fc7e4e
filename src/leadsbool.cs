using UnityEngine;

public class leadsbool : MonoBehaviour
{
	void Start ()
	{ 
		AppTrackerAndroid.loadModuleToCache("inapp");
		Screen.orientation = ScreenOrientation.AutoRotation;
		AppTrackerAndroid.startSession ("YOUR_APPTRACKER_API_KEY"); 
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	void OnGUI()
	{
		// Each term is a fifth: on 800x480 the button sits at 160,96, size 160x96.
		if(GUI.Button(new Rect(Screen.width*(1f/5f),Screen.height*(1f/5f),Screen.width*(1f/5f),Screen.height*(1f/5f)),"leadbolt"))
			{
				Application.LoadLevel(1);
				AppTrackerAndroid.loadModule ("inapp");
			}
		
	}
	
}
