/*
 * Drives a bird that sits with one of three random looks until PORK touches it. Then it triggers
 * the fly animation, plays its sound if effects are on and removes its shadow. Each frame after
 * that it moves along a fixed random direction, turns its volume down past 5 units of height and
 * destroys itself past 10.
 */
using UnityEngine;

[System.Serializable]
public class golombScript : MonoBehaviour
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
        // Height in FlyingAway is measured from this spawn y.
        StartPoint = transform.position.y;
        // Integer Random.Range excludes the upper bound, so this is 0, 1 or 2, matching the three
        // branches below.
        this.DifAnimation = Random.Range(0, 3);
        this.saudio = (AudioSource)GetComponent(typeof(AudioSource));
        this.Anim = (Animator)GetComponent(typeof(Animator));
        this.shadow = transform.Find("shadow").gameObject;
        if (DifAnimation == 0)
        {
            Anim.CrossFade("golomb1-normal", 0);
            DirLeft = Random.Range(-1f, 1f);
            // Variants 0 and 1 rise at 4 to 6 units per second, with a sideways drift of up to 1
            // either way.
            DirUp = 5 + DirLeft;
        }
        
        
        if (DifAnimation == 1)
        {
            Anim.CrossFade("golomb2-normal", 0);
            DirLeft = Random.Range(-1f, 1f);
            DirUp = 5 + DirLeft;
        }
        
        
        if (DifAnimation == 2)
        {
            Anim.CrossFade("golomb3-normal", 0);
            // Variant 2 drifts only left and rises at 4 to 7; the further left it drifts, the
            // slower it rises.
            DirLeft = Random.Range(-3f, 0f);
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
        transform.Translate(Vector2.up*Time.deltaTime*DirUp);
        transform.Translate(Vector2.right*Time.deltaTime*DirLeft);
        if (transform.position.y - StartPoint > 5)
            saudio.volume = 0.07f;
        
        
        if (transform.position.y - StartPoint > 10)
            Destroy(this.gameObject);
        
        
    }
}
