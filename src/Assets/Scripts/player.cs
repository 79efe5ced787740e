/*
 * Drives PORK each frame from the static state in main: it feeds speed to the animator, runs the
 * current jump, crouch or throw timed from main.ActionTimeStart, scrolls main.Level and swaps step
 * sounds when speed or grounding changes. Collisions stop PORK at blockers, knock a seated rider
 * off above speed 4, end jumps on ground and return to the checkpoint at total_fondo. Actions call
 * into the rider script, and verticalon and verticaloff toggle vertical sliding.
 */
using UnityEngine;



public class player : MonoBehaviour { 
	
	public Vector2 OrginalRiderPosition;
	public Vector2 jumpPosition;
	public bool VerticalMove;
	public Animator Anim;
	
	
	private bool onJump;
	private bool onCrouch;
	private bool onThrow;
	private bool oneTimeJ;
	private bool oneTimeC;
	private bool oneTimeT;
	private float RelativeTime;
	private float c_RelativeTime;
	public float JumpHigh;
	public AudioSource RitmSound;
	public AudioClip step;
	public AudioClip run;
	public AudioClip galop;
	private bool lastGrounded;
	private int lastSpeed;
	
	
	public virtual void Start () {
		main.PlayerBestPosX = transform.position.x;
	}
	
	public virtual void Awake () {
		// Scripts here compare object names to "PORK", so the rename comes first, before
		// main.FindAgain and any trigger test.
		transform.name = "PORK";
		main.FindAgain();
		
		main.StartPos = transform.position;
		OrginalRiderPosition = main.Rider.transform.localPosition;
		
		Anim = GetComponent<Animator>();
		
		RitmSound = GetComponent<AudioSource>();
	}
	
	public virtual void Update () {
		Anim.SetInteger ("speed", main.mainSpeed);
	    Anim.SetInteger ("reduction", main.SpeedReduce);
	    
	    //________________ define action time & actionType
	    if (main.Action != "none" ) {
	   		// Seconds since the action began; Jump, Crouch and Throw use it as their phase.
	   		RelativeTime = main.mainTimer - main.ActionTimeStart;
	    	ActionType();
	    }
		else {
			Anim.SetTrigger("land");
			if (onCrouch) { onCrouch = false; EndCrouch(); }
		}
    	
    	
    	if (VerticalMove) verticalprogres();
    	
    	
    	BackToPosTest();
    	

    	//______________ move ground
    	MoveGround();
    	
    	
    	//_______________ sound effects
    	if (main.mainSpeed == 0) RitmSound.clip = null;
    	// SoundCheck calls Play, which restarts the clip, so it runs only when finalSpeed or
    	// grounding changes rather than every frame.
    	if (lastSpeed == main.finalSpeed) { }
    	else {
    		lastSpeed = main.finalSpeed;
    		SoundCheck();
    	}
    	
    	if (lastGrounded == main.grounded) return;
    	lastGrounded = main.grounded;
    	SoundCheck();
	}
	
	public virtual void SoundCheck () {
		if (!main.grounded) 						RitmSound.clip = null;
    	else {
    		RitmSound.loop = true;
    		// Clip by speed: below 2 step, below 6 run, otherwise galop; e.g. mainSpeed 5 picks
    		// run.
    		if (main.mainSpeed < 2)					RitmSound.clip = step;
    		else if (main.mainSpeed < 6) 			RitmSound.clip = run;
    		else									RitmSound.clip = galop;	
    	    if (main.soundeffects)  RitmSound.Play();
    	    }
	}
	
	
	public virtual void OnCollisionEnter2D (Collision2D block) {
		if (block.gameObject.tag == "PorkBlockers" || block.gameObject.tag == "blockers" || block.gameObject.tag == "dizzinga") { 
			
				// Blocker top is its y plus collider offset plus 0.4 of collider height, e.g. y 1,
				// offset 0, height 2 gives 1.8; PORK below that counts as a side hit.
				var topBlockerCoord = block.transform.position.y + block.transform.GetComponent<BoxCollider2D>().offset.y + block.transform.GetComponent<BoxCollider2D>().size.y*0.4f;	
						
				Anim.SetInteger("reduction", 0);
				
			if ( topBlockerCoord > transform.position.y ) {		// if Blocker higher than player position
				
			if (main.OnSit && main.mainSpeed > 4) {					// RIDER XOQUE
				// The rider flies on at half speed, truncated, e.g. 7 gives 3; FlyRider uses
				// SpeedRecord as its horizontal speed.
				main.SpeedRecord = (int)(main.mainSpeed*0.5f);
				
				

				main.Rider.GetComponent<rider>().OnAir();
				
				
				main.ActionTimeStart = main.mainTimer;
				Anim.CrossFade ("porkXoque", 0);
				sound.PlaySound("porkHit");
			}
				
				// action
				main.mainSpeed = 0;
				main.finalSpeed = 0;
				main.a_change = false;
				
				// The blocker's side decides the blocked direction: right of it PORK cannot go
				// back, left of it it cannot go forward.
				if (transform.position.x > block.transform.position.x) {
					main.NoBackward = true;
					main.NoForward = false;
				}
				else {
					main.NoForward = true;
					main.NoBackward = false;
				}
			}

		}
		
	
		if (block.gameObject.name == "total_fondo") {
			main.mainSpeed = 0;
			main.finalSpeed = 0;
			main.a_change = false;
			main.AddDemage(2);
			main.BackToCheckPoint();
			
		}
		
		if ( block.gameObject.tag == "ground" || block.gameObject.tag == "onlyPorkGround") {
			if (main.Action == "jump"){
				main.Action = "none";
				Anim.ResetTrigger("jump");
				onJump = false;
			}
		}
			
}


