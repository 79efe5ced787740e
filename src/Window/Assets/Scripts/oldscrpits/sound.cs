/*
 * Plays one-shot effects from the AudioSources on this object and manages three music tracks held
 * in static fields, so other scripts can call the static methods without a reference. Start copies
 * the Inspector objects into those statics, reads the saved on/off flags into main and applies
 * muting, so the static methods need Start to have run. ChangeSound and musicOnOff set
 * musicChangeProcess, and Update then steps the volumes once per frame until the fade ends and
 * resets the mode to 0.
 */
using UnityEngine;

[System.Serializable]
public class sound : MonoBehaviour
{
    public GameObject SlowMusicObj;
    public GameObject FastMusicObj;
    public GameObject endMusicObj;
    [System.NonSerialized]
    public static GameObject SlowMusicStaticObj;
    [System.NonSerialized]
    public static GameObject FastMusicStaticObj;
    [System.NonSerialized]
    public static GameObject endMusicStaticObj;
    /// <summary>
    /// 0 is idle, 1 fades to the fast track, 2 fades to the slow track, and 3 fades the slow track
    /// in on its own.
    /// </summary>
    [System.NonSerialized]
    public static int musicChangeProcess;
    [System.NonSerialized]
    public static Component[] soundList;
    [System.NonSerialized]
    public static bool SoundOn = true;
    public virtual void Start()
    {
        soundList = gameObject.GetComponents(typeof(AudioSource));
        SlowMusicStaticObj = SlowMusicObj;
        FastMusicStaticObj = FastMusicObj;
        endMusicStaticObj = endMusicObj;
        // A stored value above 0 means switched off. Keys that were never saved read as 0 and
        // leave the flags as they are.
        if (PlayerPrefs.GetInt("soundonoff") > 0) main.soundeffects = false;
        if (PlayerPrefs.GetInt("musiconoff") > 0) main.soundMusic = false;
        musicOnOff();
    }

    public virtual void Update()
    {
        // Modes 1 and 2 cross-fade by 0.005 per frame, so starting from 0 the incoming track
        // reaches 1 after about 200 frames. The outgoing track is then stopped and the mode
        // returns to 0.
        if (musicChangeProcess > 0) if (musicChangeProcess == 1) if (!(FastMusicStaticObj.transform.GetComponent<AudioSource>().volume >= 1))
        {
            FastMusicStaticObj.transform.GetComponent<AudioSource>().volume =
                FastMusicStaticObj.transform.GetComponent<AudioSource>().volume +
                0.005f;
            SlowMusicStaticObj.transform.GetComponent<AudioSource>().volume =
                SlowMusicStaticObj.transform.GetComponent<AudioSource>().volume -
                0.005f;
        }
        else
        {
            SlowMusicStaticObj.transform.GetComponent<AudioSource>().Stop();
            musicChangeProcess = 0;
        }
        else if (musicChangeProcess == 2)
            if (!(SlowMusicStaticObj.transform.GetComponent<AudioSource>().volume >=
                1))
            {
                SlowMusicStaticObj.transform.GetComponent<AudioSource>().volume =
                    SlowMusicStaticObj.transform.GetComponent<AudioSource>()
                    .volume + 0.005f;
                FastMusicStaticObj.transform.GetComponent<AudioSource>()
                    .volume =
                    FastMusicStaticObj.transform.GetComponent<AudioSource>().volume -
                    0.005f;
            }
            else
            {
                FastMusicStaticObj.transform.GetComponent<AudioSource>().Stop();
                musicChangeProcess = 0;
            }
            else if (musicChangeProcess == 3)
                if (
                    !(SlowMusicStaticObj.transform.GetComponent<AudioSource>()
                      .volume >= 1))
                        SlowMusicStaticObj.transform.GetComponent<AudioSource>()
                            .volume =
                            SlowMusicStaticObj.transform.GetComponent<AudioSource>().volume + 0.001f;
                else
                    musicChangeProcess = 0;
    }

    /// <summary>
    /// Plays every AudioSource whose clip name equals soundname, so duplicate clips all sound
    /// together. Nothing plays while main.soundeffects is false.
    /// </summary>
    public static void PlaySound(object soundname)
    {
        AudioSource ua;
        for (int index = 0; index < soundList.Length; index++)
        {
            ua = (AudioSource) soundList[index];
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(ua.clip.name,
                                                                  soundname) && main.soundeffects)
                ua.Play();
        }
    }

    /// <summary>
    /// Any value other than "fast" selects the slow track. The incoming track restarts from volume
    /// 0, and Update then carries out the fade.
    /// </summary>
    public static void ChangeSound(object type)
    {
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(type, "fast"))
        {
            musicChangeProcess = 1;
            FastMusicStaticObj.transform.GetComponent<AudioSource>().volume = 0;
            FastMusicStaticObj.transform.GetComponent<AudioSource>().Play();
        }
        else
        {
            musicChangeProcess = 2;
            SlowMusicStaticObj.transform.GetComponent<AudioSource>().volume = 0;
            SlowMusicStaticObj.transform.GetComponent<AudioSource>().Play();
        }
    }

    /// <summary>
    /// Both music loops are silenced by volume rather than stopped before the end track plays.
    /// </summary>
    public static void EndSound()
    {
        FastMusicStaticObj.transform.GetComponent<AudioSource>().volume = 0;
        SlowMusicStaticObj.transform.GetComponent<AudioSource>().volume = 0;
        endMusicStaticObj.transform.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Mute keeps the sources playing, so turning music back on resumes them where they are. The on
    /// branch also starts mode 3.
    /// </summary>
    public static void musicOnOff()
    {
        if (!( main.soundMusic ))
        {
            FastMusicStaticObj.transform.GetComponent<AudioSource>().mute = true;
            SlowMusicStaticObj.transform.GetComponent<AudioSource>().mute = true;
            endMusicStaticObj.transform.GetComponent<AudioSource>().mute = true;
        }
        else
        {
            FastMusicStaticObj.transform.GetComponent<AudioSource>().mute = false;
            SlowMusicStaticObj.transform.GetComponent<AudioSource>().mute = false;
            endMusicStaticObj.transform.GetComponent<AudioSource>().mute = false;
            musicChangeProcess = 3;
            SlowMusicStaticObj.transform.GetComponent<AudioSource>().volume =
                SlowMusicStaticObj.transform.GetComponent<AudioSource>()
                .volume + 0;
        }
    }
}
