/*
 * Runs the end-titles column. It removes barraSpeed and sets main.finalSkip. After waiting about
 * 250 frames, it raises MovingColumn once at 1.5 units per second if it is below local y 0, then
 * stops it past 0.353.
 */
using System;
using UnityEngine;

[Serializable]
public class titlesAnimator : MonoBehaviour
{
	public GameObject TitleCol;
	public GameObject MovingColumn;
	public bool OnMove;
	public int timeCount;
	
	public virtual void Awake ()
	{
		OnMove = false;
		main.finalSkip = true;
		
		Destroy(GameObject.Find("barraSpeed"));
	}
	
	public void  Update ()
	{
		// The position is read before Translate, so the stop check uses the previous frame's
		// height.
		var tmpColPos = MovingColumn.transform.localPosition.y;
		
		
		var tmpObjStart = (0.353f);
		var tmpFinalObjPos = (0.0f);
		
		if(OnMove == true)
		{
			MovingColumn.transform.Translate(Vector2.up * Time.deltaTime * 1.5f);
			
			
			if( tmpColPos > tmpObjStart )
			{
				OnMove = false;
			}
		}else{
			if( timeCount > 250 ){
				// Once the column is at or above 0, timeCount keeps growing and nothing else
				// happens, so the rise happens only once.
				if( tmpColPos >= tmpFinalObjPos )
				{	
					timeCount= timeCount+1;
				}else{
					OnMove = true;
				}
			}else{
				timeCount= timeCount+1;
			}		
		}
	}
}
