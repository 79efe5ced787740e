/*
 * Swings hak up and down endlessly between two local heights given by Range. It turns both kolo
 * objects a degree per frame in the travel direction and periodically hides hak children above
 * this object.
 */
using UnityEngine;

[System.Serializable]
public class dzwigScript : MonoBehaviour {

	public GameObject kolo1;
	public GameObject kolo2;
	public GameObject hak;
	private int Dir = -1;
	private int countin;
	public int Speed;
	public Vector2 Range;
	
	void Start () {
	}

	void Update () {
		hak.transform.Translate(Vector2.up * Time.deltaTime * Dir*Speed*0.1f);
		float newRot = kolo1.transform.rotation.eulerAngles.z + Dir;
		Quaternion rot = kolo1.transform.rotation; 
		Vector3 rotEuler = rot.eulerAngles;
		rotEuler.z = newRot;
		rot.eulerAngles = rotEuler;
		kolo1.transform.rotation = rot;
		
		float newRot2 = kolo2.transform.rotation.eulerAngles.z + Dir;
		Quaternion rot2 = kolo2.transform.rotation; 
		Vector3 rot2Euler = rot2.eulerAngles;
		rot2Euler.z = newRot2;
		rot2.eulerAngles = rot2Euler;
		kolo2.transform.rotation = rot2;
		countin++;
		// Limits and visibility are checked every 100/Speed frames, so Speed must be 1 to 100.
		// Between checks, the hook can pass a limit by that many frames of travel.
		if(countin%(100/Speed)==0){TriggerLinka();RangeTest();}
	}
	
	public void TriggerLinka () {
		foreach(Transform child in hak.transform){
			if(child.transform.position.y>transform.position.y){
				child.gameObject.GetComponent<Renderer> ().enabled = false;
			}else{
			child.gameObject.GetComponent<Renderer> ().enabled = true;
			};
		
		}
	}
	
	public void RangeTest () {
		// The limits are negated, so Range (1, 4) keeps hak between local y -1 and -4.
		if(hak.transform.localPosition.y < Range.y*-1)Dir = 1;
		if(hak.transform.localPosition.y > Range.x*-1)Dir = -1;
	}
}
