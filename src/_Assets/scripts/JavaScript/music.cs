/*
 * Keeps this object's AudioSource, fetched at Start; the static MusicOn flag starts true.
 */
using System;
using UnityEngine;

[Serializable]
public class music : MonoBehaviour {
    public AudioSource AudioComp;
    [NonSerialized]
    public static bool MusicOn = true;
    public virtual void Start () {
        AudioComp = gameObject.GetComponent<AudioSource>();
    }
    public virtual void Update () {
    }
}
