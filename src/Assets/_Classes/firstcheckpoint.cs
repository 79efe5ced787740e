/*
 * Records a checkpoint when the object named startSleeper enters, then sends play back to the
 * checkpoint.
 */
using System;
using UnityEngine;

[Serializable]
public class firstcheckpoint : MonoBehaviour
{
	
	public GameObject GameController;
	public GameObject Level;
	public Transform PrefPork;
	
	
	public virtual void  Start ()
	{
		GameController = GameObject.Find("GameController");
		Level = GameObject.Find("LEVEL");
		
	}
	
	
	public void  Update ()
	{
		 
	}
	
	
	public void OnTriggerEnter2D( Collider2D obj  )
	{
		if(obj.gameObject.transform.name == "startSleeper")
		{	
			// The checkpoint combines the LEVEL object's x with this trigger's own y, and both are
			// stored before main.BackToCheckPoint runs.
			main.CheckPointPosX = Level.transform.position.x;
			main.CheckPointPosY = transform.position.y;
			
			Destroy(obj.gameObject);
			
			main.BackToCheckPoint();
		}
	}
}
