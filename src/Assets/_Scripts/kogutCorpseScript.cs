/*
 * Runs the rooster boss, which is parented to ScreenCenter. Go or In makes it glide into place.
 * Once it arrives, it turns on onShow and sets several main flags. While shown and not paused by
 * the dead message or the menu, it follows the player's speed. It also alternates between fly
 * attacks and crow attacks every 120 frames, or drops water every 30 frames while the pork is
 * under it. Out sends it up and left to the highPoint object's position.
 */
using System;
using UnityEngine;

[Serializable]
public class kogutCorpseScript : MonoBehaviour
{
	
	public GameObject Corpse;
	public Animator CorpseAnim;
	public GameObject ScreenCenter;
	public bool onShow = false;
	public Vector2 ToGoPosition;
	public Vector2 ScreenSize;
	bool arrive;
	bool goOut;
	public Vector2 highPlace;
	public Transform wodaObj;
	bool deszczT;
	public Transform muchaCorpse;
	public bool muchaAction;
	public int muchaC;
	int timeC ;
	public int atackCount;
	
	public kogutCorpseScript()
	{
		muchaAction = true;
	}
	
	public void Start()
	{
		// orthographicSize is half the view height, so ScreenSize holds half the width and half
		// the height in world units.
		var cameraHeight = Camera.main.orthographicSize;
		var cameraWidth = cameraHeight * Camera.main.aspect;
		
		ScreenSize = new Vector2(cameraWidth, cameraHeight);
	}
	
	public virtual void Awake()
	{
		CorpseAnim = Corpse.transform.GetComponent<Animator>();
		transform.parent = ScreenCenter.transform;
		
		
		var corpseHover = GameObject.Find("highPoint");
		highPlace = new Vector2(corpseHover.transform.position.x, corpseHover.transform.position.y);
	}
	
	public void Update()
	{
		if(arrive)
		{
			Arriving();
		}
		
		if(onShow)
		{
			if( main.DeadMessage == false && main.menuOpen == false )
			{
				
			// timeC counts only frames that are not paused, so the 120- and 30-frame rhythms stop
			// while the dead message or the menu is up.
			timeC = timeC+ 1;
			CloserFunc();
			
				if(deszczT == false)
				{
					if( timeC % 120 == 0 )
					{
						Atack();
					}
				}
				
				if(deszczT == true)
				{
				if( timeC % 30 == 0 )
					{
						WodaDown();
						GetComponent<AudioSource>().Play();
					}
				}
			}
		}
		
		if(goOut == true)
		{
			goAway();
		}
	}
	
	
	public void CloserFunc()
	{
		float centerSpeed;
		
		// centerSpeed is 1 - 1/mainSpeed. For example, mainSpeed 4 gives a rightward drift of 0.75
		// units per second, and anything below 1 gives 1.
		if(main.mainSpeed < 1)
		{
			centerSpeed = 1;
		}else{
			centerSpeed = 1 - (1 /main.mainSpeed);
		}
		if(main.finalSpeed < 6 && deszczT == false)
		{		
			transform.Translate(Vector2.right * Time.deltaTime * centerSpeed);
		}
		
		// Above finalSpeed 6, the boss moves left at 0.1 × finalSpeed (10 gives 1 unit per second)
		// and is clamped at ToGoPosition.x. At exactly 6, neither branch moves it.
		if(main.finalSpeed > 6)
		{
			if(transform.localPosition.x <= ToGoPosition.x)
			{
				var tmpPos = transform.localPosition;
				tmpPos.x = ToGoPosition.x;
				transform.localPosition = tmpPos;
						
			}else{
				transform.Translate(Vector2.right * Time.deltaTime * (-0.1f * main.finalSpeed));
			}
		}
	}
	
	
		
		
	
	
	//ATAKI
	public void  Atack ()
	{
		// atackCount rises on each attacking call. On the call after it reaches 11, the mode flips
		// and the count resets, and that call does not attack. So each mode runs 11 attacks in a
		// row.
		if( atackCount> 10 ){
			if( muchaAction == true ){
				muchaAction = false;
			}else{
				muchaAction = true;
			}
			atackCount= 0;
		}else{
			atackCount= atackCount+1;
			
			if( muchaAction == true){
				var Rand = Mathf.Floor(UnityEngine.Random.Range(0,3));
				
				MuchaAtack();
			}else{
				KukurykuAtack();
			}
		}
	}
		
	public void KukurykuAtack()
	{
		Corpse.transform.GetComponent<Animator>().SetTrigger("kukriquuu");
	}		
	
	//ATAKI

	public void Go()
	{
		// The target is one unit right and one unit down from the current local position. In
		// reuses the last target set here.
		ToGoPosition = new Vector2(transform.localPosition.x+1, transform.localPosition.y-1);
		arrive = true;
	}
	
	
	public void Arriving()
	{
		int arrivedAxes = 0;
		
		// Each axis moves at 1 unit per second until it passes its target. The arrival effects run
		// only in the frame when both axes are done.
		if(transform.localPosition.y <= ToGoPosition.y)
		{
			arrivedAxes++;
		}else{
			transform.Translate(Vector2.up * Time.deltaTime * -1);
		}
		
		if(transform.localPosition.x >= ToGoPosition.x)
		{
			arrivedAxes++;
			
		}else{
			transform.Translate(Vector2.right * Time.deltaTime * 1);
		}
		
		if( arrivedAxes == 2)
		{
			arrive = false;
			main.realSpeed = 2;
			main.NoAction = false;
			main.a_change = true;
			onShow = true;
		}
	}
	
	
	
	
	
	public void Out()
	{
		onShow = false;
		goOut = true;
	}
	
	public void In()
	{
		arrive = true;
	}
	
	public void goAway()
	{
		int arrivedAxes = 0;
		
		// goAway compares world positions with highPlace, while Arriving uses local positions. It
		// moves up and left at 2 units per second.
		if(transform.position.y >= highPlace.y	)
		{
			arrivedAxes++;
		}else{
			transform.Translate(Vector2.up * Time.deltaTime * 2);
		}
		
		if( transform.position.x <= highPlace.x )
		{
			arrivedAxes++;
		}else{
			transform.Translate(Vector2.right * Time.deltaTime * -2);
		}
		
		if(arrivedAxes == 2)
		{
			goOut = false;	
		}
	}
	
	public void MuchaAtack()
	{	
		// Random.Range with int arguments returns 0, 1 or 2, which picks the fly's lane in
		// LauchOnPos.
		var tmpRand = Mathf.Floor(UnityEngine.Random.Range(0,3));
		
		GameObject tmpNewClock = null;
		tmpNewClock = ((Transform)Instantiate(muchaCorpse, new Vector3(transform.position.x,transform.position.y-1,0.0f),Quaternion.identity)).gameObject;
		
		tmpNewClock.transform.name = "muchaClock";
	
		
		tmpNewClock.GetComponent<muchaScript>().LauchOnPos(tmpRand);
	}
	
	
	public void  WodaDown ()
	{
		Instantiate(wodaObj, new Vector3(transform.position.x,transform.position.y,0.0f), Quaternion.identity);
	}
	
	
	public void OnTriggerStay2D( Collider2D obj )
	{
		if(obj.gameObject.transform.name == "RIDER" || obj.gameObject.transform.name == "PORK")
		{
			// deszczT is true only while the pork's x is strictly within one unit of the boss's x.
			// Being true switches the boss from attacking to dropping water.
			if( main.Pork.transform.position.x < transform.position.x+1 && main.Pork.transform.position.x> transform.position.x-1 ){
				deszczT = true;
			}else{
				deszczT = false;
			}
		}
	}
}
