/*
 * Reacts to the shared MSPFps.isdie6 flag: Update plays this enemy's death animation, disables its
 * patrol and hit scripts and resets the flag, so one setting triggers the sequence once.
 * checkaudio lets the score increment and sound happen only once per two-second window. The stops
 * coroutine removes the object after three seconds.
 */
using UnityEngine;
using System.Collections;

public class status6 : MonoBehaviour 
{
	
	public PatrolBehavior patrolBehaviour;
	public MarineTroopHitDownToRun marine;
	public ActivationCodeHitDown activHit;
	
	
	
	
	
	
	public GameObject model;
	public AudioClip zombieAttack1;
	
	public bool checkaudio = true;
	
	
	
	void Start () {
		
		
		
	}
	
	
	void Update () {
		if( MSPFps.isdie6 == true )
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
			MSPFps.isdie6 = false;
			
			if(checkaudio == true)
			{
				PlayAudioClip(zombieAttack1,transform.position, 1f);
				GamePlay.score++;
				checkaudio = false;
				Invoke("SoliderHitPlayer", 2f);
			}
			
			
		}
	}
	
	/// <summary>
	/// Lets the death clip run two seconds, stops it, then destroys the object one second later.
	/// </summary>
	IEnumerator stops()
	{
		yield return new WaitForSeconds (2);
		gameObject.animation.Stop("death");
		yield return new WaitForSeconds (1f);
		Destroy (gameObject);
	}
	
	void SoliderHitPlayer()
	{
		checkaudio = true;
		print("invoke called");
	}
	
	/// <summary>
	/// Plays the clip from a temporary object at the given position, destroyed after the clip's
	/// length, and also on this object's own AudioSource at volume 2.
	/// </summary>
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
