/*
 * While Falling is true, this counts frames. On the 80th it returns to the checkpoint, clears the
 * counter and the flag, and adds 3 damage.
 */
using System;
using UnityEngine;

[Serializable]
public class fondoScript : MonoBehaviour
{
	int FallCounter;
	bool Falling;
	
	public virtual void Start()
	{}
	

	public void  Update ()
	{
		if( Falling == true)
		{
			DelayAction();
		}
	}
	
	public void DelayAction()
	{
		FallCounter = FallCounter+1;
		
		if( FallCounter == 80)
		{
			main.BackToCheckPoint();
			
			Falling = false;
			FallCounter = 0;
			
			main.AddDemage(3);
		}
	}
}
