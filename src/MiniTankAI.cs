/*
 * Controls an enemy turret that fires in bursts at the tagged Player. While the player is within
 * attackDist and no death signal has arrived, the turret rotates to track the player. BulletFire
 * spaces shots 0.5 s apart and raycasts, switching damageGO on only when the ray hits the player
 * or camera. After each burst it pauses until stopFiringUntil. Every 5 seconds the turret also
 * clears PlayerFire.Tank_Texture.
 */
using UnityEngine;
[System.Serializable]
public class MiniTankAI : MonoBehaviour
{
	public Transform bullet;
	public Transform bulletPosition;
	
	private float nextFire;
	private float fireRate = 0.5f;
	private float bulletSpeed = 70.0f;
	public  float attackDist;
	public  Transform playerForDist;
	private int stopFiringUntil;
	private int countBullets = 0;
	private bool isMachineFire = false;
	public AudioClip enemyAudio;
	public Transform player;
	public PlayerFire SPlayerRotation;
	public GameObject damageGO;
	public int recieveAlive=0;
	public bool recieved=false;
	// Use this for initialization
	void Start ()
	{
		player = GameObject.FindGameObjectWithTag ("Player").transform;
		InvokeRepeating("TextutreFalse",0,5);
	}
	public void TextutreFalse(){
		if(PlayerFire.Tank_Texture==true){
			PlayerFire.Tank_Texture=false;

		}
	}
	public void checkPlayerAlive(object recieveAlive){

		// object.Equals on the boxed argument matches only an int 1. Once set, recieved stops all
		// tracking and firing, and nothing here resets it. The parameter hides the field of the
		// same name, which stays unchanged.
		if(object.Equals(recieveAlive, 1)){
			recieved = true;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Time.timeScale >= 1) {
			if (Vector3.Distance (player.position, transform.position) < attackDist && recieved!=true) {
				if (!isMachineFire && !audio.isPlaying && PlayerPrefs.GetString ("SoundOn") == "True") {
					audio.clip = enemyAudio;
					audio.Play ();
					isMachineFire = true;
				}
				Vector3 playerPosition = GameObject.FindGameObjectWithTag ("Player").transform.position;
				Vector3 targetRotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (transform.position - playerPosition), 2 * Time.deltaTime).eulerAngles;
				targetRotation.x = 270;
				targetRotation.z = 0;
				transform.rotation = Quaternion.Euler (targetRotation);

				damageGO.SetActive (false);

				if (Time.time > stopFiringUntil) {
					Invoke ("BulletFire", 0);
				}
			} else {
				damageGO.SetActive (false);
			}
		}
	}
		
	public void BulletFire ()
	{
		if (Time.time > nextFire && !PlayerFire.isPause ) {
			Vector3 direction = player.position - this.transform.position;
			RaycastHit hit = new RaycastHit ();
			if (Physics.Raycast (this.transform.position + new Vector3 (0,3,0), direction, out hit)) {
				Vector3 dirFromAtoB = hit.point - this.transform.position;
				Vector3 reflect = Vector3.Reflect (dirFromAtoB, hit.normal);
				Debug.DrawLine (this.transform.position, hit.point, Color.red);
				Debug.DrawRay (hit.point, reflect, Color.green);

				if (hit.collider.tag == "Player" || hit.collider.tag=="MainCamera") {
					damageGO.SetActive (true);
				} else {
					damageGO.SetActive (false);
				}
			}
			Instantiate (bullet, bulletPosition.position, bulletPosition.rotation);
			audio.Play ();
			nextFire = Time.time + fireRate;
			countBullets++;
			if (countBullets > 10) {
				countBullets = 0;
				// Casting to int truncates and shortens the pause: at Time.time 12.7 the value is
				// 15, so firing resumes after 2.3 s. Clearing isMachineFire lets Update restart
				// the burst audio.
				stopFiringUntil = (int)(3 + Time.time);
				isMachineFire = false;
			}
		}
		
	}
}
