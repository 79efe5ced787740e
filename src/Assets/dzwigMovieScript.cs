/*
 * Moves hak once, after DzwigOn, from its starting local y until it passes EndPosition. Meanwhile
 * it turns both kolo objects a degree per frame and periodically hides hak children above this
 * object. When done it sets main.mainSpeed to 1 and main.a_change to true.
 */
using UnityEngine;

[System.Serializable]
public class dzwigMovieScript : MonoBehaviour {

	public float StartPosition;
	public float EndPosition;
	private bool inMoving;
	
	public GameObject kolo1;
	public GameObject kolo2;
	public GameObject hak;
	private int Dir = 1;
	private int countin;
	public int Speed;
	
	void Start () {
		StartPosition = hak.transform.localPosition.y;
		// Dir becomes -1 for downward travel when EndPosition lies below the start.
		if(StartPosition > EndPosition){
			Dir=-1;
		}
	}

	void Update () {
		if(inMoving){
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
			// The divisor uses integer division: Speed 5 checks every 20 frames and Speed 30 every
			// 3. Speed must be 1 to 100, since 0 or above 100 makes a zero divisor.
			if(countin%(100/Speed)==0){TriggerLinka();}
			if(Dir == -1 && hak.transform.localPosition.y < EndPosition){inMoving=false;main.mainSpeed=1;main.a_change=true;}
			if(Dir == 1 && hak.transform.localPosition.y > EndPosition){inMoving=false;main.mainSpeed=1;main.a_change=true;}
		}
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
	public void DzwigOn () {
		inMoving = true;
	}
}
