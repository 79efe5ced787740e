// Prefabs that the hazard scripts instantiate, as the editor's would be: named as the scripts look for their clones.
using UnityEngine;

public static class Hazards
{
    public static Transform Dust()
    {
        GameObject dust = Scenes.Make("oblok-kurzu");
        Scenes.Picture(dust, "kurz");
        dust.AddComponent<AudioSource>();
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
