/*
 * Drives the ending sequence in several stages. When PORK arrives, a frame counter starts that
 * spawns portals, swaps this sprite, removes the rider and then sets main.finalScreen. From then
 * on, animStat acts as a state machine: 0 spawns the wake-up figure, then 5 waits until RiderStop
 * sets 1, which pans the camera. State 2 slides the backgrounds, 3 shows the final screen, and 4
 * is idle. finalRiderWalk and fromBadtoWalkScript call RiderStop, RiderStand and BanjoGo on this
 * component.
 */
using System;
using UnityEngine;

[Serializable]
public class bedtoTitles_script : MonoBehaviour
{
	public Sprite EndSprite;
	public GameObject RidertoDestroy;
	public Transform PortalCircle;
	public GameObject PortalCircleObj;
	public Transform FinalScreen;
	public float PorkPosition;
	int animStat;
	public GameObject Wakeup_pos;
	public GameObject Standup_pos;
	public Transform Wakeup_figure;
	public Transform StandUp_figure;
	public Vector2 CamPosition;
	public float BackgroundtoPoint;
	public GameObject MoveBg;
	public GameObject MoveBg2;

	int Counter;

	public bool finalBanjo;

	public void  Start ()
	{
	
		
	}
	
	public void  Update ()
	{
		if( main.soundMusic == true)
		{
			GetComponent<AudioSource>().mute = true;			
		}else{
			GetComponent<AudioSource>().mute = false;
		}
		
		if( finalBanjo == true)
		{
			BanjoGoGo();

		}
		
		// Counter stays 0 until the PORK trigger sets it to 1. After that it grows by one each
		// frame until the reset at 200.
		if( Counter > 0 )
		{
			Counter = Counter+1;
		}
		
		// Portals appear at frames 2, 10, 20, 34 and 52, so the last one comes after the rider has
		// been removed at frame 50.
		if(Counter == 2 || Counter == 10 || Counter == 20 || Counter == 34|| Counter == 52){
			AddPortal();
		}
		
		if(Counter == 50)
		{
			Destroy(RidertoDestroy);
			gameObject.GetComponent<SpriteRenderer>().sprite = EndSprite;
		}
		
		if(Counter == 200)
		{
			Counter = 0;
			main.finalScreen = true;
			Destroy( GameObject.Find("btnControllers"));
			Destroy( GameObject.Find("SpeedBtn"));
			
			// The camera target is fixed once: 7.5 units right of and 3.2 units below the camera's
			// position at frame 200.
			CamPosition = new Vector2(main.CameraView.transform.position.x+7.5f,(main.CameraView.transform.position.y-3.2f));
		}
		
		if( main.finalScreen == true )
		{
			CheckStat();
		}
	}
		
			
		
	public void OnTriggerEnter2D( Collider2D obj)
	{
		if(obj.gameObject.transform.name == "PORK")
		{
			main.NoAction = true;
			main.a_change = false;
			
			main.realSpeed = 0;
			main.mainSpeed = 0;
			
			RidertoDestroy = obj.gameObject;
			PorkPosition = obj.gameObject.transform.position.y;
			Counter = 1;
			
			sound.EndSound();
		}
	}
	
	public void AddPortal()
	{
		Instantiate( PortalCircle, new Vector3(transform.position.x,PorkPosition,0.0f), Quaternion.identity);				
	}
	
	
	public void CheckStat()
	{
		// changeRfigure runs only once because animStat moves to 5, which no branch handles, until
		// RiderStop sets it to 1.
		if(animStat == 0)
		{
			changeRfigure();
			animStat = 5;
		}
		
		if(animStat == 1)
		{
			MovingFinalCam();
		}
		
		if(animStat == 2)
		{
			MovingBg();
		}
		
		if(animStat == 3)
		{
			PutFinalScreen();
			animStat = 4;
		}
	}
		
	public void MovingFinalCam()
	{
		// Only the x check moves on to state 2. The downward move stops on its own when y reaches
		// the target, and is cut short if x gets there first.
		if( main.CameraView.transform.position.x >= CamPosition.x  )
		{
				animStat = 2;
		}else{
				main.CameraView.transform.Translate(Vector2.right * Time.deltaTime*2);
		}
		
		if( main.CameraView.transform.position.y <= CamPosition.y  )
		{
			
		}else{
			main.CameraView.transform.Translate(Vector2.up * Time.deltaTime*-2);
		}
	}
	
	
	
	public void MovingBg()
	{
		if(MoveBg.transform.localPosition.y < BackgroundtoPoint)
		{
			var tmpPos = MoveBg.transform.localPosition;
			tmpPos.y = MoveBg.transform.localPosition.y + 0.02f;
			MoveBg.transform.localPosition = tmpPos;
		
		}
		
		// MoveBg rises 0.02 per frame until it reaches BackgroundtoPoint. The stage ends only when
		// MoveBg2 has fallen to -5, whether or not MoveBg has arrived.
		if(MoveBg2.transform.localPosition.y > -5.0f)
		{
			var tmpPos2 = MoveBg2.transform.localPosition;
			tmpPos2.y = MoveBg2.transform.localPosition.y - 0.02f;
			MoveBg2.transform.localPosition = tmpPos2;
		}else{
			
			animStat = 3;
		}
	}
	
	public void PutFinalScreen()
	{
		Vector3 tmpCamPos = main.CameraView.transform.position;
		tmpCamPos.z = 5.0f;
		Instantiate( FinalScreen, tmpCamPos, Quaternion.identity);	
	}
	
	
	public void changeRfigure()
	{
		GetComponent<SpriteRenderer>().enabled = false;
		Instantiate(Wakeup_figure, Wakeup_pos.transform.position, Quaternion.identity);
	}
	
	
	public void RiderStand()
	{
		Instantiate(StandUp_figure, Standup_pos.transform.position, Quaternion.identity);
	}
	
	public void RiderStop()
	{
		animStat = 1;		
	}
	
	public void BanjoGoGo()
	{
		
		// Fades the volume up by 0.003 per frame. Starting from 0, it takes about 334 frames to
		// reach 1, and then the flag stops the fade.
		if( GetComponent<AudioSource>().volume < 1)
		{
			GetComponent<AudioSource>().volume = GetComponent<AudioSource>().volume + 0.003f;
			
		}else{
			finalBanjo = false;
		}
		
	}
	
	public void BanjoGo()
	{
		GetComponent<AudioSource>().Play();
		finalBanjo = true;
	}
}
