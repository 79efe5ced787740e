// Prefabs that the hazard scripts instantiate, as the editor's would be: named as the scripts look for their clones.
using System;
using UnityEngine;

public static class Hazards
{
    /// <summary>
    /// Makes a named object with a picture, lets the optional wire callback add components before
    /// the object becomes a prefab, and returns the prefab's transform; a null wire is skipped.
    /// </summary>
    public static Transform Prefab(string name, Action<GameObject> wire = null)
    {
        GameObject go = Scenes.Make(name);
        Scenes.Picture(go);
        wire?.Invoke(go);
        return Engine.Prefab(go);
    }

    /// <summary>
    /// Adds a box of the given size to go, passing trigger through, plus a kinematic Rigidbody2D,
    /// and returns the same object so it can be used inline.
    /// </summary>
    public static GameObject Kinematic(GameObject go, float width, float height, bool trigger = true)
    {
        Scenes.Box(go, width, height, trigger);
        go.AddComponent<Rigidbody2D>().isKinematic = true;
        return go;
    }

    /// <summary>
    /// The controller's prekurz gets a fresh Dust prefab, so each container made here has its own
    /// copy rather than one shared between calls.
    /// </summary>
    public static GameObject KurzContainer() => Game.Add("kurzContainer", 0, 0, null, go => go.AddComponent<kurzController>().prekurz = Dust());

    public static Transform Dust()
    {
        // The dust's sound is set to play on awake, so each clone sounds as soon as it appears
        // without any call from the script.
        GameObject dust = Scenes.Make("oblok-kurzu");
        Scenes.Picture(dust, "kurz");
        Scenes.Audio(dust, "kurz").playOnAwake = true;
        dust.AddComponent<kurzScript>();
        return Engine.Prefab(dust);
    }

    public static Transform Portal()
    {
        GameObject portal = Scenes.Make("portal_0");
        Scenes.Picture(portal, "portal");
        Scenes.Audio(portal, "portal");
        portal.AddComponent<portalFlyUp>();
        return Engine.Prefab(portal);
    }
}
