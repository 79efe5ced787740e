/*
 * A child trigger: a "dogBlockers" tag makes the angryDogMainScript three parents up call
 * ChangeWay, and PORK takes one damage.
 */
using UnityEngine;

public class angryDogHscript : MonoBehaviour {
	public GameObject angryDogControler;

	public virtual void Start () {	
			angryDogControler = transform.parent.parent.parent.gameObject;
	}

	
	public virtual void OnTriggerEnter2D (Collider2D block) {
		if (block.transform.tag == "dogBlockers")
		angryDogControler.GetComponent<angryDogMainScript>().ChangeWay();
		
		if (block.transform.name == "PORK")
		main.AddDemage(1);
	}
}
