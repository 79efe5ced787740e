/*
 * Sets main.NoAction on start and walks the object right at WalkSpeed until it leaves the walkarea
 * trigger. It then fires the fall animation and moves the object down at four times WalkSpeed.
 */
using UnityEngine;

[System.Serializable]
public class startAnimScript : MonoBehaviour {

public int WalkSpeed = 1;
public bool WalkGo = true;
public bool Fall = false;
	// Use this for initialization
	public void Start () {
	 main.NoAction = true;
	}
	
	// Update is called once per frame
	public void Update () {
	 if (WalkGo == true) {GoForward();} else { FallDown(); }
	}
	
	public void GoForward() {
		 transform.Translate(Vector2.right * Time.deltaTime * WalkSpeed);
		} 
		
    public void FallDown() {
		 transform.Translate(-Vector2.up * Time.deltaTime * WalkSpeed * 4);
		} 
		
	public void OnTriggerExit2D(Collider2D obj) {
	if (obj.gameObject.transform.name == "walkarea") { 
	    ((Animator)GetComponent(typeof(Animator))).SetTrigger("fall");
		WalkGo = false;
		}
	}
	

}
