/*
 * Start and Update do nothing; a Shock call simply destroys this object.
 */
using UnityEngine;

public class ElectricChildEmpty : MonoBehaviour {
	
	public virtual void Start () {
	
	}
	
	public virtual void Update () {
	
	}
	
	public virtual void Shock () {
		Destroy(gameObject);
	}

}
