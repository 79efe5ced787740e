/*
 * Fades the old background out as the pig crosses this trigger. Once the pig is past halfway, it
 * swaps the sprite on each object that is both tagged and named nubes, and it does this a single
 * time.
 */
using UnityEngine;

public class changeBG : MonoBehaviour {
  public GameObject PastBg;
  public GameObject PassBgElement;
  public GameObject NextBg;
  public float FullPast;
  public Sprite NubesImg;
  public bool NubesChange = true;
  // Use this for initialization
  void Awake(){
  }
  void OnTriggerStay2D(Collider2D obj){
    if(obj.gameObject.name=="PORK"){
      // Progress is the pig's distance past this object as a share of FullPast; with FullPast 10
      // and the pig 3 units ahead, alpha becomes 0.7.
      float progres = (obj.transform.position.x-this.transform.position.x)/FullPast;
      Color pastColor = PastBg.GetComponent<Renderer>().material.color;
      pastColor.a = 1-progres;
      PastBg.GetComponent<Renderer>().material.color = pastColor;

      Color elementColor = PassBgElement.GetComponent<Renderer>().material.color;
      elementColor.a = 1-progres;
      PassBgElement.GetComponent<Renderer>().material.color = elementColor;

      if(progres>0.5f && NubesChange){
	NubesChange = false;
	GameObject[] FindN = GameObject.FindGameObjectsWithTag("nubes");
	for(int i = 0; i<FindN.Length; i++)
	  if(FindN[i].name=="nubes")
	    FindN[i].GetComponent<SpriteRenderer>().sprite=NubesImg;
      }
    }
  }
  // Update is called once per frame
  void Update () {
  }
}
