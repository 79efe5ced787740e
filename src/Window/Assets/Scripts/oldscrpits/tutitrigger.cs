using UnityEngine;

[System.Serializable]
public class tutitrigger : MonoBehaviour
{
    public GameObject Vader;

    public bool oneTime;

    public virtual void Start()
    {
        Vader = ((Component) ((Component) this).transform.parent).gameObject;
    }

    public virtual void OnTriggerEnter2D(Collider2D obj)
    {
        if (((Object) ((Component) obj).transform).name == "PORK")
        {
            if (!( oneTime ))
            {
                oneTime = true;
                main.finalSpeed = 0;
                main.mainSpeed = 0;
                ((rider) main.Rider.GetComponent(typeof(rider))).TestRider();
                ((tutinfo) Vader.GetComponent(typeof(tutinfo))).ActiveInfo();
            }
        }
    }

    public virtual void OnTriggerExit2D(Collider2D obj2)
    {
        if (((Object) ((Component) obj2).transform).name == "PORK")
        {
            ((tutinfo) Vader.GetComponent(typeof(tutinfo))).desActiveInfo();
            oneTime = false;
        }
    }

    public virtual void OnTriggerStay2D(Collider2D player)
    {
        if (((Object) ((Component) player).transform).name == "PORK")
            ((tutinfo) Vader.GetComponent(typeof(tutinfo))).ActiveInfo();
    }

    public virtual void Main()
    {
    }
}
