/*
 * Moves a character horizontally toward the object named PORK once PORK enters its trigger, and
 * turns its sprite to face the way it runs. The trigger callbacks start the run and call TestDir
 * on every physics step to choose the direction, while Update applies the movement and ends the
 * victory pose that EasyGoing starts. Blocked sets pmBlocked and reverses the run, and TestDir
 * clears that flag again only once PORK is more than 8 units away on either side.
 */
using UnityEngine;

[System.Serializable]
public class piorkomanmovingScript : MonoBehaviour {

public Animator piorkomanAnim;
public GameObject pmCorpse;
public AudioSource pmAudio;
public bool runGo = false;
public bool pmBlocked = false;

private bool egOn = false;
private int egCounter = 0;

public float TargetDistance;
public int RunDirect=-1;
public float RunSpeed;

	// Use this for initialization
	public void Start () {	
	piorkomanAnim = transform.GetComponent<Animator>();
	pmAudio = transform.GetComponent<AudioSource>();
	
	}
	
	// Update is called once per frame
	public void Update () {
	
	    // egCounter counts frames, not seconds, so the victory pose ends on the 61st frame after
	    // EasyGoing, and RunSpeed goes back to 2.5.
	    if (egOn == true) { egCounter++;
		     if (egCounter > 60) { egOn = false; 
			    piorkomanAnim.SetBool("victory",false);
			    RunSpeed = 2.5f;
			 }
		}
	
	
	    if (runGo == true) {
	      transform.Translate( Vector2.right * Time.deltaTime * RunSpeed * RunDirect);
	    }
	
	}
	
	public void OnTriggerEnter2D( Collider2D obj  ) 
	{
		if ((pmBlocked != true) && (obj.transform.name == "PORK")) {
		runGo = true;
	    piorkomanAnim.SetTrigger("run");	
		if (main.soundeffects == true) pmAudio.Play();	
		}
	} 
	
	public void OnTriggerStay2D( Collider2D obj  ) 
	{
		if (obj.transform.name == "PORK") TestDir();
	}
	
	public void TestDir() 
	{		
		 TargetDistance = main.Pork.transform.position.x - transform.position.x;
		 if (pmBlocked != true) {
		   // The 3-unit dead zone stops the direction from flipping back and forth while PORK is
		   // close; for example, a distance of -2 leaves RunDirect unchanged.
		   if ( ( TargetDistance < -3 ) && (RunDirect == 1)) { RunDirect = -1;
		    pmCorpse.transform.eulerAngles = new Vector2(0, 0);}
		   if ( ( TargetDistance > 3 ) && (RunDirect == -1)) { RunDirect = 1;
			pmCorpse.transform.eulerAngles = new Vector2(0, 180); }
		} else
		{ 
		   if (TargetDistance < -8) pmBlocked = false;
		   if (TargetDistance > 8) pmBlocked = false;
		}
	}
	
	public void EasyGoing() 
	{
	
	 RunSpeed = 0;
     egOn = true; egCounter = 0;
	 piorkomanAnim.SetBool("victory",true);
	 if (main.soundeffects == true) pmAudio.Play();
		
	}
	
	public void Blocked() 
	{
	    pmBlocked = true;
		TestDir();
	    if (RunDirect == 1) { RunDirect = -1; pmCorpse.transform.eulerAngles = new Vector2(0,0); } else { RunDirect = 1; pmCorpse.transform.eulerAngles = new Vector2(0,180); }
		piorkomanAnim.SetBool("victory",false);
	}

}
