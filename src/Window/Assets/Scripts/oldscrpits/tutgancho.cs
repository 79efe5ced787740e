using UnityEngine;

[System.Serializable]
public class tutgancho : MonoBehaviour
{
    public GameObject VaderBox;

    public virtual void Start()
    {
        VaderBox = ((Component) ((Component) this).transform.parent.parent).gameObject;
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter2D(Collider2D obj)
    {
        if (((Object) ((Component) obj).gameObject.transform).name == "RIDER")
        {
            ((tutinfo) VaderBox.GetComponent(typeof(tutinfo))).animVarchange();
            ((Component) obj).gameObject.transform.parent = ((Component) this).transform;
        }
    }

    public virtual void Main()
    {
    }
}
