/*
 * Triggers for the rooster encounter. A background-only trigger raises a background and then
 * removes itself. Otherwise, when PORK enters, it sends the boss in or out, changes the music, and
 * pans the camera horizontally to a spot based on the camera's x at Start. The trigger destroys
 * itself when the pan ends.
 */
using System;
using UnityEngine;

[Serializable]
public class kogutTriggerScript : MonoBehaviour
{
	public bool onlyBg;
	public GameObject SleepyKogut;
	bool bgInProcess;
	bool CamInProcess;
	bool CamDir;
	public float CamPosition;

	public GameObject BackgroundtoMove;
	public float BackgroundtoPoint;
	public bool trigOut;

	public void Start()
	{
		CamPosition = GameObject.Find("Main Camera").transform.position.x;
	}
	
	public void Update()
	{
		if( bgInProcess == true)
		{
			MoveBackground();
		}
		
		if( CamInProcess == true)
		{
			MoveCamX();
		}
	}
	
	
	
	public void OnTriggerEnter2D( Collider2D obj)
	{
		
		// With onlyBg set, any collider starts the background move, not just PORK.
		if(onlyBg == true)
		{
			bgInProcess = true;
		}else{
			if( obj.transform.name == "PORK" )
			{
				
				if( trigOut == true)
				{
					SleepyKogut.GetComponent<kogutCorpseScript>().Out();
					sound.ChangeSound("slow");
				}else{
					SleepyKogut.GetComponent<kogutCorpseScript>().In();
					sound.ChangeSound("fast");
					bgInProcess = true;
				}
				
				CamPosDetect();
			}
		}
	}
	
	
	public void  MoveBackground ()
	{
		// The background rises 0.02 local units per frame until it reaches BackgroundtoPoint.
		if(BackgroundtoMove.transform.localPosition.y < BackgroundtoPoint)
		{
			var tmpPos = BackgroundtoMove.transform.localPosition;
			tmpPos.y = BackgroundtoMove.transform.localPosition.y + 0.02f;
			BackgroundtoMove.transform.localPosition = tmpPos;
		
		}else{
			if( onlyBg == true)
				{
					Destroy(gameObject);
				}
		
		}
	}
	
	
	public void CamPosDetect()
	{
		// The pan direction depends on where the camera is now. For example, with CamPosition 10,
		// a camera at 5 is below 6 and pans right to 10, while a camera at 8 pans left to 3.
		if(main.CameraView.transform.position.x < CamPosition - 4)
		{
			CamDir = true;
		}else{
			CamDir = false;
		}
		
		CamInProcess = true;
	}
	
	
	public void  MoveCamX ()
	{
	if(CamDir == true)
		{
			if( main.CameraView.transform.position.x >= CamPosition )
			{
					var tmpPos = main.CameraView.transform.position;
					tmpPos.x = CamPosition;
					main.CameraView.transform.position = tmpPos;
					
					// Destroying the trigger here also stops any background move that has not
					// finished.
					Destroy(gameObject);
			}else{
				main.CameraView.transform.Translate(Vector2.right * Time.deltaTime*2);
			}
		}else{
			if( main.CameraView.transform.position.x <= CamPosition-7 )
			{
				var tmpPos2 = main.CameraView.transform.position;
				tmpPos2.x = CamPosition-7;
				main.CameraView.transform.position = tmpPos2;
				
				Destroy(gameObject);
			}else{
				main.CameraView.transform.Translate(Vector2.right * Time.deltaTime*-3);
			}
		}
	}
}
