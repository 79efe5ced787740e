/*
 * Starts the parent's tutorial hint when PORK enters: main's speeds are zeroed and TestRider is
 * called once per entry, guarded by oneTime. Exit stops the hint and clears the guard.
 */
using UnityEngine;

[System.Serializable]
public class tutitrigger : MonoBehaviour
{
    public GameObject Vader;

    public bool oneTime;

    public virtual void Start()
    {
        Vader = transform.parent.gameObject;
    }

    public virtual void OnTriggerEnter2D(Collider2D obj)
    {
        if (obj.transform.name == "PORK")
        {
            if (!( oneTime ))
            {
                oneTime = true;
                main.finalSpeed = 0;
                main.mainSpeed = 0;
                main.Rider.GetComponent<rider>().TestRider();
                Vader.GetComponent<tutinfo>().ActiveInfo();
            }
        }
    }

    public virtual void OnTriggerExit2D(Collider2D obj2)
    {
        if (obj2.transform.name == "PORK")
        {
            Vader.GetComponent<tutinfo>().desActiveInfo();
            oneTime = false;
        }
    }

    /// <summary>
    /// Runs every physics step while PORK stays inside, re-activating the hint.
    /// </summary>
    public virtual void OnTriggerStay2D(Collider2D player)
    {
        if (player.transform.name == "PORK")
            Vader.GetComponent<tutinfo>().ActiveInfo();
    }
}
