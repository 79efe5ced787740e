/*
 * Links the in-bed figure to the ending controller. StandUp asks sleeper-in-bed to spawn the
 * standing figure, then removes this object.
 */
using System;
using UnityEngine;

[Serializable]
public class fromBadtoWalkScript : MonoBehaviour
{
	public GameObject FinalController;
	
	public virtual void  Awake ()
	{
		FinalController = GameObject.Find("sleeper-in-bed");
	}
	
	public void  Update ()
	{
	}
	
	
	public void StandUp()
	{
		FinalController.GetComponent<bedtoTitles_script>().RiderStand();
		Destroy(gameObject);
	}
}
