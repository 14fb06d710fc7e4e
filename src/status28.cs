/*
 * Checks MSPFps.isdie28 in Update and, when it is set, runs a death sequence for this object:
 * clips stop, death plays, three behaviours are disabled and stops() destroys the object after 3
 * seconds. For example, a raise at t=0 adds 1 to GamePlay.score, reopens checkaudio at t=2 and
 * destroys the object at t=3.
 */
using UnityEngine;
using System.Collections;

public class status28 : MonoBehaviour {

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
        if (MSPFps.isdie28)
        {
            gameObject.animation.Stop("attack1");
            gameObject.animation.Stop("idle1");
            gameObject.animation.Stop("Take 001");
            gameObject.animation.Stop("walk");
            // StopAll ends every other clip on this Animation, so death plays alone.
            animation.Play("death", PlayMode.StopAll);
            patrolBehaviour.enabled = false ;
            marine.enabled = false;
            activHit.enabled = false;
            StartCoroutine(stops());
            MSPFps.isdie28 = false;


            if (checkaudio)
            {
                PlayAudioClip(zombieAttack1, transform.position, 1f);

                GamePlay.score++;
                checkaudio = false;
                Invoke("SoliderHitPlayer", 2f);
            }


        }
	}

    IEnumerator stops()
    {
        // Death plays for these 2 seconds before being stopped.
        yield return new WaitForSeconds(2);
        gameObject.animation.Stop("death");
        yield return new WaitForSeconds(1);
         
        Destroy(gameObject);
    }
    void SoliderHitPlayer()
    {
        checkaudio = true;
        print("invoke called");
    }

    void PlayAudioClip(AudioClip clip, Vector3 position, float volume)
    {
        // This GameObject exists only to carry the sound at the given position.
        GameObject go = new GameObject("One shot audio");
        go.transform.position = position;
        AudioSource source = go.AddComponent<AudioSource>();
        source.clip = clip;
        source.volume = volume;
        source.minDistance = 20;
        source.Play();
        Destroy(go, clip.length);
        audio.PlayOneShot(clip,2);
    }

}
