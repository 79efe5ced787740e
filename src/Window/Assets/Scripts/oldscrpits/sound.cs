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
    [System.NonSerialized]
    public static int musicChangeProcess;
    [System.NonSerialized]
    public static Component[] soundList;
    [System.NonSerialized]
    public static bool SoundOn = true;
    public virtual void Start()
    {
        soundList = ((Component) this).gameObject.GetComponents(typeof(AudioSource));
        SlowMusicStaticObj = SlowMusicObj;
        FastMusicStaticObj = FastMusicObj;
        endMusicStaticObj = endMusicObj;
        if (PlayerPrefs.GetInt("soundonoff") > 0) main.soundeffects = false;
        if (PlayerPrefs.GetInt("musiconoff") > 0) main.soundMusic = false;
        musicOnOff();
    }

    public virtual void Update()
    {
        if (musicChangeProcess > 0) if (musicChangeProcess == 1) if (!(((AudioSource) ((Component) FastMusicStaticObj.transform).GetComponent(typeof(AudioSource))).volume >= 1))
        {
            ((AudioSource) ((Component) FastMusicStaticObj.transform).GetComponent(typeof(AudioSource))).volume =
                ((AudioSource) ((Component) FastMusicStaticObj.transform).GetComponent(typeof(AudioSource))).volume +
                0.005f;
            ((AudioSource) ((Component) SlowMusicStaticObj.transform).GetComponent(typeof(AudioSource))).volume =
                ((AudioSource) ((Component) SlowMusicStaticObj.transform).GetComponent(typeof(AudioSource))).volume -
                0.005f;
        }
        else
        {
            ((AudioSource) ((Component) SlowMusicStaticObj.transform).GetComponent(typeof(AudioSource))).Stop();
            musicChangeProcess = 0;
        }
        else if (musicChangeProcess == 2)
            if (!(((AudioSource) ((Component) SlowMusicStaticObj.transform).GetComponent(typeof(AudioSource))).volume >=
                1))
            {
                ((AudioSource) ((Component) SlowMusicStaticObj.transform).GetComponent(typeof(AudioSource))).volume =
                    ((AudioSource) ((Component) SlowMusicStaticObj.transform).GetComponent(typeof(AudioSource)))
                    .volume + 0.005f;
                ((AudioSource) ((Component) FastMusicStaticObj.transform).GetComponent(typeof(AudioSource)))
                    .volume =
                    ((AudioSource) ((Component) FastMusicStaticObj.transform).GetComponent(typeof(AudioSource))).volume -
                    0.005f;
            }
            else
            {
                ((AudioSource) ((Component) FastMusicStaticObj.transform).GetComponent(typeof(AudioSource))).Stop();
                musicChangeProcess = 0;
            }
            else if (musicChangeProcess == 3)
                if (
                    !(((AudioSource) ((Component) SlowMusicStaticObj.transform).GetComponent(typeof(AudioSource)))
                      .volume >= 1))
                        ((AudioSource) ((Component) SlowMusicStaticObj.transform).GetComponent(typeof(AudioSource)))
                            .volume =
                            ((AudioSource) ((Component) SlowMusicStaticObj.transform).GetComponent(typeof(AudioSource))).volume + 0.001f;
                else
                    musicChangeProcess = 0;
    }

    public static void PlaySound(object soundname)
    {
        AudioSource ua;
        for (int index = 0; index < soundList.Length; index++)
        {
            ua = (AudioSource) soundList[index];
            if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator((object) ((Object) ua.clip).name,
                                                                  soundname) && main.soundeffects)
                ua.Play();
        }
    }

    public static void ChangeSound(object type)
    {
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(type, "fast"))
        {
            musicChangeProcess = 1;
            ((AudioSource) ((Component) FastMusicStaticObj.transform).GetComponent(typeof(AudioSource))).volume = 0;
            ((AudioSource) ((Component) FastMusicStaticObj.transform).GetComponent(typeof(AudioSource))).Play();
        }
        else
        {
            musicChangeProcess = 2;
            ((AudioSource) ((Component) SlowMusicStaticObj.transform).GetComponent(typeof(AudioSource))).volume = 0;
            ((AudioSource) ((Component) SlowMusicStaticObj.transform).GetComponent(typeof(AudioSource))).Play();
        }
    }

    public static void EndSound()
    {
        ((AudioSource) ((Component) FastMusicStaticObj.transform).GetComponent(typeof(AudioSource))).volume = 0;
        ((AudioSource) ((Component) SlowMusicStaticObj.transform).GetComponent(typeof(AudioSource))).volume = 0;
        ((AudioSource) ((Component) endMusicStaticObj.transform).GetComponent(typeof(AudioSource))).Play();
    }

    public static void musicOnOff()
    {
        if (!( main.soundMusic ))
        {
            ((AudioSource) ((Component) FastMusicStaticObj.transform).GetComponent(typeof(AudioSource))).mute = true;
            ((AudioSource) ((Component) SlowMusicStaticObj.transform).GetComponent(typeof(AudioSource))).mute = true;
            ((AudioSource) ((Component) endMusicStaticObj.transform).GetComponent(typeof(AudioSource))).mute = true;
        }
        else
        {
            ((AudioSource) ((Component) FastMusicStaticObj.transform).GetComponent(typeof(AudioSource))).mute = false;
            ((AudioSource) ((Component) SlowMusicStaticObj.transform).GetComponent(typeof(AudioSource))).mute = false;
            ((AudioSource) ((Component) endMusicStaticObj.transform).GetComponent(typeof(AudioSource))).mute = false;
            musicChangeProcess = 3;
            ((AudioSource) ((Component) SlowMusicStaticObj.transform).GetComponent(typeof(AudioSource))).volume =
                ((AudioSource) ((Component) SlowMusicStaticObj.transform).GetComponent(typeof(AudioSource)))
                .volume + 0;
        }
    }

    public virtual void Main()
    {
    }
}
