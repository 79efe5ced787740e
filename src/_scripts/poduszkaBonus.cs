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
			GameObject aa = GameObject.Find("oblok-kurzu(Clone)");
	    aa.transform.name = "kurz-poduszka";
	    aa.transform.parent = GameObject.Find("LEVEL").transform;
	    Destroy(gameObject);
		}
	}
}
