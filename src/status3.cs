/*
 * Runs the same death sequence as status2, but it is driven by MSPFps.isdie3 and reports through
 * ischeck3 and its own static counter, which is separate from status2's.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class status3 : MonoBehaviour
{
	
	//disable script 
	public PatrolBehavior patrolBehaviour;
	public MarineTroopHitDownToRun marine;
	public ActivationCodeHitDown activHit;
	
	public GameObject model;
	public GameObject muzzleflash;
	public static int counter=0;
	public static bool ischeck3;
	
	public  AudioClip zombieAttack1;
	public bool checkaudio=true;

	
	
	void Start ()
	{
		
	}
	void Update () 
	{
		if (MarineTroopHitDownToRun.ismuzzle)
		{
			StartCoroutine (delayss());
		}

		if (MSPFps.isdie3) 
		{
			gameObject.animation.Stop ("attack1");
			gameObject.animation.Stop ("idle1");
			gameObject.animation.Stop ("Take 001");
			gameObject.animation.Stop ("walk");
			// PlayMode.StopAll also halts any clip that the calls above did not stop by name.
			animation.Play("death",PlayMode.StopAll);
			//disable scripts
			patrolBehaviour.enabled=false;
			marine.enabled=false;
			activHit.enabled=false;
			StartCoroutine(stops());
			MSPFps.isdie3=false;
			if(checkaudio)
			{
				
				PlayAudioClip(zombieAttack1, transform.position, 1f);
				GamePlay.score++;
				checkaudio=false;
				Invoke("SoliderHitPlayer",2.0f);
			}	
		}
	}

	IEnumerator stops()
	{
		// The death animation runs for two seconds and is stopped, then the body stays one more
		// second before it is removed.
		yield return new WaitForSeconds(2);
		gameObject.animation.Stop ("death");
		yield return new WaitForSeconds(1);
		Destroy(gameObject);//destroy this game object
		counter++;
		ischeck3=true;
		
	}

	IEnumerator delayss()
	{
		yield return new WaitForSeconds (0.9f);
		MarineTroopHitDownToRun.ismuzzle = false;

	}
	void SoliderHitPlayer () 
	{

		checkaudio=true;
		print("invoke called");
	}
	
	void PlayAudioClip(AudioClip clip, Vector3 position, float volume)
	{
		
		GameObject go = new GameObject("One shot audio");
		go.transform.position = position;
		AudioSource source =(AudioSource)go.AddComponent("AudioSource");
		source.clip = clip;
		source.volume = volume;
		source.minDistance=20;
		source.Play();
		Destroy(go, clip.length);
		// The clip plays twice: once from a temporary object at the position, which is deleted
		// after clip.length seconds, and once on this object's own AudioSource at volume scale 2.
		audio.PlayOneShot(clip,2);
	}



	
}
