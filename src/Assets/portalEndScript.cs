/*
 * When PORK enters, halts main's movement, records the pork's y and plays the end sound. A frame
 * counter then spawns PortalCircle copies, removes the pork and shows EndSprite at 50, and opens
 * the end-of-level menu at 200.
 */
using UnityEngine;

[System.Serializable]
public class portalEndScript : MonoBehaviour {

	public Sprite EndSprite;
	public GameObject RidertoDestroy;
	public Transform PortalCircle;
	public GameObject PortalCircleObj;
	public float PorkPosition;
	
	private int Counter;
	
	void Start () {
	}
	
	void Update () {
		if(Counter>0){
			Counter++;
		}
		// Circles spawn at frames 2, 10, 20, 34 and 52, each at this portal's x and the stored
		// pork y. The last one appears after the pork is gone.
		if(Counter==2 || Counter==10 || Counter==20 || Counter==34 || Counter==52){
			AddPortal();
		}
		if(Counter==50){
			Destroy(RidertoDestroy);
			this.GetComponent<SpriteRenderer>().sprite =  EndSprite;
		}
		if(Counter==200){
			Counter=0;
			main.menuOpen = true;
			main.EndLevelMessage =true;
		}
	}
	
	void OnTriggerEnter2D(Collider2D obj) {
		if(obj.gameObject.transform.name == "PORK"){
			main.NoAction = true;
			main.a_change = false;
			main.realSpeed = 0;
			main.mainSpeed = 0;
			RidertoDestroy = obj.gameObject;
			PorkPosition = obj.gameObject.transform.position.y;

			Counter = 1;
			sound.EndSound();
		}
	}
	
	public void AddPortal () {
		Instantiate (PortalCircle, new Vector3 (transform.position.x, PorkPosition, 0),Quaternion.identity);
	}
	
}
