/*
 * Polls the shared MSPFps.isdie4 flag each frame and, once it is set, stops this enemy's other
 * clips, plays "death", disables its patrol and hit scripts, scores a point and plays the attack
 * sound. Update clears the flag so the sequence starts once per setting. The stops coroutine
 * removes the object three seconds later, and checkaudio blocks further score and sound until
 * Invoke resets it after two seconds.
 */
using UnityEngine;
using System.Collections;

public class status4 : MonoBehaviour 
{
	
	public PatrolBehavior patrolBehaviour;
	public MarineTroopHitDownToRun marine;
	public ActivationCodeHitDown activHit;

	
	
	public GameObject model;
	public AudioClip zombieAttack1;
	
	public bool checkaudio = true;
	
	/// <summary>
	/// Static, so shared by all instances; each destroyed object raises it by one.
	/// </summary>
	public static int counter = 0;
	
	void Start () {
	}
	
	
	void Update () {
		if( MSPFps.isdie4 == true )
		{
			
			gameObject.animation.Stop("attack1");
			gameObject.animation.Stop("idle1");
			gameObject.animation.Stop("Take 001");
			gameObject.animation.Stop("walk");
			animation.Play("death", PlayMode.StopAll);
			
			patrolBehaviour.enabled = false;
			marine.enabled = false;
			activHit.enabled = false;
			

			StartCoroutine(stops());
			MSPFps.isdie4 = false;
			
			if(checkaudio == true)
			{
				PlayAudioClip(zombieAttack1,transform.position, 1f);
				GamePlay.score++;
				checkaudio = false;
				Invoke("SoliderHitPlayer", 2f);
			}
			

		}
	}
	
	IEnumerator stops()
	{
		yield return new WaitForSeconds (2);
		gameObject.animation.Stop("death");
		yield return new WaitForSeconds (1f);
		Destroy (gameObject);
		// Destroy takes effect at the end of the frame, so this increment still runs.
		counter = counter+1;
	}
	
	void SoliderHitPlayer()
	{
		checkaudio = true;
		print("invoke called");
	}
	
	void PlayAudioClip(AudioClip clip, Vector3 position, float volume)
	{
		GameObject go = new GameObject("One shot audio");
		go.transform.position = position;
		AudioSource source = go.AddComponent<AudioSource>();
		source.clip = clip;
		source.volume = volume;
		source.minDistance = 20;

		source.Play();
		Destroy(go, clip.length);
		audio.PlayOneShot (clip, 2);
	}
}
