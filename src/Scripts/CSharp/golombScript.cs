using UnityEngine;

[System.Serializable]
public class golombScript : UnityEngine.MonoBehaviour
{
    private float DirLeft;
    private float DirUp;
    private float StartPoint;
    
    public int DifAnimation;
    
    public Animator Anim;
    public AudioSource saudio;
    public GameObject shadow;
    
    public bool flying;
    public void Awake()
    {
        StartPoint = transform.position.y;
        this.DifAnimation = (int)UnityEngine.Random.Range((int)0, (int)3);
        this.saudio = (AudioSource)GetComponent(typeof(AudioSource));
        this.Anim = (Animator)GetComponent(typeof(Animator));
        this.shadow = (GameObject)transform.Find("shadow").gameObject;
        if (DifAnimation == 0)
        {
            Anim.CrossFade("golomb1-normal", (float)0);
            DirLeft = UnityEngine.Random.Range((float)-1, (float)1);
            DirUp = 5 + DirLeft;
        }
        
        
        if (DifAnimation == 1)
        {
            Anim.CrossFade("golomb2-normal", (float)0);
            DirLeft = UnityEngine.Random.Range((float)-1, (float)1);
            DirUp = 5 + DirLeft;
        }
        
        
        if (DifAnimation == 2)
        {
            Anim.CrossFade("golomb3-normal", (float)0);
            DirLeft = UnityEngine.Random.Range((float)-3, (float)0);
            DirUp = 7 + DirLeft;
        }
        
        
        
    }

    public void Update()
    {
        if (flying)
            FlyingAway();
        
        
    }

    public void OnTriggerEnter2D(Collider2D obj)
    {
        if (obj.transform.name == "PORK")
        {
            flying = true;
            this.Anim.SetTrigger("fly");
            if (main.soundeffects)
                saudio.Play();
            
            
            Destroy(this.shadow.gameObject);
        }
        
        
    }

    public void FlyingAway()
    {
        transform.Translate(UnityEngine.Vector2.up*UnityEngine.Time.deltaTime*DirUp);
        transform.Translate(UnityEngine.Vector2.right*UnityEngine.Time.deltaTime*DirLeft);
        if (transform.position.y - StartPoint > 5)
            saudio.volume = 0.07f;
        
        
        if (transform.position.y - StartPoint > 10)
            Destroy(this.gameObject);
        
        
    }

    public void Main()
    {
    }
}
