/*
 * Falls at 6 units per second along its local down axis and is removed on touching "ground" or
 * dropping below y -5. The first time it touches RIDER it calls main.AddDemage(1), and OneHit
 * stops any repeat.
 */
using UnityEngine;

[System.Serializable]
public class DeszczScript : MonoBehaviour {

public bool OneHit;

	public DeszczScript () {
		OneHit=true;
	}

	void Start () {
	
	}
	
	void Update () {
		transform.Translate(Vector2.up * Time.deltaTime * (-6));
		if(transform.position.y < -5){
			Destroy(gameObject);
		}
	}
	
	void OnTriggerEnter2D(Collider2D obj) {
		if(obj.gameObject.transform.tag == "ground"){
			Destroy(gameObject);
		}
		
		if(OneHit && obj.gameObject.transform.name == "RIDER"){
			OneHit=false;
			main.AddDemage(1);
		}
	}
	
}
