/*
 * While PORK stays in contact, marks main.grounded, stores PORK's position as main.StartPos, and
 * calls main.CamTest every 101 contact steps.
 */
using UnityEngine;

[System.Serializable]
public class windaScript : MonoBehaviour {

private int countin = 0;
	
public void OnCollisionStay2D(Collision2D obj) 
{
	if (obj.transform.name == "PORK") 
	 {  
	  countin++; main.grounded = true; 
	  main.StartPos = obj.transform.position;
	   if (countin > 100) {
		main.CamTest();
		countin = 0;
		}
	 }
}}
