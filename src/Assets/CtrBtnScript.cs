/*
 * Passes this button's ActionType string to the GameController object's actionScript when this
 * object is clicked.
 */
using UnityEngine;
using System;

[Serializable]
public class CtrBtnScript : MonoBehaviour
{
    public string ActionType;

    public GameObject GameCntr;
	

    public virtual void Start()
    {
		// Looked up once by name; if none exists, clicks throw.
		GameCntr = GameObject.Find("GameController");
    }

    public virtual void Update()
    {
    }

    public virtual void OnMouseDown()
    {
		GameCntr.GetComponent<actionScript>().makeAction(ActionType);
	}
	
}
