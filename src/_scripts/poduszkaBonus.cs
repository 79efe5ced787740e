/*
 * When RIDER enters, it applies a -8 damage change through main and then zeroes Demage. It spawns
 * a dust prefab, renames that clone and reparents it under LEVEL, and then destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class poduszkaBonus : MonoBehaviour {

public Transform prekurz;

	public void OnTriggerEnter2D( Collider2D obj  ) 
	{
	if (obj.gameObject.transform.name == "RIDER") {
		    main.AddDemage(-8);
			main.Demage = 0;
			Instantiate(prekurz, transform.position, Quaternion.identity);
			GameObject dust = GameObject.Find("oblok-kurzu(Clone)");
	    dust.transform.name = "kurz-poduszka";
	    dust.transform.parent = GameObject.Find("LEVEL").transform;
	    Destroy(gameObject);
		}
	}
}
