/*
 * A crow wave that travels along its local right at 4.5 units per second. Because Translate works
 * in local space, its rotation sets the path. It is removed below y -5, and OneHit lets it deal
 * only one point of damage.
 */
using System;
using UnityEngine;

[Serializable]
public class kukuWaveScript : MonoBehaviour
{
	public Quaternion angleAtack;
	public bool OneHit;
	
	public kukuWaveScript()
	{
		OneHit = true;
	}
	
	public void  Start ()
	{
		
	}
	
	public void  Awake ()
	{
		if(main.soundeffects == false)
		{
			GetComponent<AudioSource>().mute = true;
			
		}
		
		angleAtack = Quaternion.Euler(new Vector3(0,0,transform.rotation.eulerAngles.z));
	}
	
	public void  Update ()
	{
		transform.Translate(Vector2.right * Time.deltaTime * 4.5f);
		
		if( transform.position.y < -5 )
		{
			Destroy(gameObject);
		}
	}
	
	
	public void OnTriggerEnter2D(Collider2D obj)
	{
		if(OneHit == true)
		{
			if(obj.gameObject.transform.name == "RIDER" || obj.gameObject.transform.name == "PORK")
			{
				OneHit = false;
				main.AddDemage(1);
			}
		}
	}
}
