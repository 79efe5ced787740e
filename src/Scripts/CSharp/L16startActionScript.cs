using UnityEngine;

[System.Serializable]
public class L16startActionScript : UnityEngine.MonoBehaviour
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
            ((rider)main.Rider.GetComponent(typeof(rider))).TestRider();
            main.NoAction = (bool)true;
            main.a_change = (bool)false;
            main.realSpeed = 0;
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
            this.Cloud2show.active = (bool)true;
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
            main.NoAction = (bool)false;
            main.a_change = (bool)true;
            ((greenComarScript)GameObject.Find("GreenComar").GetComponent(typeof(greenComarScript))).startMoving();
            Destroy(this.gameObject);
        }
        
        
    }

    public void ClearCloud()
    {
        if (this.Cloud2show.transform.childCount == 0)
        {
            this.ActionProces = 4;
            this.counter = 0;
        }
        
        foreach (Transform cloudPart in this.Cloud2show.transform)
        {
            float alpha = ((SpriteRenderer)cloudPart.GetComponent(typeof(SpriteRenderer))).color.a;
            Color fadedColor = ((SpriteRenderer)cloudPart.GetComponent(typeof(SpriteRenderer))).color;
            fadedColor.a = alpha - Mathf.Floor((float)UnityEngine.Random.Range((int)1, (int)5))*0.1f;
            ((SpriteRenderer)cloudPart.GetComponent(typeof(SpriteRenderer))).color = fadedColor;
            if (!(alpha >= 0.1f))
            {
                Destroy(cloudPart.transform.gameObject);
            }
            
        }
        ((kurzController)this.kurzContainer.GetComponent(typeof(kurzController))).PutKurz(new Vector3(this.Cloud2show.transform.position.x,this.Cloud2show.transform.position.y+4,0));
    }

    public void MoveCamX()
    {
        if (!(main.CameraView.transform.position.x <= this.CamPosition-3))
            main.CameraView.transform.Translate(UnityEngine.Vector2.right*UnityEngine.Time.deltaTime*-2);
        else
            this.ActionProces = 2;
        
    }

    public void BackCamX()
    {
        if (!(main.CameraView.transform.position.x >= this.CamPosition-2.5f))
            main.CameraView.transform.Translate(UnityEngine.Vector2.right*UnityEngine.Time.deltaTime*0.5f);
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
        
        this.runPanel.transform.Translate(UnityEngine.Vector2.up*UnityEngine.Time.deltaTime*3);
    }

    public void Main()
    {
    }
}
