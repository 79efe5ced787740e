/*
 * When the object named RIDER enters this trigger, it flags the grandparent's tutinfo animation
 * and reparents the rider here so it follows this object.
 */
using UnityEngine;

[System.Serializable]
public class tutgancho : MonoBehaviour
{
    public GameObject VaderBox;

    public virtual void Start()
    {
        VaderBox = transform.parent.parent.gameObject;
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter2D(Collider2D obj)
    {
        if (obj.gameObject.transform.name == "RIDER")
        {
            VaderBox.GetComponent<tutinfo>().animVarchange();
            obj.gameObject.transform.parent = transform;
        }
    }
}
