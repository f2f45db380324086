/*
 * Runs one enemy's behaviour each frame. The timethink countdown decides when to pick a new random
 * target and a new state. The state is chosen per mission from SceneManager, the hit flags in
 * Hit_Body and Hit_Leg, and ScoreManager's miss ratio. Update then turns toward the target, plays
 * that state's animation and moves the CharacterController, adding its own gravity. state is
 * static, so every Enemy shares one behaviour state and any instance can rewrite it.
 */
using UnityEngine;




[RequireComponent(typeof(CharacterController))]
[RequireComponent (typeof (DamageManager))]
public class Enemy : MonoBehaviour {
	
	public GameObject Fire_sparks;
	public Transform Myself;
	
	public AudioClip[] footstepSound;
	
	public float GravityMult = 1f;
	public float Slip = 10f;
	public Vector3 targetPosition;
	public int timethink;
	
	public float Speed = 3f;
	public string WalkPose = "Walk";
	public string IdlePose = "Idle";
	public string Firing = "Enemy1_Firing";
	public string Running = "Running";
	float fallvelocity;

	private CharacterController characterController;
	
	
	
	
	public int RunningSpeed = 17;
	public int _walkingSpeed = 5;
	
	private Vector3 moveDirection = Vector3.zero;
	public float DistanceToGround = 0.1f;

	public Transform Player;
	
	public static int _playerAccuracy;
	public static int _playermissRatio;
	public static int _missionFiveEnd;
	
	
	public Transform Siren;
	public Transform Wp;
	
	public static int state = 0;
	
	private AudioSource audiosource;
	public AudioClip _enemyFiringSound;
	
	private bool isGrounded;
	
	/// <summary>
	/// Clears the shared statics, so every enemy that starts resets them.
	/// </summary>
	void Start () {
		audiosource = GetComponent<AudioSource>();
		_playermissRatio = 0;
		_playerAccuracy = 0;
		_missionFiveEnd = 0;
		if (Myself == null)
			Myself = gameObject.transform;
		characterController = GetComponent<CharacterController>();		
		Myself.animation.PlayQueued(IdlePose);
	}
	
	void Update () {
		
		int runAnimation = Hit_Body._runAnimation;
		int runAnimation1 = Hit_Leg._runAnimation1;
		
		
		
		if (timethink <= 0) {
			// Integer Random.Range excludes the max, so x and z fall in -200..199 and the next
			// decision comes after 100..499 frames, which makes its timing depend on frame rate.
			targetPosition = new Vector3(Random.Range(-200, 200), 0, Random.Range(-200, 200));
			timethink = Random.Range(100, 500);
			
			
			if(SceneManager.getMission ()==1 ||SceneManager.getMission ()==3 ||SceneManager.getMission ()==7 ){
				
				if(runAnimation == 0 && runAnimation1 ==0 && ScoreManager._missRatio == 0){
				// Yields 0 (walk) or 1 (idle); any nonzero hit flag or miss switches to firing.
				state = Random.Range(0,2);}
				
				else
				{
				audiosource.audio.clip = _enemyFiringSound;
				audiosource.Play();
				state = 2;
				
				}
			}
			
			
			if(SceneManager.getMission()==2){
				// Only while _timeLimit is strictly between 117 and 120 does a miss-free run send
				// the enemy to the walking point (state 4); otherwise it idles.
				if(ScoreManager._timeLimit <120 && ScoreManager._timeLimit >117){
					if(ScoreManager._missRatio >0){
						audiosource.audio.clip = _enemyFiringSound;
						audiosource.Play();
						state = 2;
					}
					else{
						state = 4;
					}
				}
				
				
				else
				{
					if(ScoreManager._missRatio >0){
						audiosource.audio.clip = _enemyFiringSound;
						audiosource.Play();
						state = 2;
					}else{
					state = 1;
					}
				
				}
					
			}
			
			
			
			
			
			
			
			
			
			
			if(SceneManager.getMission() == 5){
				if(runAnimation == 2 || runAnimation1== 2){ //z misije "police siren"
					state = 3;}
				
				// This cannot override state 3 because it needs both flags at 0; nonzero flags
				// other than 2 leave state as it was.
				if(runAnimation == 0 && runAnimation1 == 0 && ScoreManager._missRatio == 0)
				state = Random.Range(0,2);
				
			}
			
			
			
			
			
		} else {
			timethink--;
		}
		
		// checking if on ground
		isGrounded = GroundChecking();

		// Putting the target at the enemy's own height keeps the turn to yaw only.
		targetPosition.y = transform.position.y;
		Quaternion TargetRotation = Quaternion.LookRotation((targetPosition - transform.position).normalized);
		// At 60 fps the factor is about 0.083, so that share of the remaining turn is covered each
		// frame.
		transform.rotation = Quaternion.Lerp(transform.rotation, TargetRotation, Time.deltaTime * 5);

		// STATES
		switch (state) {
				
		case 0: // Idlewalk
			Myself.animation.CrossFade(WalkPose, 0.3f);
			Vector3 Dir = (targetPosition - transform.position).normalized;
			// With Slip 10 at 60 fps, about a sixth of the gap to the target direction closes per
			// frame.
			moveDirection = Vector3.Lerp(moveDirection, Dir, Time.deltaTime * Slip);
			
			break;
		case 1: // Idle
			Myself.animation.CrossFade(IdlePose, 0.3f);
			moveDirection = Vector3.zero;
			
			break;
		case 2: // Firing
			Player = GameObject.FindWithTag("Player").transform;
			transform.LookAt(Player);
			Myself.animation.CrossFade(Firing, 0.1f);
			moveDirection = Vector3.zero;
			Fire_sparks.SetActive(true);
			
			break;
		case 3: // Running from siren
			Siren = GameObject.FindWithTag("Siren2").transform;
			transform.LookAt(Siren);
			// Moves the transform directly, outside characterController.
			transform.position += transform.forward * RunningSpeed * Time.deltaTime;
			animation.CrossFade(Running);
			
			Destroy(gameObject, 8);
			break;
		
		case 4:
			Wp = GameObject.FindWithTag("WalkingPoint").transform;
			transform.LookAt(Wp);
			transform.position += transform.forward * _walkingSpeed * Time.deltaTime;
			animation.CrossFade(WalkPose);
			
			
			break;
		}

		
		// Speed also scales the vertical part: fallvelocity -9 with Speed 3 sinks the enemy 27
		// units per second.
		moveDirection.y = fallvelocity;
		characterController.Move(moveDirection * Speed * Time.deltaTime);
		
		
		
		if (!isGrounded) {
			// With GravityMult 1, half a second off the ground gives fallvelocity -45.
			fallvelocity -= 90 * GravityMult * Time.deltaTime;
		} else {
			// Landed: the next fall starts from rest.
			fallvelocity = 0;
		}
		
		
		
			
		// Copies ScoreManager's values into this class's statics every frame.
		_playerAccuracy = ScoreManager._accuracy;
		_playermissRatio = ScoreManager._missRatio;
		
		}
	
	private void loadLevel(){
		_missionFiveEnd = 1;
	}
	
	/// <summary>
	/// Returns true when the controller reports grounded or a downward ray from the collider's
	/// bounds centre hits within DistanceToGround + 0.1 (0.2 by default); without a collider it
	/// returns false.
	/// </summary>
	public bool GroundChecking () {
		if (collider) {
			if (characterController.isGrounded) {
				return true;
			}
			RaycastHit hit;
			if (Physics.Raycast(collider.bounds.center, -Vector3.up, out hit, DistanceToGround + 0.1f)) {
				return true;
			}
		}
		return false;
	}
}
