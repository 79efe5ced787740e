/*
 * Spins two objects by Smiglo_speed degrees per frame in the negative z direction, and turns every
 * direct child of the front one named smiglo_patyk by the same amount the other way. The step is
 * per frame and is not scaled by time, so the spin speed follows the frame rate.
 */
using UnityEngine;

 [System.Serializable]
public class smigloScript : MonoBehaviour {


public GameObject frontSmiglo;
public GameObject backSmiglo;
public float Smiglo_speed = 0.5f;
	// Use this for initialization
	public void Start () {
		
	}
	
	// Update is called once per frame
	public void Update () {

    float angle = frontSmiglo.transform.rotation.eulerAngles.z + (Smiglo_speed * -1);
	Quaternion animationRotation = frontSmiglo.transform.rotation;	 
    Vector3 eulerRotation = animationRotation.eulerAngles;
    eulerRotation.z = angle;
    animationRotation.eulerAngles = eulerRotation;
	frontSmiglo.transform.rotation = animationRotation;	
	
	angle = backSmiglo.transform.rotation.eulerAngles.z + (Smiglo_speed * -1);
	animationRotation = backSmiglo.transform.rotation;	 
    eulerRotation = animationRotation.eulerAngles;
    eulerRotation.z = angle;
    animationRotation.eulerAngles = eulerRotation;
	backSmiglo.transform.rotation = animationRotation;
	
	   foreach (Transform child in frontSmiglo.transform) {
	    if (child.name == "smiglo_patyk") {	 
		// Child rotation is read in world space after the parent has already turned, so adding
		// Smiglo_speed undoes that turn: with a speed of 0.5 the parent goes -0.5 and the child
		// lands back on its previous world angle.
		angle = child.transform.rotation.eulerAngles.z + Smiglo_speed ;
	    animationRotation = child.transform.rotation;	 
        eulerRotation = animationRotation.eulerAngles;
        eulerRotation.z = angle;
        animationRotation.eulerAngles = eulerRotation;
	    child.transform.rotation = animationRotation;		  
		}
	}
	
	}
}
