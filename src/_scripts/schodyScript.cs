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
	  ((Rigidbody2D)obj.gameObject.GetComponent(typeof(Rigidbody2D))).gravityScale = 0;
	  ((player)obj.gameObject.GetComponent(typeof(player))).verticalon();
	}
	}
	
	public void OnTriggerEnter2D(Collider2D obj) 
	{
	  if (obj.gameObject.name == "PORK") {
	  ((Rigidbody2D)obj.gameObject.GetComponent(typeof(Rigidbody2D))).gravityScale = 0;
	  ((Rigidbody2D)obj.gameObject.GetComponent(typeof(Rigidbody2D))).isKinematic = true;
	  obj.gameObject.transform.Translate(Vector2.up * Time.deltaTime * 1);
	  ((player)obj.gameObject.GetComponent(typeof(player))).verticalon();
	}
	}
	public void OnTriggerExit2D(Collider2D obj) 
	{
	  if (obj.gameObject.name == "PORK") {
	   ((Rigidbody2D)obj.gameObject.GetComponent(typeof(Rigidbody2D))).isKinematic = false;
	   ((Rigidbody2D)obj.gameObject.GetComponent(typeof(Rigidbody2D))).gravityScale = 0.5f;
	   ((player)obj.gameObject.GetComponent(typeof(player))).verticaloff();
	   main.grounded = true;
       main.CamTest();
	}
	}
}
