/*
 * Sets the dust sound's volume by its distance to the pig when it is created. At 4 units the
 * volume is (10-4)*0.01 = 0.06; from 10 units on, or with effects off, the sound is muted.
 */
using UnityEngine;

public class kurzScript : MonoBehaviour {
  

  // Use this for initialization
  void Awake () {
    if(main.soundeffects){
      float mathD = Mathf.Abs(main.Pork.transform.position.x-this.transform.position.x);
      if(mathD<10){
	this.transform.GetComponent<AudioSource>().volume=(10-mathD)*0.01f;
      }else{
	this.transform.GetComponent<AudioSource>().mute=true;
      }
    }else{
      this.transform.GetComponent<AudioSource>().mute=true;
    }
  }
  
  // Update is called once per frame
  void Update () {
    
  }
  public void KurzOut(){
    Destroy(gameObject);
  }
}
