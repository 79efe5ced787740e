/*
 * Copies sprites assigned in the Inspector into static fields during Awake, so other scripts can
 * reach them without a reference to this component, and stores the speedIndicator object on main.
 */
using System;
using UnityEngine;

[Serializable]
public class SpeedSprite : MonoBehaviour
{
    [NonSerialized]
    public static Sprite Speed_img;

    [NonSerialized]
    public static Sprite Speed_back;

    [NonSerialized]
    public static Sprite Speed_v1;

    [NonSerialized]
    public static Sprite Speed_v2;

    [NonSerialized]
    public static Sprite Speed_v3;

    [NonSerialized]
    public static Sprite Speed_v4;

    [NonSerialized]
    public static Sprite Speed_v5;

    [NonSerialized]
    public static Sprite Speed_v6;

    [NonSerialized]
    public static Sprite Speed_v7;

    [NonSerialized]
    public static Sprite Speed_v8;

    [NonSerialized]
    public static Sprite Speed_v0;

    /// <summary>
    /// Inspector-set counterparts; each vSpeed_x is copied into Speed_x in Awake.
    /// </summary>
    public Sprite vSpeed_back;

    public Sprite vSpeed_v1;

    public Sprite vSpeed_v2;

    public Sprite vSpeed_v3;

    public Sprite vSpeed_v4;

    public Sprite vSpeed_v5;

    public Sprite vSpeed_v6;

    public Sprite vSpeed_v7;

    public Sprite vSpeed_v8;

    public Sprite vSpeed_v0;
	

    public virtual void Awake()
    {
        // The statics keep the values of whichever instance ran Awake last; a second SpeedSprite
        // overwrites them.
        Speed_back = this.vSpeed_back;
        Speed_v1 = this.vSpeed_v1;
        Speed_v2 = this.vSpeed_v2;
        Speed_v3 = this.vSpeed_v3;
        Speed_v4 = this.vSpeed_v4;
        Speed_v5 = this.vSpeed_v5;
        Speed_v6 = this.vSpeed_v6;
        Speed_v7 = this.vSpeed_v7;
        Speed_v8 = this.vSpeed_v8;
        Speed_v0 = this.vSpeed_v0;
        // Find matches only active objects, returning null otherwise.
        main.pf_SpeedInd = GameObject.Find("speedIndicator");
    }
	
}
