/*
 * Reports hits on this part to the controller three levels up. Touching the rider calls EasyGoing
 * and deals one point of damage, and touching anything tagged dogBlockers calls Blocked.
 */
using UnityEngine;

public class piorkomanPiorkoScript : MonoBehaviour {
  public GameObject piorkomanControler;
  int numCut;
  // Use this for initialization
  void Start () {
    this.piorkomanControler=this.transform.parent.parent.parent.gameObject;
  }
  
  // Update is called once per frame
  void Update () {
    
  }
  void OnTriggerEnter2D(Collider2D block){
    if(block.transform.name=="RIDER"){
      piorkomanControler.GetComponent<piorkomanmovingScript>().EasyGoing();
      main.AddDemage(1);
    }
    if(block.transform.tag=="dogBlockers"){
      piorkomanControler.GetComponent<piorkomanmovingScript>().Blocked();
    }
  }
}
