/*
 * Runs a 500-frame cycle in which a character randomly picks its next pose, shows a countdown, and
 * then plays that pose's animation. Start finds the child statue, its Animator and two icon
 * renderers under fixed paths and blanks both icons. Update drives the schedule from wCounter.
 * RandomChange picks the pose, wWalkStart sets the character walking with the direction reversed,
 * and StopWalk ends the walk at frame 450.
 */
using UnityEngine;

[System.Serializable]
public class wieslawScript : MonoBehaviour {

public int status=1;
public int lastStatus=1;
public GameObject PreposeImg;
public GameObject PreposeNum;
public GameObject WieslawStatue;
public Animator WieslawAnim;
public bool WalkOn=false;
public int FaceDir = -1;
public Sprite Num3;
public Sprite Num2;
public Sprite Num1;
public Sprite Num0;
public Sprite Stay;
public Sprite Crouch;
public Sprite Sit;
public Sprite NoPose;
private int wCounter = 0;

		
	// Use this for initialization
	public void Start () {
		WieslawStatue = transform.Find("wieslawShadow/wieslaw-main").gameObject;
		WieslawAnim = WieslawStatue.GetComponent<Animator>();
		PreposeImg = transform.Find("wieslawShadow/wieslaw-main/nextPoseIcon").gameObject;
		PreposeNum = transform.Find("wieslawShadow/wieslaw-main/nextPoseNum").gameObject;
		ChangeSprite(PreposeImg,NoPose);
		ChangeSprite(PreposeNum,NoPose);
		}
	
	/// <summary>
	/// PreImg is cast to Sprite, so passing any other type throws InvalidCastException.
	/// </summary>
	public void ChangeSprite(GameObject PreposeType, object PreImg)
	{
	SpriteRenderer spriteRenderer = PreposeType.GetComponent<SpriteRenderer>();
	spriteRenderer.sprite = (Sprite)PreImg;
	}
	
	// Update is called once per frame
	public void Update () {
	
	  wCounter++;
	
	 if (WalkOn == true) WieslawWalk(); 
	  
	 // Frames 300 to 500 pick a pose, count down through 3, 2, 1 and 0 in 50-frame steps, stop any
	 // walk, then play the pose and restart the cycle.
	 if (wCounter == 300) RandomChange();
	 if (wCounter == 350) ChangeSprite(PreposeNum,Num2);
	 if (wCounter == 400) ChangeSprite(PreposeNum,Num1);
	 if (wCounter == 450) { ChangeSprite(PreposeNum,Num0); StopWalk();  } 
	 if (wCounter == 500) { wCounter = 0; LauchAnimation(); } 
	 
		
	}
	
    public void RandomChange() 
	{
		lastStatus = status;
		status = Random.Range(0,4);
		WieslawAnim.ResetTrigger("toStay");
		// When the same pose is picked again, wCounter is reset, which skips the countdown and
		// restarts the cycle; from status 1 or 0 the character starts walking instead.
		if (lastStatus == status) {wCounter = 0; 
		  if ((lastStatus == 1) || (lastStatus == 0)) wWalkStart();
		}
		else {
		// Status 0 is turned into 1 without setting the pose icon or Num3, so the later stand
		// animation plays without the first two icons.
		if (status == 0) { status = 1; } else {
		 ChangeSprite(PreposeNum,Num3);
		 if (status == 1 ) ChangeSprite(PreposeImg,Stay);
		 if (status == 2 ) ChangeSprite(PreposeImg,Sit);
		 if (status == 3 ) ChangeSprite(PreposeImg,Crouch);
		 }
		}
	}
	
	 public void LauchAnimation()
	 {
	  if (status == 1) WieslawAnim.SetTrigger("toStay");
	  if (status == 2) WieslawAnim.SetTrigger("toSit");
	  if (status == 3) WieslawAnim.SetTrigger("toCrouch");
	  ChangeSprite(PreposeImg,NoPose);
		 ChangeSprite(PreposeNum,NoPose);
	  
	 }
	 
	 public void StopWalk()
	 {
	   if (WalkOn == true) {
	   WieslawAnim.ResetTrigger("toWalk");	
	   WieslawAnim.SetTrigger("toStay"); 
	   WalkOn = false;
	   }
	 }
	 
	 public void wWalkStart()
	 {
	  WalkOn = true;
	  WieslawAnim.SetTrigger("toWalk");	
	   // Each walk reverses FaceDir, so walks alternate direction; for example, FaceDir -1 becomes
	   // 1 and the statue turns to angle 0.
	   if (FaceDir == 1) {	    
	    FaceDir = -1;
	    WieslawStatue.transform.eulerAngles = new Vector2(0, 180);
	    PreposeNum.transform.eulerAngles = new Vector2(0, 0);	  
	    } else {	    
	    FaceDir = 1;
	    WieslawStatue.transform.eulerAngles = new Vector2(0, 0);
	    PreposeNum.transform.eulerAngles = new Vector2(0, 0);
		}	  
	 }
	 
	 public void WieslawWalk() 
	 {
	               transform.Translate(Vector2.right  * Time.deltaTime * FaceDir * 0.5f );		 
	 }
	 
	 
}
