/*
 * Once the pig touches this trigger, slides KomarMovie right at the game speed plus 5 units per
 * second. It destroys KomarMovie and this object after KomarMovie has moved more than 50 local
 * units from its start.
 */
using UnityEngine;

public class komarMovie : MonoBehaviour {
  public GameObject KomarMovie;
  bool MovieOn;
  int KomarMovieStart;
  // Use this for initialization
  void Start () {
    KomarMovieStart = (int)KomarMovie.transform.localPosition.x;
  }
  
  // Update is called once per frame
  void Update () {
    if(MovieOn){
      float check = KomarMovie.transform.localPosition.x-KomarMovieStart;
      KomarMovie.transform.Translate(Vector2.right*Time.deltaTime*(main.mainSpeed+5));
      if(check>50){
	Destroy (KomarMovie.gameObject);
	Destroy (this.gameObject);
      }
    }
  }
  void OnTriggerEnter2D(Collider2D obj){
    if(obj.transform.name=="PORK")
      MovieOn = true;
  }
}
