/*
 * Keeps main's grounded flags in step with PORK touching ground pieces. Each landing stores PORK's
 * position as StartPos and calls CamTest.
 */
using UnityEngine;

[System.Serializable]
public class groundScript : MonoBehaviour
{
    public void Start()
    {
    }

    public void OnCollisionEnter2D(Collision2D obj)
    {
        if (obj.transform.name == "PORK")
        {
            main.StartPos = obj.transform.position;
            if (main.grounded)
                main.doblegrounded = true;
            main.grounded = true;
            
            
            main.CamTest();
        }
        
        
    }

    public void OnCollisionExit2D(Collision2D player)
    {
        if (player.transform.name == "PORK")
        {
            // Landing on a second piece while grounded sets doblegrounded. Leaving one of two
            // overlapping pieces then clears that flag and not grounded. Leaving during a jump
            // always clears grounded.
            if (main.doblegrounded)
                main.doblegrounded = false;
            else
                main.grounded = false; 
            
            
            if (main.Action == "jump")
                main.grounded = false;
            
            
        }
        
        
    }
}
