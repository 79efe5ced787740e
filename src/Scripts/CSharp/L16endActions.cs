/*
 * Ends a level sequence when greenKomar_0 reaches this trigger. It zeroes the movement state in
 * main and destroys that object's parent. GCboom then reveals three acid groups and calls
 * kurzController.PutKurz at the position of each child of the first and third group. Finally it
 * switches the sound to slow.
 */
using UnityEngine;

[System.Serializable]
public class L16endActions : MonoBehaviour
{
    public GameObject acidPlama1;
    public GameObject acidPlama2;
    public GameObject acidPlama3;
    
    public GameObject kurzContainer;
    
    private int activeProcessNum;
    
    public void Start()
    {
        // Looked up by name at start, so a scene object called kurzContainer must exist before
        // GCboom runs.
        kurzContainer = GameObject.Find("kurzContainer");
    }

    public void OnTriggerEnter2D(Collider2D obj)
    {
        if (obj.transform.name == "greenKomar_0")
        {
            main.mainSpeed = 0;
            main.Rider.GetComponent<rider>().TestRider();
            main.a_change = false;
            main.realSpeed = 0;
            // The parent is destroyed, so the whole object the collider hangs under goes, not only
            // the collider's own object.
            Destroy(obj.transform.parent.gameObject);
            GCboom();
            sound.ChangeSound("slow");
        }
        
        
        
    }

    public void Update()
    {
    }

    public void GCboom()
    {
        acidPlama1.active = true;
        acidPlama2.active = true;
        acidPlama3.active = true;
        // Only groups 1 and 3 feed PutKurz, with z flattened to 0; group 2 is just made visible.
        foreach (Transform plamaPart in this.acidPlama1.transform)
        {
            this.kurzContainer.GetComponent<kurzController>().PutKurz(new Vector3(plamaPart.transform.position.x,plamaPart.transform.position.y,0));
        }
        foreach (Transform plamaPart in this.acidPlama3.transform)
        {
            this.kurzContainer.GetComponent<kurzController>().PutKurz(new Vector3(plamaPart.transform.position.x,plamaPart.transform.position.y,0));
        }
        
    }
}
