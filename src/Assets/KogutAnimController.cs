/*
 * Spawns a KukurykuWave at Dziub, rotated from the direction between Dziub and either the rider or
 * the pork. Update does nothing, so a wave appears only when Kukuryku is called.
 */
using UnityEngine;

[System.Serializable]
public class KogutAnimController : MonoBehaviour {
	
	public bool KukurykuTime;
	
	public GameObject Dziub;
	public Transform KukurykuWave;
	public Vector3 targetDirVector;

	void Start () {
	
	}

	void Update () {
		
	}
	
	public void Kukuryku () {
		// Random.Range with int bounds 0 and 2 returns 0 or 1, so each target is picked with even
		// odds.
		var randomnum = Mathf.Floor(Random.Range(0, 2));
		
		if(randomnum == 1){
			// The vector points from the target (the rider raised by 0.5, or the pork lowered by
			// 0.5) toward Dziub, with z flattened to 0.
			targetDirVector = (new Vector3(Dziub.transform.position.x, Dziub.transform.position.y, 0) - new Vector3(main.Rider.transform.position.x, main.Rider.transform.position.y+.5f, 0)).normalized;
		}else{
			targetDirVector = (new Vector3(Dziub.transform.position.x, Dziub.transform.position.y, 0) - new Vector3(main.Pork.transform.position.x, main.Pork.transform.position.y-.5f, 0)).normalized;
		}
		
		var rotation = Quaternion.LookRotation(targetDirVector);
		rotation.y = 0;
		
		if(rotation.z < 90*3.1415926f/180){
			Instantiate(KukurykuWave, new Vector3(Dziub.transform.position.x, Dziub.transform.position.y, 0), rotation);
		}
	}
}
