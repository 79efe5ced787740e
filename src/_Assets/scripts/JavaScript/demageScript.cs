/*
 * Holds nine Texture fields, demage_0 to demage_8, set in the inspector; all three of its methods
 * have empty bodies.
 */
using System;
using UnityEngine;

[Serializable]
public class demageScript : MonoBehaviour {
    public Texture demage_0;
    public Texture demage_1;
    public Texture demage_2;
    public Texture demage_3;
    public Texture demage_4;
    public Texture demage_5;
    public Texture demage_6;
    public Texture demage_7;
    public Texture demage_8;
    public virtual void Start () {
    }
    public virtual void Update () {
    }
    public static void AddDemage (object val) {
    }
}
