/*
 * Handles the death of the enemy flagged by the static MSPFps.isdie16. It plays death, turns off
 * the three linked components, adds one to GamePlay.score with a sound, and destroys the object
 * three seconds later. checkaudio stays closed for two seconds, until SoliderHitPlayer reopens it.
 */
using UnityEngine;
using System.Collections;

public class status16 : MonoBehaviour {

    public PatrolBehavior patrolBehaviour;
    public MarineTroopHitDownToRun marine;
    public ActivationCodeHitDown activHit;
    public GameObject model;
    public AudioClip zombieAttack1;
    public bool checkaudio = true;
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
        if (MSPFps.isdie16 )
        {
            gameObject.animation.Stop("attack1");
            gameObject.animation.Stop("idle");
            
            animation.Play("death", PlayMode.StopAll); 
            patrolBehaviour.enabled = false;
            marine.enabled = false;
            activHit.enabled = false;
            StartCoroutine(stops());
           // Clearing the flag here makes the death branch run once per raise.
           MSPFps.isdie16 = false;
            if (checkaudio)
            {
                PlayAudioClip(zombieAttack1, transform.position, 1f);
                GamePlay.score = GamePlay.score + 1;
                checkaudio = false;
                Invoke("SoliderHitPlayer", 2);
            }
        } 
	}
    /// <summary>
    /// Stops the death clip after 2 s and destroys the object after 3 s in all.
    /// </summary>
    IEnumerator stops()
    {
        yield return new WaitForSeconds(2f);
        gameObject.animation.Stop("death");
        yield return new WaitForSeconds(1f);
        Destroy(gameObject);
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
        source.minDistance = 20f;
        source.Play();
        Destroy(go, clip.length);
        audio.PlayOneShot(clip, 2f);
    }
}
