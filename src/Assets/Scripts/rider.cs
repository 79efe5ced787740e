/*
 * Controls the rider that sits on PORK, flies off and catches it again, sharing state with PORK
 * through static main fields such as OnSit, Pork, SpeedRecord and mainTimer. The player script
 * calls OnAir to launch it, Crouch and CrouchUp for crouching, and TestRider during actions;
 * FlyRider then moves it on a parabola from the launch point and time. Triggers decide the rest:
 * PORK reattaches it, blockers make it crash and sink, ground lands it with damage, and
 * total_fondo returns play to the checkpoint.
 */
using UnityEngine;



public class rider : MonoBehaviour {
	public Vector2 r_StartPos;
	public Vector2 StartPos;
	public Vector2 jumpPosition;
	public float JumpStartTime;
	public float r_JumpHigh;
	public Animator Anim;
	public bool catched;
	public bool riderXoque;
	public bool catchPork;
	public bool passtoCatch;
	public Vector2 ownActiveSize;
	public Vector2 ownActiveCenter;
	public Vector2 hisActiveSize;
	public Vector2 hisPosition;
	public Vector2 hisActiveCenter;
	public bool OnGround;
	public GameObject Ground;
	private int XoqueCounter;
	public bool crouchTime = false;
		
		
		
	public virtual void Awake () {
		// Local spot on PORK at startup; the rider returns to it whenever it sits back on.
		r_StartPos=transform.localPosition;
		Anim = GetComponent<Animator>();
		main.FindAgain();
	}	
		
	public virtual void Update () {
		Anim.SetInteger ("speed", main.mainSpeed);
		
		// Seated takes priority, then Xoque sinking, then free flight.
		if (main.OnSit)	Anim.SetTrigger("landed");
		else if(riderXoque) Xoque();
		else rActionType();
		
		
	}
	
	
	//________________________________________ Actions
	
	public virtual void OnTriggerEnter2D (Collider2D obj) {
		
		if (obj.transform.name == "PORK" && !riderXoque) {					// catching pork
			if ( OnGround ) {												// if rider on ground
				
				
				// Catch only from behind: if PORK is ahead, the rider clings at local (-0.8, 0.4)
				// now, otherwise it waits for the trigger exit.
				if (main.Pork.transform.position.x > transform.position.x) {		// if rider behing pork
					catchPork = true;												// catch pork in next moment
					
					Anim.CrossFade("rider_catch", 0);
					Anim.ResetTrigger("jumpdown");
					transform.parent = main.Pork.transform;
					transform.localPosition = new Vector3(-0.8f, 0.4f, 0);
				} else {															
					passtoCatch = true;
				}
			}
			else {																// if rider on air
				// Touching PORK in the air seats the rider again at its start spot with no drift
				// speed.
				OnGround = false;
				main.OnSit = true;
				if (main.Pork == null) main.FindAgain();
				
				transform.parent = main.Pork.transform;
				transform.localPosition = r_StartPos;
				main.SpeedRecord = 0;
			}
		}
		
			// BLOCKERS
		if (obj.transform.tag == "blockers") {
			sound.PlaySound("smalldestruction");
			
			ownActiveSize = GetComponent<BoxCollider2D>().size;
			ownActiveCenter = GetComponent<BoxCollider2D>().offset;
			
			hisActiveSize = obj.transform.GetComponent<BoxCollider2D>().size;
			hisActiveCenter = obj.transform.GetComponent<BoxCollider2D>().offset;
			
			hisPosition = new Vector2(obj.transform.position.x, obj.transform.position.y);
				
			// Parented to the blocker so it moves with it; riderXoque makes Update run Xoque
			// instead of flight.
			transform.parent = obj.transform;
			
			main.OnSit = false;
			riderXoque = true;
			
			DetectXoqueZone();
			
			main.SpeedRecord = 0;
		}
		
			// DIZZINGA
		if (obj.transform.tag == "dizzinga") {
			Anim.SetTrigger("dizzy");
			main.AddDemage( 1 );
		}
		
			// GROUND
		if (obj.transform.tag == "ground") {			
			Anim.ResetTrigger("jumpdown");
			if (!OnGround) {
				main.fastStop = true;				// pork stop
				main.finalSpeed = 0;				
				
				// Above the ground's origin the rider lands, seated and on ground, with one
				// damage; below it, it crashes like a blocker hit.
				if (transform.position.y > obj.transform.position.y) { 
					riderXoque = false;
					XoqueCounter = 0;
					main.OnSit = true;
					OnGround = true;
					transform.parent = obj.transform;
					
					Anim.CrossFade("rider_ground", 0);
					main.AddDemage( 1 );				// add damage if falling from high
				}
				else {
					transform.parent = obj.transform;
					main.OnSit = false;
					riderXoque = true;
					main.SpeedRecord = 0;
				}

				main.SpeedRecord = 0;
			}
		}
		

		
			// TOTAL END
		if (obj.transform.name == "total_fondo") {
			riderXoque = false;
			main.OnSit = true;
			OnGround = true;
			
			main.mainSpeed = 0;
			main.AddDemage(2);
			main.BackToCheckPoint();
		}
	}
	
	
	public virtual void OnTriggerExit2D (Collider2D obj2) {
		// PORK has passed the rider, so the catch deferred in OnTriggerEnter2D happens now.
		if (obj2.transform.name == "PORK" && passtoCatch) {
			catchPork = true;
			transform.parent = main.Pork.transform;
			transform.localPosition = new Vector3(-0.8f, 0.4f, 0);
			Anim.CrossFade("rider_catch", 0);
		}
	}
	
