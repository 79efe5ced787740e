/*
 * Watches for the object named bigDog_head entering this trigger, then calls AllBack on the
 * BigDogEnd component of the scene object named DogEndTrigger.
 */
using UnityEngine;

[System.Serializable]
public class BDgEndScript : MonoBehaviour
{
    public GameObject DestroyEl1;
    public GameObject DestroyEl2;
    
    private int counter;
    
    private bool animInAction;
    
    public void Start()
    {
    }

    public void OnTriggerEnter2D(Collider2D obj)
    {
        if (obj.transform.name == "bigDog_head")
            GameObject.Find("DogEndTrigger").GetComponent<BigDogEnd>().AllBack();
        
        
    }

    public void Update()
    {
        if (this.animInAction)
            this.counter++;
        
        
    }
}
