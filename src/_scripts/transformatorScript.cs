using UnityEngine;

[System.Serializable]
public class transformatorScript : MonoBehaviour {

public int ImpulseNum = 0;
public GameObject StartPoint;
public GameObject EndPoint;
public Transform Impulse;    
private int timeCount; 
private int ImpulsActive = 0;


public void Update() {
     timeCount++;	
     if (timeCount % 150 == 0)  {
	 if (ImpulseNum > ImpulsActive) {
	  float cik = Mathf.Floor(Random.Range(0 , 2));
	  if (cik == 1) ImpulseAdd();
	 }}
    }
    public void ImpulseOut() {
	 ImpulsActive--;
	 }
	
	public void ImpulseAdd() {
	 Instantiate(Impulse, StartPoint.transform.position, Quaternion.identity);  
	 GameObject obl = GameObject.Find("electric-impulse(Clone)");
	 obl.transform.parent = transform;
	 obl.transform.name = "impulse";
	 obl.transform.GetComponent<ElectricImpulseScript>().AddVader(EndPoint.transform.localPosition);
	 ImpulsActive++;
	
	} 
}
