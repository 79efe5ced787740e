/*
 * Acts as an acid vat. A RIDER or PORK entering it triggers the plusk animation, sets the death
 * text and is destroyed, and all movement in main stops. A beczka entering only splashes and is
 * removed.
 */
using UnityEngine;

[System.Serializable]
public class acidBarrilTotalScript : MonoBehaviour
{
    public GameObject AcidPlusk;
    
    public Animator APAnim;
    
    public bool FinalEnd;
    
    private int counter;
    
    public void Start()
    {
        APAnim = AcidPlusk.GetComponent<Animator>();
    }

    public void Update()
    {
        // Counts frames after the player falls in. At exactly 110 it deals 10 damage and returns
        // to the checkpoint; the equality test makes this happen once even though counting
        // continues.
        if (FinalEnd)
        {
            counter = counter + 1;
            if (counter == 110)
            {
                main.AddDemage(10);
                main.BackToCheckPoint();
            }
            
            
        }
        
        
    }

    public void OnTriggerEnter2D(Collider2D obj)
    {
        if (obj.gameObject.transform.name == "RIDER" || obj.gameObject.transform.name == "PORK")
        {
            this.APAnim.SetTrigger("plusk");
            main.DeadComment = "Acid things... =(";
            Destroy(obj.gameObject);
            main.mainSpeed = 0;
            main.NoAction = true;
            main.a_change = false;
            main.realSpeed = 0;
            this.FinalEnd = true;
        }
        
        
        if (obj.gameObject.transform.name == "beczka")
        {
            this.APAnim.SetTrigger("plusk");
            Destroy(obj.gameObject);
        }
        
        
    }
}
