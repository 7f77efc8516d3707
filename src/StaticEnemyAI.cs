/*
 * Drives a shooting enemy that closes in on the player and fires. Each frame, Update checks the
 * global pause and stop flags. When the player is within the shared activation distance, it either
 * moves the body toward the player through RunTowords, or, inside attackDist and after a short
 * delay counted by delayTimeCount, calls Attack. Attack faces the player, raycasts to switch the
 * damage object on or off, and triggers BulletFire, which fires bullets in bursts of fifteen
 * separated by pauses. Rigidbody constraints are reassigned every frame, and sounds and the muzzle
 * flame are started through delayed Invoke calls.
 */
using UnityEngine;

[System.Serializable]
//put the AI on top of the enemy
public class StaticEnemyAI:MonoBehaviour {
		private float nextFire = 0.0f;
	    private float fireRate = 2;
	    private float bulletSpeed = 10;
	    /// <summary>
	    /// Whole seconds of game time before which Attack will not start BulletFire; BulletFire
	    /// sets it after each burst.
	    /// </summary>
	    int stopFiringUntil = 0;
	    int countBullets = 0;
	    bool isMachineFire = false;
	    public PlayerFire SPlayerRotation;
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
		public Transform bullet;
		public Transform bulletPosition;
		public AudioClip enemyAudio;
		public AudioClip zombieFootStep;public AudioClip zombieAttack1;
		public AudioClip zombieAttack2;public AudioClip playerHit1;
		public AudioClip playerHit2;public AudioClip enemyDie1;
		public AudioClip enemyDie2;
		/// <summary>
		/// Static, so one value is shared by every instance of this script.
		/// </summary>
		static public int  enemyActivationDistance=35;
		public Transform player;
		public Transform model;
		Transform _me;
		public Transform enemyForDist;//enemy pos for dist between Enemy and Player 
		 public Transform playerForDist;//player pos for dist between Enemy and Player
		public Transform checkHitByEnemy;
		public Transform flamePos;
		float tempspeed;
		public float localSpeed = 5.0f;
		public float attackDist = 5.0f;
		float time=0;//for blood texture time
		float alpha;//for blood texture second
		bool isZombieHit=false;
		bool isZombieRun=false;
		static public bool isZombieHitPlayer;
		public bool isDrawBloodTexture;//check blood texture and normal screen-live or not
		public Texture bloodTexture;
		static public bool bloodTexture1;
		public GameObject flame;
		public PlayerProperties PlayerPropertiesVar;
		private float delayTime=0.18f;
		/// <summary>
		/// Seconds accumulated by delayTimeCount while the player is within attackDist; it is reset
		/// to 0 whenever the player moves out of that range.
		/// </summary>
		public float addingTime;
public virtual void Start () {
	gameObject.rigidbody.useGravity=true;
player = GameObject.FindGameObjectWithTag ( "Player" ). transform ;
tempspeed = localSpeed;
	if (!_me) _me = transform;
		model.animation[attackAnim.name].wrapMode = WrapMode.Loop;
		model.animation[idleAnim.name].wrapMode = WrapMode.Once;
// Replaces any texture assigned in the inspector with the "damage" asset from a Resources folder.
bloodTexture=(Texture)Resources.Load("damage",typeof(Texture));
}

public virtual void Update () {
	// Skips all AI while time is slowed or stopped, leaving the rigidbody constraints as they were
	// last set.
	if(Time.timeScale<1)
	return;
	if(SniperEnemyAI.enemiesStop)
	{	
		rigidbody.constraints=RigidbodyConstraints.FreezeAll;
		model.animation.Stop();return;
	}
	if(PlayerFire.isPause)
	{
		model.animation.Stop();
		rigidbody.constraints=RigidbodyConstraints.FreezeAll;
		return;
	}
	if(model.transform.animation.IsPlaying("hit1")||model.transform.animation.IsPlaying("fallBack")||model.transform.animation.IsPlaying("fallToFace"))
	{
		if(PlayerFire.isPause)
		{
			model.animation.Stop();
			rigidbody.constraints=RigidbodyConstraints.FreezeAll;
			return;
		}
	}
		// Activation is measured between the two helper transforms, not this object's own
		// position.
		if( Vector3 . Distance (playerForDist.position , enemyForDist.position) <= enemyActivationDistance)	
		{
		rigidbody.constraints=RigidbodyConstraints.FreezePositionY;
		if(!model.animation.IsPlaying("Daying_on_belt")||!model.animation.IsPlaying("Daying_on_back")||!model.animation.IsPlaying("MG_Die_on_back")||!model.animation.IsPlaying("MG_Die_on_back"))
		rigidbody.constraints=RigidbodyConstraints.FreezeRotationX|RigidbodyConstraints.FreezeRotationZ;
		if(model.animation.IsPlaying("Daying_on_belt")||model.animation.IsPlaying("Daying_on_back")||model.animation.IsPlaying("MG_Die_on_back")||model.animation.IsPlaying("MG_Die_on_back"))
		{
			rigidbody.constraints=RigidbodyConstraints.FreezeAll;
			damageGO.SetActive(false);
		}
			//distance x,y,z between Player and Enemy 
		if( Vector3 . Distance (transform . position , player . position) > attackDist)
		{
			addingTime=0;
		RunTowords () ;
		}
		//attack
		
		else if( Vector3 . Distance (transform . position , player . position) <= attackDist)
		{
			localSpeed=0;
			if(model.animation.IsPlaying("Daying_on_belt")||model.animation.IsPlaying("Daying_on_back")||model.animation.IsPlaying("MG_Die_on_back")||model.animation.IsPlaying("MG_Die_on_back"))
			model.animation.Stop(attackAnim.name);
			delayTimeCount();
			// Exact equality works because delayTimeCount copies delayTime into addingTime once it
			// overshoots. At a deltaTime of about 0.0167, the eleventh frame reaches about 0.183.
			// The twelfth frame clamps it to 0.18 and Attack runs. The next frame adds again, so
			// Attack then runs on every second frame.
			if(addingTime==delayTime)
			{
		    Attack();
			rigidbody.constraints=RigidbodyConstraints.FreezeAll;
			}
		}
		else
		{	
			damageGO.SetActive(false);
			model.animation[attackAnim.name].layer = -1;
			localSpeed=tempspeed;
		}

	   }
	else
		rigidbody.constraints=RigidbodyConstraints.FreezeAll;
		if(!PlayerFire.isPause&&Vector3.Distance(player.position,this.transform.position)<attackDist&&PlayerProperties.playerHealth>0)
		{
		}
}
/// <summary>
/// Adds frame time while addingTime is at or below delayTime; otherwise it snaps addingTime back to
/// exactly delayTime.
/// </summary>
public virtual void delayTimeCount()
{
	
	if(addingTime<=delayTime)
	{
		addingTime+=Time.deltaTime;
	}
	else
	{
		addingTime=delayTime;
	}
}
/// <summary>
/// Does nothing to movement while a death animation is playing, although it still hides the damage
/// object.
/// </summary>
public virtual void RunTowords()
{
	gameObject.rigidbody.useGravity=true;
	if(!model.animation.IsPlaying("Daying_on_belt")&&!model.animation.IsPlaying("Daying_on_back")&&
		!model.animation.IsPlaying("MG_Die_on_back")&&!model.animation.IsPlaying("MG_Die_on_back"))
	{
		model.animation.Stop(attackAnim.name);
		localSpeed=tempspeed;
	isZombieHitPlayer=false;
		model.rotation = Quaternion.Slerp(model.rotation,
		                            Quaternion.LookRotation(player.position - model.position), Time.deltaTime * 9);
		// Keeps only the yaw, so the model never tilts toward a player standing higher or lower.
		model.eulerAngles = new Vector3(0,model.eulerAngles.y,0);
	// Moves forward along the model's facing at localSpeed units per second, through the rigidbody
	// so physics collisions still apply.
	var direction = model.TransformDirection(0, 0, localSpeed);
	rigidbody.MovePosition(new Vector3(rigidbody.position.x,rigidbody.position.y,rigidbody.position.z) + direction * Time.deltaTime);
		model.animation.Play(runAnim.name);
		// ZombieRun is scheduled only once per approach; Attack clears the flag so the next
		// approach schedules it again.
		if(!isZombieRun)
		{
		 isZombieRun=true;
		 Invoke("ZombieRun",0.5f);
		}
	}
	damageGO.SetActive(false);
}

public virtual void Attack()
{	
	// While dying or playing the hit reaction, the enemy neither fires nor turns.
	if(model.animation.IsPlaying("Daying_on_belt")||model.animation.IsPlaying("Daying_on_back")||model.animation.IsPlaying("MG_Die_on_back")||model.animation.IsPlaying("hit1")){
	return;
	}
	// stopFiringUntil stays 0 until the first burst ends, so the enemy can fire from the
	// start.
	if( Time . time > stopFiringUntil) {
						Invoke ("BulletFire", 0);
				} 
	model.animation.Play(attackAnim.name);
	gameObject.rigidbody.useGravity=true;
	// Layer 1 lets the attack clip take priority over clips on lower layers.
	model.animation[attackAnim.name].layer = 1;
	
	if(model.animation.IsPlaying("hit1")){}
	model.rotation = Quaternion.Slerp(model.rotation,
                                Quaternion.LookRotation(player.position - model.position), Time.deltaTime * 9);
	model.eulerAngles = new Vector3(0,model.eulerAngles.y,0);
	var direction = model.TransformDirection(0, 0, localSpeed);
	// localSpeed was set to 0 in Update before Attack runs, so this step leaves the position
	// unchanged.
	rigidbody.MovePosition(new Vector3(rigidbody.position.x,rigidbody.position.y,rigidbody.position.z) + direction * Time.deltaTime);
	model.animation.Play(runAnim.name);
	isZombieRun=false;
			if (model.animation.IsPlaying(attackAnim.name)) 
			{
					Vector3 playerDirection = player.position - transform.position;
					RaycastHit hit;
			// The ray starts three units above the enemy's origin and has no length limit, so the
			// first collider in the player's direction decides the hit.
			if (Physics.Raycast(transform.position + new Vector3(0, 3.0f, 0), playerDirection,out hit)) 
			{
    			// The reflection vector is only used for the debug drawing below.
    			Vector3 distVec = hit.point - transform.position;
				// Find reflection vector
    			Vector3 reflectVec = Vector3.Reflect(distVec, hit.normal);
 				Debug.DrawLine(transform.position,hit.point, Color.red);
				Debug.DrawRay(hit.point,reflectVec, Color.green);
				if(hit.collider.tag=="Player"||hit.collider.tag=="MainCamera")
				{
				if(!isZombieHit)
				{
					isZombieHit=true;
					// isZombieHit blocks further scheduling until ZombieHitPlayer clears it 1.2
					// seconds later.
					Invoke("ZombieHitPlayer",1.2f);
				}
				damageGO.SetActive(true);
				}else
				{
				damageGO.SetActive(false);
				}
			}

			
		}
}

public virtual void ZombieHitPlayer(){
		// The integer overload excludes the maximum, so this picks 0 or 1 with equal chance.
		int randomSound=Random.Range(0,2);
		if(randomSound==0)
		audio.PlayOneShot(zombieAttack1,2);
		else
		audio.PlayOneShot(zombieAttack2,2);
		isZombieHit=false;
}


public virtual void ZombieRun(){
}
public virtual void PlayerHit(){
	audio.PlayOneShot(playerHit1,2);
}

public virtual void ForDrawingBloodTexture()
{

	isDrawBloodTexture=false;
}
public virtual void Spark()
{

		GameObject flameInstantiate =(GameObject) Instantiate(flame,flamePos.transform.position, flamePos.transform.rotation);
			Destroy(flameInstantiate,0.1f);
}
public virtual AudioSource PlayAudioClip ( AudioClip clip , Vector3 position , float volume)
	{
		// A temporary object carries the sound at the given position, and the clip also plays on
		// this enemy's own AudioSource at volume 2.
		GameObject go = new GameObject ("One shot audio");
		go.transform.position = position;
		
		var source = (AudioSource) go.AddComponent(typeof (AudioSource));
		source . clip = clip;
		source . volume = volume;
		source . minDistance = 20;
		source . Play ();
		audio.PlayOneShot(clip,2);
		// The temporary object is destroyed once the clip has had time to finish.
		GameObject.Destroy(go, clip.length);
		return source;
	}

public virtual void BulletFire(){
		
		  // Enforces fireRate: after a shot, further calls are ignored for two seconds.
		  if(Time.time <= nextFire)
		 return;
	  	Invoke("Spark",0f);
	  	
	  	isMachineFire=true;
		Instantiate(bullet, bulletPosition.position, bulletPosition.rotation);
		playSound();
		nextFire = Time.time + fireRate;
		countBullets+=1;

		// The fifteenth shot ends the burst. stopFiringUntil is truncated to whole seconds, so a
		// burst ending at time 47.6 gives 50, a pause of about 2.4 seconds rather than 3.
		if(countBullets>14)
		{
			countBullets=0;
			stopFiringUntil=(int)(3+Time.time);
			isMachineFire=false;
		}
	}

public virtual void playSound()
{	
	// This local variable hides the inherited audio property; both refer to this object's
	// AudioSource component.
	AudioSource audio = GetComponent<AudioSource>();
	audio.volume = 0.8F;
	audio.Play();
}



public virtual void Main()
	{
	}
}
