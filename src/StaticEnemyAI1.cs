/*
 * Drives a stationary shooting enemy. Each Update checks the global stop and pause flags, then the
 * player's distance, and either freezes the rigidbody, shows idle, or calls Attack while the
 * player is inside attackDist. Attack turns the model toward the player and starts BulletFire
 * through Invoke once the burst cooldown has passed. It also raycasts toward the player to toggle
 * damageGO and schedule ZombieHitPlayer. BulletFire spaces shots by fireRate and, after fifteen
 * shots, sets stopFiringUntil so Attack skips firing for up to three seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class StaticEnemyAI1 : MonoBehaviour
{
	public AnimationClip walkAnim;

	public AnimationClip runAnim;

	public AnimationClip pointingGunAnim;

	public AnimationClip fireStandingAnim;

	public AnimationClip fireWalkingAnim;

	public AnimationClip fireRunningAnim;

	public AnimationClip fireSittingAnim;

	public AnimationClip fromStandToSquatAnim;

	public AnimationClip fromSquatToStandAnim;

	public AnimationClip dyingonBackAnim;

	public AnimationClip dyingOnBeltAnim;

	public AnimationClip idleAnim;

	public AnimationClip attackAnim;

	public GameObject damageGO;

	/// <summary>
	/// Static, so one value is shared by every instance; Update compares it with the distance from
	/// enemyForDist to the player.
	/// </summary>
	[NonSerialized]
	public static int enemyActivationDistance = 40;

	public Transform bullet;

	public Transform bulletPosition;

	private float nextFire;

	/// <summary>
	/// Minimum seconds between two shots in BulletFire, so a 15-shot burst spans at least 28 s
	/// before its pause.
	/// </summary>
	private float fireRate = 2f;

	private float bulletSpeed = 10f;

	/// <summary>
	/// Whole-second timestamp that Attack compares with Time.time; it is zero at start, so the
	/// first attack can fire at once.
	/// </summary>
	private int stopFiringUntil;

	/// <summary>
	/// Shots in the current burst; BulletFire resets it once it passes 14.
	/// </summary>
	private int countBullets;

	private bool isMachineFire;

	public PlayerFire SPlayerRotation;

	public AudioClip zombieFootStep;

	public AudioClip zombieAttack1;

	public AudioClip zombieAttack2;

	public AudioClip playerHit1;

	public AudioClip playerHit2;

	public AudioClip enemyAudio;

	public AudioClip enemyDie1;

	public AudioClip enemyDie2;

	public Transform player;

	public Transform model;

	private Transform _me;

	public Transform enemyForDist;

	public Transform playerForDist;

	public Transform checkHitByEnemy;

	public Transform flamePos;

	private float tempspeed;

	public float localSpeed = 5f;

	public float attackDist = 5f;

	private float time;

	private float alpha;

	private bool isZombieHit;

	private bool isZombieRun;

	/// <summary>
	/// Static and shared across instances; Update clears it whenever this enemy is outside
	/// attackDist and not playing a death clip.
	/// </summary>
	[NonSerialized]
	public static bool isZombieHitPlayer;

	public bool isDrawBloodTexture;

	public Texture bloodTexture;

	public GameObject flame;

	public PlayerProperties PlayerPropertiesVar;

	[NonSerialized]
	public static bool bloodTexture1;

	public bool showTexture = true;

	public virtual void Start()
	{
		GetComponent<Rigidbody>().useGravity = true;
		player = GameObject.FindGameObjectWithTag("Player").transform;
		// Keeps the inspector speed so Update can restore it after the attack branch has set
		// localSpeed to zero.
		tempspeed = localSpeed;
		if (!_me)
		{
			_me = transform;
		}
		// The attack clip loops for as long as Attack keeps it playing, while idle plays once and
		// stops.
		model.GetComponent<Animation>()[attackAnim.name].wrapMode = WrapMode.Loop;
		model.GetComponent<Animation>()[idleAnim.name].wrapMode = WrapMode.Once;
		// Loads the Resources asset named damage, replacing any texture assigned in the inspector.
		bloodTexture = (Texture)Resources.Load("damage", typeof(Texture));
	}

	public virtual void Update()
	{
		// Nothing runs while time is slowed or stopped, for example at a timeScale of 0.5 or 0.
		if (!(Time.timeScale < 1f))
		{
			if (SniperEnemyAI.enemiesStop)
			{
				GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
				model.GetComponent<Animation>().Stop();
			}
			else if (PlayerFire.isPause)
			{
				model.GetComponent<Animation>().Stop();
				GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
			}
			else
			{
				if (model.transform.GetComponent<Animation>().IsPlaying("hit1") || model.transform.GetComponent<Animation>().IsPlaying("fallBack") || model.transform.GetComponent<Animation>().IsPlaying("fallToFace"))
				{
					if (PlayerFire.isPause)
					{
						model.GetComponent<Animation>().Stop();
						GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
						return;
					}
				}
				// Beyond enemyActivationDistance (40 by default) the enemy stays frozen; the
				// distance is measured from enemyForDist, not from this transform.
				if (!(Vector3.Distance(player.position, enemyForDist.position) > enemyActivationDistance))
				{
					// Constraints are assigned more than once below and the last write in a frame
					// wins: FreezeRotationX and FreezeRotationZ when the player is active but
					// outside attackDist, FreezeAll after Attack.
					GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
					if (!model.GetComponent<Animation>().IsPlaying("Daying_on_belt") || !model.GetComponent<Animation>().IsPlaying("Daying_on_back") || !model.GetComponent<Animation>().IsPlaying("MG_Die_on_back") || !model.GetComponent<Animation>().IsPlaying("MG_Die_on_back"))
					{
						GetComponent<Rigidbody>().constraints = (RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ);
					}
					// While a death clip plays, the body is frozen in place and the damage
					// indicator is hidden.
					if (model.GetComponent<Animation>().IsPlaying("Daying_on_belt") || model.GetComponent<Animation>().IsPlaying("Daying_on_back") || model.GetComponent<Animation>().IsPlaying("MG_Die_on_back") || model.GetComponent<Animation>().IsPlaying("MG_Die_on_back"))
					{
						GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
						damageGO.SetActive(false);
					}
					if (!(Vector3.Distance(_me.position, player.position) <= attackDist))
					{
						GetComponent<Rigidbody>().useGravity = true;
						if (!model.GetComponent<Animation>().IsPlaying("Daying_on_belt") && !model.GetComponent<Animation>().IsPlaying("Daying_on_back") && !model.GetComponent<Animation>().IsPlaying("MG_Die_on_back") && !model.GetComponent<Animation>().IsPlaying("MG_Die_on_back"))
						{
							// IDLE is played on this object's own Animation, not the model's, and
							// stops every other clip on it.
							GetComponent<Animation>().Play("IDLE", PlayMode.StopAll);
							localSpeed = tempspeed;
							isZombieHitPlayer = false;
						}
						damageGO.SetActive(false);
					}
					else if (!(Vector3.Distance(_me.position, player.position) > attackDist))
					{
						// With zero speed, the MovePosition in Attack leaves the rigidbody where
						// it is, so the enemy only turns and fires.
						localSpeed = 0f;
						if (model.GetComponent<Animation>().IsPlaying("Daying_on_belt") || model.GetComponent<Animation>().IsPlaying("Daying_on_back") || model.GetComponent<Animation>().IsPlaying("MG_Die_on_back") || model.GetComponent<Animation>().IsPlaying("MG_Die_on_back"))
						{
							model.GetComponent<Animation>().Stop(attackAnim.name);
						}
						Attack();
						GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
					}
					else
					{
						damageGO.SetActive(false);
						model.GetComponent<Animation>()[attackAnim.name].layer = -1;
						localSpeed = tempspeed;
					}
				}
				else
				{
					GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
				}
			}
		}
	}

	/// <summary>
	/// Called every frame while the player is within attackDist; it does nothing while a death clip
	/// or hit1 is playing.
	/// </summary>
	public virtual void Attack()
	{
		if (model.GetComponent<Animation>().IsPlaying("Daying_on_belt") || model.GetComponent<Animation>().IsPlaying("Daying_on_back") || model.GetComponent<Animation>().IsPlaying("MG_Die_on_back") || model.GetComponent<Animation>().IsPlaying("hit1"))
		{
			return;
		}
		// stopFiringUntil holds whole seconds. After a burst at Time.time 12.7 it is 15, so
		// firing resumes after 2.3 s rather than 3 s.
		if (Time.time > stopFiringUntil)
		{
			Invoke("BulletFire", 0f);
		}
		model.GetComponent<Animation>().Play(attackAnim.name);
		GetComponent<Rigidbody>().useGravity = true;
		model.GetComponent<Animation>()[attackAnim.name].layer = 1;
		// A Slerp factor of deltaTime times 9 covers a fraction of the remaining angle each frame,
		// about 15 percent at 60 fps; the next line then zeroes pitch and roll so the model only
		// turns about the vertical axis.
		model.rotation = Quaternion.Slerp(model.rotation, Quaternion.LookRotation(player.position - model.position), Time.deltaTime * 9f);
		model.eulerAngles = new Vector3(0f, model.eulerAngles.y, 0f);
		// The step is scaled by localSpeed, which Update sets to zero before calling Attack.
		Vector3 direction = model.TransformDirection(0f, 0f, localSpeed);
		GetComponent<Rigidbody>().MovePosition(new Vector3(GetComponent<Rigidbody>().position.x, GetComponent<Rigidbody>().position.y, GetComponent<Rigidbody>().position.z) + direction * Time.deltaTime);
		model.GetComponent<Animation>().Play(runAnim.name);
		isZombieRun = false;
		if (!model.GetComponent<Animation>().IsPlaying(attackAnim.name))
		{
			return;
		}
		Vector3 playerDirection = player.position - transform.position;
		RaycastHit hitInfo = default(RaycastHit);
		// The ray starts 3 units above the pivot and aims at the player's pivot. Only the first
		// collider hit counts, so anything in between turns the damage indicator off.
		if (Physics.Raycast(transform.position + new Vector3(0f, 3f, 0f), playerDirection, out hitInfo))
		{
			Vector3 distVec = hitInfo.point - transform.position;
			Vector3 reflectVec = Vector3.Reflect(distVec, hitInfo.normal);
			Debug.DrawLine(transform.position, hitInfo.point, Color.red);
			Debug.DrawRay(hitInfo.point, reflectVec, Color.green);
			if (hitInfo.collider.tag == "Player" || hitInfo.collider.tag == "MainCamera" || hitInfo.collider.tag == "Capsule")
			{
				// This flag allows one pending ZombieHitPlayer at a time, however many frames the
				// ray keeps hitting the player.
				if (!isZombieHit)
				{
					isZombieHit = true;
					Invoke("ZombieHitPlayer", 1.2f);
					print("here");
				}
				damageGO.SetActive(true);
			}
			else
			{
				damageGO.SetActive(false);
			}
		}
	}

	public virtual void ZombieHitPlayer()
	{
		// The integer overload of Range excludes its maximum, so this yields 0 or 1 with equal
		// chance.
		int randomSound = UnityEngine.Random.Range(0, 2);
		if (randomSound == 0)
		{
			GetComponent<AudioSource>().PlayOneShot(zombieAttack1, 2f);
		}
		else
		{
			GetComponent<AudioSource>().PlayOneShot(zombieAttack2, 2f);
		}
		// Clearing the flag lets Attack schedule the next delayed attack sound.
		isZombieHit = false;
	}

	public virtual void ZombieRun()
	{
	}

	public virtual void PlayerHit()
	{
		GetComponent<AudioSource>().PlayOneShot(playerHit1, 2f);
	}

	public virtual void ForDrawingBloodTexture()
	{
		isDrawBloodTexture = false;
	}

	public virtual void Spark()
	{
		GameObject flameInstantiate = (GameObject)UnityEngine.Object.Instantiate(flame, flamePos.transform.position, flamePos.transform.rotation);
		// The flame copy lives for 0.01 s, roughly a single frame, as a muzzle flash.
		UnityEngine.Object.Destroy(flameInstantiate, 0.01f);
	}

	public virtual AudioSource PlayAudioClip(AudioClip clip, Vector3 position, float volume)
	{
		// A temporary object plays the clip at the given position and is destroyed after
		// clip.length seconds; the clip also plays once more on this object's own AudioSource.
		GameObject go = new GameObject("One shot audio");
		go.transform.position = position;
		AudioSource audioSource = (AudioSource)go.AddComponent(typeof(AudioSource));
		audioSource.clip = clip;
		audioSource.volume = volume;
		audioSource.minDistance = 20f;
		audioSource.Play();
		GetComponent<AudioSource>().PlayOneShot(clip, 2f);
		UnityEngine.Object.Destroy(go, clip.length);
		return audioSource;
	}

	public virtual void BulletFire()
	{
		// Shots are spaced by fireRate: a shot at 10.0 s blocks further shots until Time.time
		// passes 12.0.
		if (!(Time.time <= nextFire))
		{
			Invoke("Spark", 0f);
			isMachineFire = true;
			UnityEngine.Object.Instantiate(bullet, bulletPosition.position, bulletPosition.rotation);
			playSound();
			nextFire = Time.time + fireRate;
			countBullets++;
			// The fifteenth shot trips this check, since the count of 15 is greater than 14.
			if (countBullets > 14)
			{
				countBullets = 0;
				stopFiringUntil = (int)(3f + Time.time);
				isMachineFire = false;
			}
		}
	}

	public virtual void playSound()
	{
		// Plays whatever clip is assigned to this object's AudioSource at volume 0.8, restarting
		// it if it is already playing.
		AudioSource audioSource = GetComponent<AudioSource>();
		audioSource.volume = 0.8f;
		audioSource.Play();
	}

	public virtual void Main()
	{
	}
}
