/*
 * When startSleeper enters, it spawns a portal circle half a unit below itself, renames it and
 * parents it here, and mutes its audio if sound effects are off. The trigger then starts the frame
 * counter that drives the rise.
 */
using UnityEngine;

[System.Serializable]
public class portalActive : MonoBehaviour {

public Transform PortalCircle;
public GameObject PortalCircleObj;
private int Counter = 0;
	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	 // Counter stays 0 until the trigger sets it to 1 and then climbs by one each frame, so the
	 // object rises from frame 31 and is destroyed once Counter passes 100.
	 if (Counter > 0) Counter++;
	 if (Counter > 30 ) UpMove(); 
	}
	
	public void OnTriggerEnter2D( Collider2D obj  ) 
	{
	  if (obj.gameObject.transform.name == "startSleeper") { 
	   Instantiate(PortalCircle, new Vector3(transform.position.x,transform.position.y-0.5f,0), Quaternion.identity); 
		  PortalCircleObj = GameObject.Find("portal_0(Clone)");
		  PortalCircleObj.transform.name = "portal";  
		  PortalCircleObj.transform.parent = transform;
		  if (main.soundeffects == false) { PortalCircleObj.transform.GetComponent<AudioSource>().mute = true; }
	
      Counter = 1;}
	}
	
	public void UpMove() {
		 transform.Translate(Vector2.up * Time.deltaTime * 1.5f);
		 if (Counter > 100) Destroy(gameObject);
	}

}
