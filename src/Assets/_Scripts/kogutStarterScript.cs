/*
 * Starts the rooster encounter. Depending on the FinalShorter preference, it either plays the Gogo
 * animation or blasts the wall right away. Both paths set the music to fast.
 */
using System;
using UnityEngine;

[Serializable]
public class kogutStarterScript : MonoBehaviour
{
	public GameObject muroAfter;
	public GameObject muroBefore;
	public GameObject kurzContainer;
	
	
	public Animator ThisAnim;
	public GameObject OpenTriger;
	
	public void Start()
	{
		kurzContainer = GameObject.Find("kurzContainer");
		ThisAnim = transform.GetComponent<Animator>();
		
	}
	
	public void Update()
	{
	}
	
	
	public void ToBlast()
	{
		
		
		// GetComponentsInChildren also returns muroBefore's own transform. Each brick-wall_bg
		// child gets a dust effect at its position before the two wall objects are swapped.
		Component[] tmpRCs = muroBefore.GetComponentsInChildren(typeof(Transform));
			
		foreach( var tmpRC in tmpRCs)
		{
			if(tmpRC.transform.name == "brick-wall_bg")
			{
				kurzContainer.GetComponent<kurzController>().PutKurz(new Vector3(tmpRC.transform.position.x, tmpRC.transform.position.y, 0.0f) );
			}
			
			OpenTriger.GetComponent<KogutWakeUpScript>().PassToAction();
		}
		
		
		muroBefore.active = false;
		muroAfter.active = true;
	}
	
	public void startAnimation()
	{
		// GetInt returns 0 when the key is missing, so by default the full animation plays.
		if(PlayerPrefs.GetInt("FinalShorter")== 0){
			ThisAnim.SetTrigger("Gogo");	
		}else{
			ToBlast();
		}
		
		sound.ChangeSound("fast");
	}
}
