/*
 * Moves an enemy body toward the object named "jeep 1" and, once it is within attackDist, switches
 * to attacking and drains GamePlay.playerHealth. Update works in two passes each frame. First it
 * plays the move or attack clip and steps the rigidbody along the terrain. Then, only while
 * playerForDist and zombieForDist are within zombieActivationDistance, it picks one of four
 * branches by distance and isEnemyHitDown. Calls queued with Invoke set or clear flags seconds
 * later, and several flags are static, so every instance shares them.
 */
using UnityEngine;
using System.Collections;

public class MarineTroopHitDownToRun : MonoBehaviour {
    public static bool attaks , isAttacked;
    public Transform player;
    public AnimationClip moveAnim, attackAnim, idleAnim;
    public bool sound = true;
	public float attackDist = 5f;
	public int zombieActivationDistance = 60;
	public static int count;
    public float localSpeed = 5f;
    public AudioClip zombieFootStep;
    public AudioClip zombieAttack1;
    public AudioClip zombieAttack2;
    public AudioClip playerHit1;
    public AudioClip playerHit2;
    public Transform model;
    private Transform _me;
    public Transform zombieForDist;
    public Transform playerForDist;
    private bool checkAudio = true;
    public static bool attack2, ismuzzle = false, isAttck;
    public bool soldierattack = true;
    private IEnumerator audioplay()
    {
        yield return new WaitForSeconds(0.7f);
        checkAudio = false;
    }
    void Delay()
    {
        soldierattack = true;
    }
    IEnumerator delaySound()
    {
        yield return new WaitForSeconds(0.03f);
        soldierattack = false;
    }
	private float damage = 0.5f;
    private float tempspeed;
    private bool isZombieHit;
    private bool isZombieRun;
    public static bool isZombieHitPlayer;
    public bool isDrawBloodTexture;
    /// <summary>
    /// Static, so one enemy's hit-down blocks the hit-down and run branches of every other instance
    /// until ReloadAnimStop clears it.
    /// </summary>
    public static bool isEnemyHitDown;
    /// <summary>
    /// Set on the first hit-down and never cleared here, so each instance takes the hit-down branch
    /// at most once.
    /// </summary>
    private bool isEnemyReloadComplete;
    public static bool isEnemyAttack;
    private float time;
    private float alpha;
    public bool attack;
    void Start()
    {
        // If no object has this name, Find returns null and this line throws, leaving player
        // unset.
        player = GameObject.Find("jeep 1").transform;
        tempspeed = localSpeed;
        if (!_me) _me = transform;
        model.animation[moveAnim.name].wrapMode = WrapMode.Loop;
        model.animation[attackAnim.name].wrapMode = WrapMode.Loop;
        model.animation[idleAnim.name].wrapMode = WrapMode.Once;
    }
    void Update()
    {
        // This only stops time; nothing here sets timeScale back. With deltaTime at 0, the
        // movement below steps no distance.
        if (GamePlay.isPause)
        {
            Time.timeScale = 0;
        }
        if (GamePlay.gamestop)
        {
            Time.timeScale = 0;
        }
        // At exactly attackDist both this test and the in-range tests below pass, so one frame can
        // both move and attack.
        if (Vector3.Distance(_me.position, player.position) >= attackDist)
        {
            model.animation.Play(moveAnim.name);
            attack = false;
            isAttck = false;
            // Turns 9 × deltaTime of the way toward the target: at 60 frames a second that is 0.15
            // of the remaining angle per frame.
            _me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(player.position - _me.position), 9 * Time.deltaTime);
            _me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
            Vector3 vct = _me.TransformDirection(0, 0, localSpeed);
            // Takes the height from the terrain under the body, then adds the forward step:
            // localSpeed 5 at deltaTime 0.02 moves 0.1 units.
            rigidbody.MovePosition(new Vector3(rigidbody.position.x, Terrain.activeTerrain.SampleHeight(rigidbody.position), rigidbody.position.z) + vct * Time.deltaTime);
            model.animation[attackAnim.name].wrapMode = WrapMode.Loop;
		}
		else
		{
			model.animation.Play (attackAnim.name);
			model.animation.Stop(moveAnim.name);
			attack = true;
            attack2 = true;
            ismuzzle = true;
            isAttck = true;
		}
        if (Vector3.Distance(playerForDist.position, zombieForDist.position) <= zombieActivationDistance)
        {
			// On the first frame in range the body freezes for two seconds. During those seconds
			// the attack branch below still runs, because it does not test isEnemyHitDown.
			if (Vector3.Distance (_me.position, player.position) <= attackDist && !isEnemyHitDown && !isEnemyReloadComplete)
			{
				isEnemyHitDown = true;
				model.animation.Stop (attackAnim.name);
				Invoke ("ReloadAnimStop", 2);
                rigidbody.constraints = RigidbodyConstraints.FreezeAll;
                rigidbody.useGravity = false;
				isEnemyReloadComplete = true;
			}  
            else if (Vector3.Distance(_me.position, player.position) > attackDist && !isEnemyHitDown)
            {
                rigidbody.useGravity = false;
                if (!model.transform.animation.IsPlaying("hit1") && !model.transform.animation.IsPlaying("fallBack") && !model.transform.animation.IsPlaying("fallToFace")) 
				{
					model.animation.Stop(attackAnim.name);
					localSpeed = tempspeed;
                    rigidbody.constraints = RigidbodyConstraints.None;
                    isZombieHitPlayer = false;
					_me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(player.position - _me.position), 9 * Time.deltaTime);
					_me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
					Vector3 v = _me.TransformDirection(0, 0, localSpeed);
					rigidbody.MovePosition(rigidbody.position + v * Time.deltaTime);
					model.animation.Play(moveAnim.name);
					// isZombieRun lets only one ZombieRun be queued per chase; Attack clears it.
					if (!isZombieRun)
					{
						isZombieRun = true;
						Invoke("ZombieRun", 2);
					}
				}
			}
            else if (Vector3.Distance(_me.position, player.position) <= attackDist && !GamePlay.isPause)
            {
				// Runs every frame while in range, so health drops by damage points a second.
				count = count +1;
				attaks = true;
				attack2 = true;
				// Zeroed so that the MovePosition inside Attack adds no step and only its turn
				// takes effect.
				localSpeed = 0;
                isAttck = true;
                // A new coroutine starts every frame in range. It cross-fades on this GameObject's
                // own Animation, not on model's.
                StartCoroutine(AttackAnimation());
                print("Really attack");
                isAttacked = true;

                isEnemyAttack = true;
                print("enemy attack");

                GamePlay.playerHealth-=damage*Time.deltaTime;
				// delaySound closes this gate 0.03 s later and Delay reopens it after 2 s. At 60
				// frames a second about two frames pass first, so each opening can start the clip
				// twice.
				if(soldierattack == true)
				{
					PlayAudioClip(zombieAttack1, transform.position, 1f);
					StartCoroutine(delaySound ());
					Invoke("Delay", 2f);
				}
                Attack();
                rigidbody.constraints = RigidbodyConstraints.FreezeAll;
            }  
            else
            {
                // Reached when out of range while hit down, or in range while paused.
                model.animation[attackAnim.name].layer = -1;
                localSpeed = tempspeed;
            }
        }
		else
		{
            // Outside the activation distance the body is frozen, though the approach block at the
            // top of Update still runs.
            rigidbody.constraints = RigidbodyConstraints.FreezeAll;
		}
    }
    /// <summary>
    /// Turns toward the player, then on about one frame in five (Random.Range(0, 5) gives 0 to 4)
    /// sets isZombieHitPlayer and queues SoliderHitPlayer, while the attack clip plays and the ray
    /// hits something.
    /// </summary>
    void Attack()
    {
        _me.rotation = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(player.position - _me.position), 9 * Time.deltaTime);
        _me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
        Vector3 vct = _me.TransformDirection(0, 0, localSpeed);
        rigidbody.MovePosition(rigidbody.position + vct * Time.deltaTime);
        isZombieRun = false;
        if (model.animation.IsPlaying(attackAnim.name))
        {
            Vector3 direction = player.transform.position - transform.position;
            RaycastHit Hit;
            int attk = Random.Range(0, 5);
            if (Physics.Raycast(transform.position, direction, out Hit))
            {
                if (Hit.collider.tag != "Player")
                {
                    if (Hit.collider.tag == "MainCamera")
                    {
                    }
                }
                if (attk == 0)
                {
                    isZombieHitPlayer = true;
                    Vector3 dir1 = Hit.point - transform.position;
                    Vector3 r = Vector3.Reflect(dir1, Hit.normal);
                    Debug.DrawLine(transform.position, Hit.point, Color.red);
                    Debug.DrawRay(Hit.point, r, Color.green);
                    // isZombieHit keeps more than one SoliderHitPlayer call from being queued;
                    // PlayAudioClip clears it.
                    if (!isZombieHit)
                    {
                        isZombieHit = true;
                        Invoke("SoliderHitPlayer", 1.3f);
                    }
                }
            }
        }
    }
    IEnumerator AttackAnimation()
    {
        animation.CrossFade(attackAnim.name);
        yield return new WaitForSeconds(animation[attackAnim.name].length);
    }
    void SoliderHitPlayer()
    {
        checkAudio = true;
        print("invoke called");
    }
    void ZombieRun()
    {
        if (sound)
            audio.PlayOneShot(zombieFootStep, 1f);
    }
    void ReloadAnimStop()
    {
        // Runs two seconds after a hit-down and clears the static flag for every instance.
        isEnemyHitDown = false;
    }
    /// <summary>
    /// Each call makes a new GameObject, destroyed once the clip is over; the clip also plays again
    /// at volume 2 on this object's own AudioSource.
    /// </summary>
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
        isZombieHit = false;
    }
}
