/*
 * When PORK or RIDER touches this body, it deals 10 damage, sets the death text and calls PutKurz
 * two units to its right.
 */
using UnityEngine;

[System.Serializable]
public class gComarBodyScript : MonoBehaviour
{
    public void OnTriggerEnter2D(Collider2D obj)
    {
        if (obj.transform.name == "PORK" || obj.transform.name == "RIDER")
        {
            main.AddDemage(10);
            main.DeadComment = "AcidMosquito got U!";
            GameObject.Find("kurzContainer").GetComponent<kurzController>().PutKurz(new Vector3(this.transform.position.x+2,this.transform.position.y,0));
        }
        
        
    }
}
