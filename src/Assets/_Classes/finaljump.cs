/*
 * When an object named PORK enters the trigger, this calls rider.toTopPork, sets main.NoAction and
 * sets main.mainSpeed to 8.
 */
using System;
using UnityEngine;

[Serializable]
public class finaljump : MonoBehaviour
{
	
	
	
	public void  Start ()
	{
		
	}
	
	
	public void  Update ()
	{
		
	}
	
	
	public void OnTriggerEnter2D( Collider2D obj )
	{
		if(obj.transform.name == "PORK"){
			main.Rider.GetComponent<rider>().toTopPork();
			main.NoAction = true;
			main.mainSpeed = 8;
		}
	}
}
