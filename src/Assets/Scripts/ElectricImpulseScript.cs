/*
 * Moves the object back and forth along local x between StartPosition and BackPosition once
 * AddVader supplies the turn point and records the parent as Vader. Touching RIDER or PORK plays
 * the blast sound and fires "shock" on both this and TwinElectron's animators. Shock then adds one
 * damage, calls ImpulseOut on the parent's transformatorScript and destroys this object.
 */
using UnityEngine;

public class ElectricImpulseScript : MonoBehaviour {
	public GameObject Vader;
	public GameObject TwinElectron;
	
	public Vector3 StartPosition;
	public Vector3 BackPosition;
	private bool Inmove;
	private int Dir;
	private int Speed;
	public AudioSource audioeBlast;

	public virtual void Awake() {audioeBlast = GetComponent<AudioSource>();}		// get component
	
	public virtual void Update () {
		if (Inmove) transform.Translate(Vector2.right*Time.deltaTime*Speed);
		
		// With Dir 1 the back point lies right of the start, so speed flips when x passes it
		// moving right, or drops below the start moving left.
		if (Dir == 1) {
		if (transform.localPosition.x > BackPosition.x && Speed > 0 ||
			transform.localPosition.x < StartPosition.x && Speed < 0) Speed*=-1;
		}
		else {
		if (transform.localPosition.x < BackPosition.x && Speed < 0 ||
			transform.localPosition.x > StartPosition.x && Speed > 0) Speed*=-1;
		}
	}
	
	public virtual void OnTriggerEnter2D (Collider2D obj) {
		
		if (obj.gameObject.transform.name == "RIDER" ||	obj.gameObject.transform.name == "PORK" ) {
			
		if (main.soundeffects) audioeBlast.Play();
		
		transform.GetComponent<Animator>().SetTrigger("shock");
		TwinElectron.transform.GetComponent<Animator>().SetTrigger("shock");
		}
		
	}
	
	public virtual void AddVader(Vector3 backposition) {
		Vader = transform.parent.gameObject;
		BackPosition = backposition;
		StartPosition = transform.localPosition;
		CountWay();
	}
	
	public virtual void CountWay () {
		if (BackPosition.x - StartPosition.x > 0) {
			Dir = 1; Speed = 2; }
		else {
			Dir = -1; Speed = -2; }
		
		Inmove = true;
	}
	
	public virtual void Shock  () {
		main.AddDemage(1);
		Vader.GetComponent<transformatorScript>().ImpulseOut();
		Destroy(gameObject);
	}
}
