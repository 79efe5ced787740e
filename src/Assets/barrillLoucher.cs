/*
 * Every lauchDelay frames it spawns barrillChild here, reparents the copy under this object and
 * renames it, so the next Find picks the newest clone. lauchDelay must be nonzero: 300 spawns at
 * frames 300, 600 and so on.
 */
using UnityEngine;

[System.Serializable]
public class barrillLoucher : MonoBehaviour {
	
	public int lauchDelay;
	private int timeCount;
	private bool Acitve;
	public Transform barrillChild;
	
	public barrillLoucher () {
		lauchDelay = 300;
		Acitve = true;
	}
	
	void Start () {
	}

	void Update () {
		timeCount++;
		if(timeCount % lauchDelay == 0){
			Instantiate(barrillChild, transform.position, Quaternion.identity);
			GameObject NewLogObject = GameObject.Find("beczka(Clone)");
			NewLogObject.transform.parent = transform;
			NewLogObject.transform.name = "beczka";
		}
	}
}
