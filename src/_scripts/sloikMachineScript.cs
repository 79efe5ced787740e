/*
 * Moves two hand objects up and down between StartPosition and EndPosition once PORK or RIDER
 * enters the trigger, and reverses Dir at each end. TestHand hides every child of either hand that
 * sits below this object's own y and shows the rest. StopMove halts the motion.
 */
using UnityEngine;

[System.Serializable]
public class sloikMachineScript : MonoBehaviour {

public float StartPosition;
public float EndPosition;
public float headPos = 0;
public float headStart =0;
public bool AutoMove = false;
public GameObject hand1;
public GameObject hand2;
public GameObject head;
private int Dir = 1;
private int countin = 0;
public int Speed;
	// Use this for initialization
	public void Start () {
	StartPosition = hand1.transform.localPosition.y;
	headStart     = head.transform.localPosition.y - 0.1f;
	TestHand();
	// headPos is one sixtieth of the travel; for example, a travel of 1.2 gives 0.02.
	headPos = (EndPosition - StartPosition)/60;
	}
	
	// Update is called once per frame
	public void Update () {
	if (AutoMove == true) {   
		 hand1.transform.Translate(Vector2.up * Time.deltaTime * Dir * Speed * 0.1f);
		 hand2.transform.Translate(Vector2.up * Time.deltaTime * Dir * Speed * 0.1f);
		 // 100/Speed is integer division, so a Speed of 20 reruns TestHand on every 5th moving
		 // frame, which keeps the hiding in step with the hands' position.
		 countin++; if (countin % (100/Speed) == 0) TestHand();
		 if (((Dir == 1) && (hand1.transform.localPosition.y > EndPosition) ) ||
  		     ((Dir == -1) && (hand1.transform.localPosition.y < StartPosition) )
		    ) Dir = Dir * -1;
		}
	}
	
	public void TestHand() {
	  foreach (Transform child in hand1.transform) {
	     if (child.transform.position.y < transform.position.y) { 
		    child.gameObject.GetComponent<Renderer>().enabled = false;
	     }
		 else 
		 { child.gameObject.GetComponent<Renderer>().enabled = true; }
	  }
	  foreach (Transform child in hand2.transform) {
	     if (child.transform.position.y < transform.position.y) { 
		    child.gameObject.GetComponent<Renderer>().enabled = false;
	     }
		 else 
		 { child.gameObject.GetComponent<Renderer>().enabled = true; }
	  }
	}
	
	public void OnTriggerEnter2D(Collider2D obj) 
	  {
	    // The trigger only starts motion while countin is still 0, which is before the first
	    // moving frame.
	    if (countin == 0) {
	    if ((obj.transform.name == "PORK") || (obj.transform.name == "RIDER")) { AutoMove = true; }
		}
	  }
	
	public void StopMove() { AutoMove = false; }

}
