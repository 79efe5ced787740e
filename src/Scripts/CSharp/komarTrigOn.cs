/*
 * When PORK enters, starts a mosquito attack of type TypeOfKomar with fast sound if Ontype is set,
 * or otherwise ends the attack with slow sound. It then destroys itself, so it acts only once.
 */
using UnityEngine;

[System.Serializable]
public class komarTrigOn : MonoBehaviour
{
    public GameObject KomartoCall;
    
    public string TypeOfKomar;
    
    public bool Ontype;
    
    public void Start()
    {
    }

    public void Update()
    {
    }

    public void OnTriggerEnter2D(Collider2D obj)
    {
        if (obj.transform.name == "PORK")
        {
            if (Ontype)
            {
                KomartoCall.GetComponent<komarScript>().OperationStart(this.TypeOfKomar);
                sound.ChangeSound("fast");
            }
            else
            {
                KomartoCall.GetComponent<komarScript>().OperationEnd();
                sound.ChangeSound("slow");
            }
            
            
            
            
            
            Destroy(this.gameObject);
        }
        
        
    }
}
