using UnityEngine;

[System.Serializable]
public class groundScript : UnityEngine.MonoBehaviour
{
    public void Start()
    {
    }

    public void OnCollisionEnter2D(Collision2D obj)
    {
        bool onGround = true;
        if (obj.transform.name == "PORK")
        {
            main.StartPos = obj.transform.position;
            if (main.grounded == onGround)
                main.doblegrounded = true;
            main.grounded = true;
            
            
            main.CamTest();
        }
        
        
    }

    public void OnCollisionExit2D(Collision2D player)
    {
        bool onGround = true;
        if (player.transform.name == "PORK")
        {
            if (main.doblegrounded == onGround)
                main.doblegrounded = false;
            else
                main.grounded = false; 
            
            
            if (main.Action == "jump")
                main.grounded = false;
            
            
        }
        
        
    }

    public void Main()
    {
    }
}
