/*
 * Makes a climbable zone for the PORK object. While PORK is inside, its gravity is zeroed, its
 * rigidbody is made kinematic and it is pushed up at one unit per second with vertical mode on. On
 * exit, physics comes back with gravity 0.5 and vertical mode goes off, then main.grounded is set
 * and main.CamTest is called.
 */
using UnityEngine;

[System.Serializable]
public class schodyScript : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
	
	public void OnTriggerStay2D(Collider2D obj) 
	{
	if (obj.gameObject.name == "PORK") {
	  obj.gameObject.transform.Translate(Vector2.up * Time.deltaTime * 1);
	  obj.gameObject.GetComponent<Rigidbody2D>().gravityScale = 0;
	  obj.gameObject.GetComponent<player>().verticalon();
	}
	}
	
	public void OnTriggerEnter2D(Collider2D obj) 
	{
	  if (obj.gameObject.name == "PORK") {
	  obj.gameObject.GetComponent<Rigidbody2D>().gravityScale = 0;
	  obj.gameObject.GetComponent<Rigidbody2D>().isKinematic = true;
	  // Enter also applies one upward step, so the climb starts in the same frame.
	  obj.gameObject.transform.Translate(Vector2.up * Time.deltaTime * 1);
	  obj.gameObject.GetComponent<player>().verticalon();
	}
	}
	public void OnTriggerExit2D(Collider2D obj) 
	{
	  if (obj.gameObject.name == "PORK") {
	   obj.gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
	   obj.gameObject.GetComponent<Rigidbody2D>().gravityScale = 0.5f;
	   obj.gameObject.GetComponent<player>().verticaloff();
	   main.grounded = true;
       main.CamTest();
	}
	}
}
