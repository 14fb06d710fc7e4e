/*
 * Ends this enemy when another script sets MSPFps.isdie8. Update checks the flag each frame, swaps
 * to the death animation, and disables patrol, marine and activation control. It scores once with
 * a sound, guarded by checkaudio. The object is destroyed three seconds later.
 */
using UnityEngine;
using System.Collections;

public class status8 : MonoBehaviour {
	//PatrolBehavior refrence
	public PatrolBehavior patrolBehaviour;
	public MarineTroopHitDownToRun marine;
	public ActivationCodeHitDown activHit;
	public GameObject model;
	public AudioClip zombieAttack1;
	public bool checkaudio=true;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (MSPFps.isdie8==true) {
			gameObject.animation.Stop("attack1");
			gameObject.animation.Stop("idle1");
			gameObject.animation.Stop("Take 001");
			gameObject.animation.Stop("walk");
			animation.Play("death",PlayMode.StopAll);
			patrolBehaviour.enabled=false;
			marine.enabled=false;
			activHit.enabled=false;
			StartCoroutine(stops());
			MSPFps.isdie8=false;
			// checkaudio blocks a second score and sound until SoliderHitPlayer resets it two
			// seconds later.
			if (checkaudio==true) {
				PlayAudioClip(zombieAttack1,transform.position,1);		
				GamePlay.score=GamePlay.score+1;
				checkaudio=false;
				
				Invoke("SoliderHitPlayer",2);
				
			}
		}
	}
	IEnumerator stops(){
		// The death clip is stopped at 2 seconds and the object destroyed at 3 seconds.
		yield return new WaitForSeconds(2);
		gameObject.animation.Stop("death");
		yield return new WaitForSeconds(1);
		Destroy(gameObject);
	}
	void SoliderHitPlayer()
	{
		checkaudio = true;
		print ("invoke called");
		
	}
	void PlayAudioClip (AudioClip clip, Vector3 position, float volume ){
		GameObject one_shot_audio = new GameObject ( "One shot audio");
		one_shot_audio.transform.position=position;
		AudioSource temp_Audio_source = one_shot_audio.AddComponent<AudioSource>() as AudioSource;
		temp_Audio_source.clip =clip;
		temp_Audio_source.volume =volume;
		// Listeners within 20 units hear the clip without distance falloff.
		temp_Audio_source.minDistance=20;
		temp_Audio_source.Play ();
		Destroy(one_shot_audio, clip.length);
		audio.PlayOneShot(clip,2.0F);
	}
}