	public virtual void rActionType () {
			if (!main.OnSit && !OnGround) FlyRider();
	}
	
	public virtual void OnAir () {
		// A launch while clinging in a catch puts the rider back on top instead.
		if (catchPork) { 							// if rider catching pork, rider touch catch area
			toTopPork();							// rider stop catching
			return;
		}
		
		if (!OnGround) {
			transform.parent = null;
			main.OnSit = false;
			StartPos = transform.position;
				JumpStartTime = main.mainTimer;
		}
	}
	

	//______________________________________ Work Functions
	
	public virtual void FlyRider () {
		Anim.SetTrigger("inAir");
		var relaTime = main.mainTimer - JumpStartTime;
		// Height over the launch point peaks at r_JumpHigh + 0.8 at 0.8 s; e.g. r_JumpHigh 1 gives
		// 0.52 at 0 s, 1.8 at 0.8 s and 0.52 at 1.6 s, then keeps sinking.
		var ph = r_JumpHigh + 0.8f - (relaTime-0.8f)*(relaTime-0.8f)*r_JumpHigh*2;
		
		// Still above the new height means the rider is descending, so after 0.7 s jumpdown is
		// set.
		if (transform.position.y > StartPos.y + ph && relaTime > 0.7f)
			Anim.SetTrigger("jumpdown");								// animation trigger to falling
		else Anim.ResetTrigger("jumpdown");
		
		if ( !(ph >= 0) && relaTime > 0.7f )
			Anim.CrossFade("falling", 0);
		//parabola V-formed jump
		var pos = transform.position;
		pos.y = StartPos.y + ph;
		transform.position = pos;
		
		// Horizontal drift at SpeedRecord units per second; catches, blocker hits and landings set
		// it to 0.
		transform.Translate(Vector2.right*Time.deltaTime*main.SpeedRecord);
		
	}
	
	public virtual void toTopPork () {												// go back on Pork
		OnGround = false;
		main.OnSit = true;
		transform.localPosition = r_StartPos;
		catchPork = false;
		passtoCatch = false;
		Anim.CrossFade("rider_toTop", 0);
	}
	
	public virtual void TestRider () {
		// return rider to pork
		if (catchPork) toTopPork();
		// Called through player.CorrectRider during actions to finish a pending catch and stand up
		// from a crouch.
		if (crouchTime) CrouchUp();
	}

	
		
	
		
		public virtual void Crouch () {
			// Crouches once per crouch, lowering 0.2 local units; above speed 4 the collider also
			// shrinks to height 0.5 and shifts down-left.
			if (!OnGround && !crouchTime) {
				crouchTime = true;
				var pos = transform.localPosition;
				pos.y -= 0.2f;
				transform.localPosition = pos;
				
				Anim.ResetTrigger("crouchup");
				Anim.SetTrigger("crouch");
				
				if (main.mainSpeed > 4) {
					var size = GetComponent<BoxCollider2D>().size;
					size.y = 0.5f;
					GetComponent<BoxCollider2D>().size = size;
					GetComponent<BoxCollider2D>().offset = new Vector2 (-0.5f,-0.2f);
				}
			}
			
		}
		
		public virtual void CrouchUp () {
			if (!OnGround) {
				crouchTime = false;
				var pos = transform.localPosition;
				pos.y += 0.2f;
				transform.localPosition = pos;
				
				Anim.SetTrigger("crouchup");
				Anim.ResetTrigger("crouch");
				
				var size = GetComponent<BoxCollider2D>().size;
				size.y = 1;
				GetComponent<BoxCollider2D>().size = size;
				GetComponent<BoxCollider2D>().offset = new Vector2 (0, 0);
				
			}
		}
		
		public virtual void Xoque () {
			XoqueCounter++;
			// The first 20 frames keep the rider still, then it sinks 0.1 local units per frame
			// until a ground landing resets the counter.
			if (XoqueCounter > 20) {		//	call after, becouse when xoque, pork continue going
				var pos = transform.localPosition;
				pos.y -= 0.1f;
				transform.localPosition = pos;
			}
		}
	
	public virtual void DetectXoqueZone () {
		float ownTopCoord 	= transform.position.y 	+ ownActiveCenter.y;
		float hisTopCoord 	= hisPosition.y 		+ hisActiveCenter.y;
	}



	
		/// <summary>
		/// Puts the rider 2 units above PORK at its x, neither seated nor on ground, so Update
		/// flies it unless riderXoque is set.
		/// </summary>
		public virtual void PutRiderOnPork() {
			var pos = transform.position;
			pos.x = main.Pork.transform.position.x;
			transform.position = pos;
			pos = transform.position;
			pos.y = main.Pork.transform.position.y+2;
			transform.position = pos;
			Anim.CrossFade("falling", 0);
			main.OnSit = false;
			OnGround = false;
		}

	//======================================
	
	 	
	public virtual void goFall(){
		riderXoque = true;
	}
	
}