	public virtual void OnCollisionStay2D (Collision2D block) {
		
		// While PORK stands against a PorkBlockers object, speed is forced to zero on each physics
		// step, so speed set elsewhere cannot push through.
		if (block.gameObject.tag == "PorkBlockers" && main.grounded) { 	
			
				// action
				main.mainSpeed = 0;
				main.finalSpeed = 0;
				main.a_change = false;
				
				if (transform.position.x > block.transform.position.x) {
					main.NoBackward = true;
					main.NoForward = false;
				}
				else {
					main.NoForward = true;
					main.NoBackward = false;
				}

			}
	}
	
	public virtual void OnCollisionExit2D (Collision2D block) {
		if (block.gameObject.tag == "PorkBlockers" && main.grounded) {
			main.NoForward = false;
			main.NoBackward = false;
		}
		
		// Leaving a blocker in mid-jump while forward was blocked restarts forward motion at speed
		// 2.
		if (block.gameObject.tag == "PorkBlockers" && !main.grounded &&
		 main.NoForward && main.Action == "jump" ) {
			main.mainSpeed = 2;
			main.finalSpeed = 2;
			main.NoForward = false;
		}
	}
	
	

	
	public virtual void MoveGround () {					
		// Level moves against its right axis at half mainSpeed, e.g. mainSpeed 4 moves it 2 units
		// per second, so the ground scrolls past PORK.
		var step = -0.5f*main.mainSpeed;
		if (main.mainSpeed < 0 && !(step >= 0)) step*=-1 ;
		
		main.Level.transform.Translate(Vector2.right*Time.deltaTime*step);
 
	}
	
	public virtual void ActionType () {
		var state = main.Action;
		switch (state) {
			
			case "jump": 	Jump();
						break;
						
			case "crouch": 	Crouch();
						break;
						
			case "throw":	Throw();
						break;
						
			default : 		main.Action = "none";
							oneTimeT = false;
							oneTimeC = false;
							break;
		}
	}
	
	public virtual void BackToPosTest () {
		// If PORK is behind the best x recorded in Start while speed exceeds 5, it is nudged 0.01
		// units right per frame.
		if (!(transform.position.x >= main.PlayerBestPosX) && main.mainSpeed > 5) {
			var pos = transform.position;
			pos.x = transform.position.x+0.01f;
			transform.position = pos;
		}
	}
	

	
	
	//============================================ ACTIONS
	
	public virtual void Jump () {
			
			onJump = true;
		
		CorrectRider();
		
		// Parabola peaking at JumpHigh at 0.6 s, e.g. JumpHigh 2 at 0.3 s gives 2 - 0.09*6 = 1.46
		// above StartPos.y; it keeps falling past 1.18 s until ground ends the jump.
		var ph = JumpHigh - (RelativeTime-0.6f)*(RelativeTime-0.6f)*JumpHigh*3;
		if ( !(ph >= JumpHigh)) {
			var pos = transform.position;
			pos.y = main.StartPos.y + ph;
			transform.position = pos;	
		}
		
		Anim.SetTrigger("jump");
		
		
	}
	
	public virtual void Crouch () {
		// A crouch lasts 1.2 seconds of action time.
		if (RelativeTime >= 1.2f) {
			onCrouch = false;
			EndCrouch();
			return;
		}
		Anim.SetTrigger("crouch");
		
		if (!oneTimeC && main.OnSit) {										// CROUCH RIDER ONLY IN STABLED ACTION
			onCrouch = true;
			oneTimeC = true;
			main.Rider.GetComponent<rider>().Crouch();
		}
		
	}
	
	public virtual void EndCrouch () {
		// Both callers clear onCrouch first, so the rider is always told to stand up here.
		if (!onCrouch) main.Rider.GetComponent<rider>().CrouchUp();
		main.Action = "none";
		oneTimeC = false;
	}
	
	public virtual void Throw() {
		onThrow = true;
		Anim.SetTrigger("throw");
		
		if (!oneTimeT && main.OnSit){
			main.Rider.GetComponent<rider>().OnAir();
			oneTimeT = true; 
		}
		
		// A throw ends after 0.6 seconds, clearing its once flag for the next throw.
		if (RelativeTime > 0.6f) {
			onThrow = false;
			Anim.SetTrigger("land");
			main.Action = "none";
			oneTimeT = false;
		}	
	}
	

	//============================================= VERTICAL MOVE MODE
	
	public virtual void CorrectRider () {
		if (main.Action != "none") 									// correct rider position, every action
			main.Rider.GetComponent<rider>().TestRider();
	}
	
	public virtual void verticalon () {
		VerticalMove = true;
		main.StartPos.y = transform.position.y;
	}
	
	public virtual void verticaloff () {
		VerticalMove = false;
		CorrectRider();
	}
	
	public virtual void verticalprogres () {
		// Each frame this forces grounded and cancels actions, then slides PORK up at 0.6 of a
		// positive speed, or at 0.4 of zero or negative speed, which moves it down.
		main.grounded = true;								// for sound effects
		main.Action = "none";								// end every action
		CorrectRider();
		
		if (main.mainSpeed > 0)
			transform.Translate(Vector2.up*Time.deltaTime*main.mainSpeed*0.6f);	// start sliding verticaly
		else transform.Translate(Vector2.up*Time.deltaTime*main.mainSpeed*0.4f);
		
	}
	
}
