/*
 * Shifts the LEVEL object to the right while PORK pushes against this collider and main.mainSpeed
 * is zero. It also detaches RIDER when RIDER leaves the trigger.
 */
using UnityEngine;

[System.Serializable]
public class smigloPorkBlockerScript : MonoBehaviour {

  public float PorkX;

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	}
	
	
	public void OnCollisionEnter2D(Collision2D objct2) 
	{
	 if (objct2.gameObject.transform.name == "PORK"  ) { 
	 // PorkX records PORK's x at first contact and is the reference point for the stay checks
	 // below.
	 if (main.mainSpeed == 0) PorkX = objct2.gameObject.transform.position.x;
	 }
	}
	
	public void OnCollisionStay2D(Collision2D objct) 
		 {
		  if (objct.gameObject.transform.name == "PORK"  ) { 
		   if (main.mainSpeed == 0) {		   
	 	   // While PORK is less than one unit to the right of PorkX, LEVEL moves right at 2.5
	 	   // units per second; for example, with PorkX at 5 and PORK at 5.4.
	 	   if (PorkX > (objct.gameObject.transform.position.x - 1)) {
		   GameObject.Find("LEVEL").transform.Translate(Vector2.right * Time.deltaTime * 2.5F);
		   }  else  
		   if (PorkX >= objct.gameObject.transform.position.x) GameObject.Find("LEVEL").transform.Translate(Vector2.right * Time.deltaTime * 4.0F);  
		   }
		   }
		 }
		 
		 
		public void OnTriggerStay2D(Collider2D obj)
	{
	 if (obj.transform.name == "RIDER") {	 

		}

	 }
	 
public void OnTriggerExit2D(Collider2D obj) 
	  {
            if (obj.transform.name == "RIDER") 
		{
			{      
		    // The exiting RIDER is reparented under LEVEL; if its rider component is not OnGround,
		    // main.OnSit is cleared and riderXoque is set.
		    obj.transform.parent = GameObject.Find("LEVEL").transform;			
		    if ( obj.transform.GetComponent<rider>().OnGround == false) 
		     {
		      main.OnSit = false;
	          obj.transform.GetComponent<rider>().riderXoque = true;
			 }
			}
           }
	  }
}
