/*
 * When the shared MSPFps.isdie2 flag is raised, this object plays its death, stops its other
 * scripts, scores once, and is then removed. Update checks that flag every frame and clears it, so
 * each raise runs the sequence once. The stops coroutine destroys the object three seconds later,
 * then raises the static counter and sets ischeck.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class status2 : MonoBehaviour
{
	
	//disable script 
	public PatrolBehavior patrolBehaviour;
	public MarineTroopHitDownToRun marine;
	public ActivationCodeHitDown activHit;
	
	public GameObject model;
	public GameObject muzzleflash;
	public static int counter=0;
	public static bool ischeck;
	
	public  AudioClip zombieAttack1;
	public bool checkaudio=true;

	
	
	void Start ()
	{
		
	}
	void Update () 
	{
		// While the shared flag stays set, a new delayss coroutine starts each frame, and the
		// first one to finish clears the flag 0.9 seconds later.
		if (MarineTroopHitDownToRun.ismuzzle)
		{
			StartCoroutine (delayss());

		}


		if (MSPFps.isdie2) 
		{
				gameObject.animation.Stop ("attack1");
				gameObject.animation.Stop ("idle1");
				gameObject.animation.Stop ("Take 001");
				gameObject.animation.Stop ("walk");
				animation.Play("death",PlayMode.StopAll);
				//disable scripts
				patrolBehaviour.enabled=false;
				marine.enabled=false;
				activHit.enabled=false;
				StartCoroutine(stops());
				MSPFps.isdie2=false;
				// checkaudio holds back a second sound and score point until SoliderHitPlayer
				// opens it again two seconds later.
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
		yield return new WaitForSeconds(2);
		gameObject.animation.Stop ("death");
		yield return new WaitForSeconds(1);
		// Destroy takes effect at the end of the frame, so the two lines after it still run.
		Destroy(gameObject);//destroy this game object
		counter++;
		ischeck=true;
		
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
		audio.PlayOneShot(clip,2);
	}



	
}
