/*
 * Drives the big mosquito's throwing hands. komarScript calls Operationstart, which stores the
 * throw type; Update then sets the throw animator trigger every 150 frames until OperationEnd.
 * SueltaLo resets that trigger and spawns what the stored type names: a packet loaded with three
 * beczka and a perro, a packet of tubo and box, or a miniKomar.
 */
using UnityEngine;

[System.Serializable]
public class komarHCscript : MonoBehaviour
{
    private bool LouchingInProcess;
    private int counter;
    
    public string TypeOfThrow;
    
    public Transform paquete;
    public Transform beczka;
    public Transform perro;
    public Transform tubo;
    public Transform box;
    public Transform minikomar;
    
    public float lastPackX;
    
    public GameObject levelplatform;
    
    public void Start()
    {
        levelplatform = GameObject.Find("LEVEL");
    }

    public void Update()
    {
        if (LouchingInProcess)
        {
            counter = counter + 1;
            // counter is kept across operations, so the first throw of a later operation can come
            // in under 150 frames.
            if (counter%150 == 0)
                lauch();
            
            
        }
        
        
    }

    public void lauch()
    {
        this.transform.GetComponent<Animator>().SetTrigger("throw");
    }

    public void Operationstart(string type)
    {
        this.TypeOfThrow = type;
        LouchingInProcess = true;
    }

    public void OperationEnd()
    {
        LouchingInProcess = false;
    }

    public void SueltaLo()
    {
        this.transform.GetComponent<Animator>().ResetTrigger("throw");
        string throwType = this.TypeOfThrow;
        // Any other type spawns nothing.
        if(throwType == "beczki") this.BeczkiAtack();
        else if(throwType == "jumpDown") this.jumpDownAtack();
        else if(throwType == "komar") this.minikomarAtack();
    }

    public void BeczkiAtack()
    {
        Instantiate(this.paquete,this.transform.position,Quaternion.identity);
        // Find locates the new packet by its default (Clone) name. Renaming it to pack at once
        // keeps the next Find from returning this one.
        GameObject pack = GameObject.Find("packet(Clone)");
        pack.transform.parent = this.transform;
        pack.transform.name = "pack";
        pack.transform.GetComponent<packetScript>().ChargePacks(this.beczka,this.beczka,this.beczka,this.perro);
    }

    public void jumpDownAtack()
    {
        // Spawns only if LEVEL moved more than 2 units since the last call, but lastPackX updates
        // either way. For example, 10 then 11.5 gives 1.5, so no packet is spawned, and the next
        // check measures from 11.5.
        float distance = Mathf.Abs(this.levelplatform.transform.position.x - this.lastPackX);
        this.lastPackX = this.levelplatform.transform.position.x;
        if (!(distance <= 2))
        {
            Instantiate(this.paquete,this.transform.position,Quaternion.identity);
            GameObject pack = GameObject.Find("packet(Clone)");
            pack.transform.parent = this.transform;
            pack.transform.name = "pack";
            pack.transform.GetComponent<packetScript>().ChargePacks(this.tubo,this.box,this.tubo,this.box);
        }
        
        
    }

    public void minikomarAtack()
    {
        Instantiate(this.minikomar,this.transform.position,Quaternion.identity);
        GameObject mini = GameObject.Find("miniKomar(Clone)");
        mini.transform.name = "miniKomar";
    }
}
