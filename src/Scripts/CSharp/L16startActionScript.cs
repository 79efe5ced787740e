/*
 * Runs a scripted intro as a state machine in ActionProces, stepped from Update each frame. PORK
 * touching the trigger freezes movement in main, stores the camera x and enters phase 1, which
 * pans the camera left. Phase 2 removes one object, shows a cloud and spawns GreenComar there.
 * Phase 3 fades the cloud. Phase 4 brings the camera back and slides runPanel up. Phase 5 restores
 * movement, starts GreenComar moving and destroys this trigger. Each phase is set only by the step
 * that completes the one before.
 */
using UnityEngine;

[System.Serializable]
public class L16startActionScript : MonoBehaviour
{
    public GameObject Cuatka2destroy;
    public GameObject Cloud2show;
    public GameObject kurzContainer;
    public GameObject runPanel;
    
    public Transform GreenComar;
    
    public float CamPosition;
    
    public int ActionProces;
    
    private int counter;
    
    public void Start()
    {
        kurzContainer = GameObject.Find("kurzContainer");
    }

    public void OnTriggerEnter2D(Collider2D obj)
    {
        if (obj.transform.name == "PORK")
        {
            main.mainSpeed = 0;
            main.Rider.GetComponent<rider>().TestRider();
            main.NoAction = true;
            main.a_change = false;
            main.realSpeed = 0;
            // Reference for both pans: with CamPosition 20, the camera goes left to 17 and then
            // comes back to 17.5.
            this.CamPosition = main.CameraView.transform.position.x;
            this.ActionProces = 1;
        }
        
        
    }

    public void Update()
    {
        if (this.ActionProces == 1)
            MoveCamX();
        
        
        if (this.ActionProces == 2)
        {
            Destroy(this.Cuatka2destroy.gameObject);
            this.Cloud2show.active = true;
            this.ActionProces = 3;
            sound.ChangeSound("fast");
            Instantiate(this.GreenComar,this.Cloud2show.transform.position,Quaternion.identity);
        }
        
        
        if (this.ActionProces == 3)
        {
            this.counter = this.counter + 1;
            if (counter%30 == 0)
                ClearCloud();
            
            
        }
        
        
        if (this.ActionProces == 4)
        {
            BackCamX();
            ShowRunPanel();
        }
        
        
        if (this.ActionProces == 5)
        {
            counter = counter + 1;
            main.realSpeed = 2;
            main.NoAction = false;
            main.a_change = true;
            // Found by name; greenComarScript renames its instance to GreenComar in Awake.
            GameObject.Find("GreenComar").GetComponent<greenComarScript>().startMoving();
            Destroy(this.gameObject);
        }
        
        
    }

    public void ClearCloud()
    {
        // Tested before the loop, so phase 4 begins on the pass after the last part is gone. That
        // pass still calls PutKurz once more.
        if (this.Cloud2show.transform.childCount == 0)
        {
            this.ActionProces = 4;
            this.counter = 0;
        }
        
        foreach (Transform cloudPart in this.Cloud2show.transform)
        {
            float alpha = cloudPart.GetComponent<SpriteRenderer>().color.a;
            Color fadedColor = cloudPart.GetComponent<SpriteRenderer>().color;
            // Integer Random.Range gives 1 to 4, so each pass removes 0.1 to 0.4 alpha. The
            // destroy test reads alpha from before this fade, so a part goes on the pass after it
            // drops below 0.1.
            fadedColor.a = alpha - Mathf.Floor(Random.Range(1, 5))*0.1f;
            cloudPart.GetComponent<SpriteRenderer>().color = fadedColor;
            if (!(alpha >= 0.1f))
            {
                Destroy(cloudPart.transform.gameObject);
            }
            
        }
        this.kurzContainer.GetComponent<kurzController>().PutKurz(new Vector3(this.Cloud2show.transform.position.x,this.Cloud2show.transform.position.y+4,0));
    }

    public void MoveCamX()
    {
        if (!(main.CameraView.transform.position.x <= this.CamPosition-3))
            main.CameraView.transform.Translate(Vector2.right*Time.deltaTime*-2);
        else
            this.ActionProces = 2;
        
    }

    public void BackCamX()
    {
        if (!(main.CameraView.transform.position.x >= this.CamPosition-2.5f))
            main.CameraView.transform.Translate(Vector2.right*Time.deltaTime*0.5f);
        else
        {
            Vector3 camPos = main.CameraView.transform.position;
            camPos.x = this.CamPosition-2.5f;
            main.CameraView.transform.position = camPos;
            this.ActionProces = this.ActionProces+1;
        }
        
    }

    public void ShowRunPanel()
    {
        if (this.runPanel.transform.position.y > this.transform.position.y)
            return ;
        
        this.runPanel.transform.Translate(Vector2.up*Time.deltaTime*3);
    }
}
