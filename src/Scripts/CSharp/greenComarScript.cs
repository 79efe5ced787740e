/*
 * Moves an enemy that follows the player and shoots acid balls. After startMoving it drifts right
 * each frame. On its first trip it only tracks PORK's height. Once its speed passes 2.8, it cycles
 * every 60 frames: it picks a height above PORK, climbs there via moveHight, loads for 60 frames,
 * calls fireBall and returns to tracking. FireOn, LoadingBall and VerticalMove carry this cycle
 * across frames.
 */
using UnityEngine;

[System.Serializable]
public class greenComarScript : MonoBehaviour
{
    public float StartXpos;
    public float RealXpos;
    public float GCspeed;
    
    private bool MovingOn;
    
    public float BasePosition;
    public float GotoY;
    
    public int VerticalDir;
    
    public bool VerticalMove;
    
    public float verticalSpeed;
    
    public bool FireOn;
    public bool LoadingBall;
    
    private int loadingDelay;
    
    public Transform AcidBall;
    public Transform acidclouding;
    
    private int GCshootDelay;
    
    private bool firstTrip;
    
    private int GCactionProcess;
    /// <summary>
    /// GCshootDelay starts at 1, so the modulo-60 test stays false until counting begins after the
    /// first trip.
    /// </summary>
    public greenComarScript()
    {
        this.VerticalDir = 1;
        this.verticalSpeed = 2;
        this.GCshootDelay = 1;
        this.firstTrip = true;
    }

    public void Start()
    {
    }

    public void Awake()
    {
        transform.name = "GreenComar";
        // Renamed so L16startActionScript can find it by name, and parented so its transform
        // follows LEVEL.
        transform.parent = GameObject.Find("LEVEL").transform;
    }

    public void Update()
    {
        if (!main.soundeffects)
            transform.GetComponent<AudioSource>().mute = true;
        else
            transform.GetComponent<AudioSource>().mute = false;
        
        
        
        if (MovingOn)
            movingForward();
        
        
        // The else pairs with if (FireOn), so it runs while PORK exists and no shot is being set
        // up.
        if (main.Pork != null)
            if (FireOn)
        {
            moveHight();
            if (LoadingBall)
            {
                this.loadingDelay = this.loadingDelay + 1;
                // The first shot waits 60 frames from 0; after the reset to 1, later shots wait
                // 59.
                if (loadingDelay%60 == 0)
                {
                    fireBall();
                    loadingDelay = 1;
                    LoadingBall = false;
                }
                
            }
            
            
        }
        else
        {
            // While firstTrip holds, the delay stays at 1, so no shot starts and the enemy only
            // tracks PORK.
            if (!firstTrip)
                GCshootDelay = GCshootDelay + 1;
            
            
            if (GCshootDelay%60 == 0)
            {
                electionFirePos();
                FireOn = true;
                GCshootDelay = 1;
            }
            else if (main.Action != "jump" && main.Pork != null)
            {
                // Targets PORK's y plus 0.5. While main.Action is jump, the last target is kept.
                this.BasePosition = main.Pork.transform.position.y+0.5f;
                this.GotoY = this.BasePosition;
                this.VerticalMove = true;
                moveHight();
            }
            
            
        }
        
        
    }

    public void electionFirePos()
    {
        // Gives 0, 1 or 2. A 0 keeps the current GotoY; 1 and 2 aim 0.8 and 1.4 above
        // BasePosition.
        float firePos = Mathf.Floor(Random.Range(0, 3));
        if(firePos == 0) this.VerticalMove = true;
        else if(firePos == 1)
        {
            this.GotoY = this.BasePosition+0.8f;
            this.VerticalMove = true;
        }
        else if(firePos == 2)
        {
            this.GotoY = this.BasePosition+1.4f;
            this.VerticalMove = true;
        }
        else this.VerticalMove = true;
    }

    public void movingForward()
    {
        if (!(this.GCspeed <= 2.8f))
            this.firstTrip = false;
        
        this.RealXpos = transform.position.x;
        // Below main speed 6, the enemy gains 0.01 per frame until it reaches 3. At 6 or more it
        // runs at half main speed behind StartXpos and 0.45 ahead of it; for example, speed 8
        // gives 4 or 3.6.
        if (!(main.mainSpeed >= 6))
        {
            if (!(GCspeed >= 3))
                GCspeed = GCspeed+0.01f;
            
            
            transform.Translate(Vector2.right*Time.deltaTime*GCspeed);
        }
        else
        {
            if (StartXpos > transform.position.x)
                this.GCspeed = main.mainSpeed*0.5f;
            else
                this.GCspeed = main.mainSpeed*0.45f;
            
            transform.Translate(Vector2.right*Time.deltaTime*GCspeed);
        }
        
    }

    public void moveHight()
    {
        if (VerticalMove)
        {
            if (!(this.GotoY <= transform.position.y))
                this.VerticalDir = 1;
            else
                this.VerticalDir = -1;
            
            
            transform.Translate(Vector2.up*Time.deltaTime*this.verticalSpeed*this.VerticalDir);
            // Arrival means being strictly within 0.1 of GotoY; the position then snaps exactly to
            // GotoY.
            if (!(transform.position.y >= this.GotoY+0.1f))
                if (!(transform.position.y <= this.GotoY-0.1f))
            {
                VerticalMove = false;
                Vector3 pos = transform.position;
                pos.y = this.GotoY;
                transform.position = pos;
                // On the first trip, each arrival stores the x as StartXpos, the point
                // movingForward uses to pick its speed factor.
                if (firstTrip)
                {
                    this.verticalSpeed = 2;
                    this.StartXpos = transform.position.x;
                }
                
                
                // Arriving during a shot starts the loading count in Update.
                if (FireOn)
                    LoadingBall = true;
                
                
            }
            
            
        }
        
        
    }

    public void fireBall()
    {
        Instantiate(this.AcidBall,transform.position,Quaternion.identity);
        FireOn = false;
    }

    public void startMoving()
    {
        MovingOn = true;
    }
}
