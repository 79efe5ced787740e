/*
 * Waits, checking every half second, until the ad service is initialized and ready, then shows one
 * ad.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Advertisements;
using System;

[Serializable]
public class Ads : MonoBehaviour
{

    public virtual IEnumerator Start()
    {
        while(!Advertisement.isInitialized || !Advertisement.IsReady())
        {
            yield return new WaitForSeconds(0.5f);
        }

        Advertisement.Show();
    }
	
}
