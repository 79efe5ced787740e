/*
 * Walks the ending rider to the right at Speed units per second once StartWalk is called. Named
 * trigger objects it meets start the banjo music or end the walk. Each trigger is destroyed after
 * it fires, so it acts only once.
 */
using System;
using UnityEngine;

[Serializable]
public class finalRiderWalk : MonoBehaviour
{
	
	public float Speed;
	bool walk;
	public Animator RiderAnim;
	public GameObject FinalController;
	
	public finalRiderWalk()
	{
		Speed = 0.2f;
	}
	
	public void  Awake ()
	{
		RiderAnim = transform.GetComponent<Animator>();
		FinalController = GameObject.Find("sleeper-in-bed");
	}
	
	public void  Update ()
	{
		if( walk == true)
		{
			transform.Translate(Vector2.right * Time.deltaTime * Speed);
		}
	}
	
	
	public void StartWalk()
	{
		walk = true;
	}
	
	public void OnTriggerEnter2D( Collider2D obj)
	{
		if( obj.gameObject.transform.name == "getMugTrig")
		{
			RiderAnim.SetTrigger("getMug");
			Destroy(obj.gameObject);
			FinalController.GetComponent<bedtoTitles_script>().BanjoGo();
		}
		
		if( obj.gameObject.transform.name == "Riderstop")
		{
			// RiderStop sets the controller's animStat to 1, which starts the camera pan.
			FinalController.GetComponent<bedtoTitles_script>().RiderStop();
			RiderAnim.SetTrigger("stop");
			walk = false;
			Destroy(obj.gameObject);
		}
	}
}
