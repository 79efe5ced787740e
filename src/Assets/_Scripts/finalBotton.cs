/*
 * On mouse release this opens LinkURL, unless toAdd is true, in which case it does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class finalBotton : MonoBehaviour
{
	public bool BtnLink;
	public string LinkURL;
	public bool toAdd;
	
	public void Update()
	{
	}
	
	
	public void OnMouseUp()
	{
		if( toAdd == true)
		{
			return;
		}		
		
		Application.OpenURL(LinkURL);
	}
}
