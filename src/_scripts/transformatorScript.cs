/*
 * Every 150 frames, if fewer than ImpulseNum impulses are active, a coin toss decides whether to
 * spawn one at StartPoint, parent it here and send it toward EndPoint's local position. ImpulseOut
 * lowers the active count.
 */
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
	  // The int overload of Random.Range excludes its maximum, so coin is 0 or 1, which gives an
	  // even chance.
	  float coin = Mathf.Floor(Random.Range(0 , 2));
	  if (coin == 1) ImpulseAdd();
	 }}
    }
    public void ImpulseOut() {
	 ImpulsActive--;
	 }
	
	public void ImpulseAdd() {
	 Instantiate(Impulse, StartPoint.transform.position, Quaternion.identity);  
	 GameObject impulse = GameObject.Find("electric-impulse(Clone)");
	 impulse.transform.parent = transform;
	 impulse.transform.name = "impulse";
	 impulse.transform.GetComponent<ElectricImpulseScript>().AddVader(EndPoint.transform.localPosition);
	 ImpulsActive++;
	
	} 
}
