/*
 * Moves the big mosquito through one attack. OperationStart places it at local (-5, 5) and starts
 * the dive. When the dive reaches its spot, the hands start throwing and the mosquito hovers in a
 * figure-eight. OperationEnd stops the sound and starts the fly-away, which ends the throwing once
 * it is high enough. The flags pikowanieOn, clueOperation and flyAwayOn choose which movement
 * Update runs.
 */
using UnityEngine;

[System.Serializable]
public class komarScript : MonoBehaviour
{
    public GameObject HandsController;
    
    public AudioSource audioBigComar;
    
    private int LoopCounter;
    private float Addto;
    private float Addto2;
    
    private Vector3 StartPos;
    
    private bool pikowanieOn;
    private bool clueOperation;
    private bool flyAwayOn;
    
    public string TypeOfOperation;
    
    public void Start()
    {
        audioBigComar = (AudioSource)GetComponent(typeof(AudioSource));
    }

    public void Update()
    {
        if (pikowanieOn)
            Pikowanie();
        
        
        
        
        if (clueOperation)
            SmoothFly();
        
        
        
        
        if (flyAwayOn)
            flyAway();
        
        
        
    }

    public void SmoothFly()
    {
        LoopCounter = LoopCounter + 1;
        // Driven by frame count, not time: y swings 0.5 each way every 160 frames and x swings 1
        // each way every 320, tracing a figure-eight around StartPos.
        Addto = 0.5f*Mathf.Sin(2*LoopCounter*(Mathf.PI / 160));
        Vector3 pos = this.transform.localPosition;
        pos.y = StartPos.y + Addto;
        this.transform.localPosition = pos;
        Addto2 = Mathf.Sin(LoopCounter*(Mathf.PI / 160));
        pos = this.transform.localPosition;
        pos.x = StartPos.x + Addto2;
        this.transform.localPosition = pos;
    }

    public void Pikowanie()
    {
        // Dives right at 2 and down at 1 unit per second; each axis stops on its own, at x 4.5 and
        // y 2.
        if (!(this.transform.localPosition.x >= 4.5f))
            this.transform.Translate(Vector2.right*Time.deltaTime*2);
        
        
        if (!(this.transform.localPosition.y <= 2))
            this.transform.Translate(Vector2.up*Time.deltaTime*(-1));
        
        
        // Grows 1% per frame; Unity clamps AudioSource volume at 1.
        this.audioBigComar.volume = this.audioBigComar.volume*1.01f;
        if (!(this.transform.localPosition.x <= 4.5f))
            if (!(this.transform.localPosition.y >= 2))
        {
            this.pikowanieOn = false;
            this.audioBigComar.volume = 0.95f;
            this.clueOperation = true;
            // The hover is centred on this arrival point.
            this.StartPos = this.transform.localPosition;
            HandsController.GetComponent<komarHCscript>().Operationstart(this.TypeOfOperation);
        }
        
        
    }

    public void flyAway()
    {
        if (!(this.transform.localPosition.y >= 8))
            this.transform.Translate(Vector2.up*Time.deltaTime*4);
        
        
        if (!(this.transform.localPosition.x >= 13))
            this.transform.Translate(Vector2.right*Time.deltaTime*3);
        
        
        // Shrinks 10% per frame, although OperationEnd has already stopped the source.
        this.audioBigComar.volume = this.audioBigComar.volume*0.9f;
        // Finishes once it is above y 8, even if x has not yet reached 13.
        if (!(this.transform.localPosition.y <= 8))
        {
            this.flyAwayOn = false;
            HandsController.GetComponent<komarHCscript>().OperationEnd();
        }
        
        
    }

    public void OperationStart(string type)
    {
        this.TypeOfOperation = type;
        this.pikowanieOn = true;
        if (main.soundeffects)
            this.audioBigComar.Play();
        
        
        this.audioBigComar.volume = 0.2f;
        Vector3 pos = this.transform.localPosition;
        pos.x = -5;
        this.transform.localPosition = pos;
        pos = this.transform.localPosition;
        pos.y = 5;
        this.transform.localPosition = pos;
    }

    public void OperationEnd()
    {
        this.clueOperation = false;
        this.flyAwayOn = true;
        this.audioBigComar.Stop();
    }
}
