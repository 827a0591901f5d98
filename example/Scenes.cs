// The scenes that the engine would load, built as objects on the stand-in engine: each object of a
// scene sits 10 units along x from the one before, so that a look at one meets only it.
using System.Reflection;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Objects made since the last Build. Object n sits at x = 10n, so the first is at 10 and the
    /// third at 30. With 0.5-radius colliders, a ray aimed at one never meets its neighbours.
    /// </summary>
    private static int placed;

    public static void Build(string scene)
    {
        // Restarting the count gives a scene the same positions whatever was built before it.
        placed = 0;
        // A scene name not listed here builds nothing.
        switch (scene)
        {
            case "MenuTitle": TitleScene(); break;
            case "GameMain": GameMainScene(); break;
            case "GameOver": Text("TxtGameOver").AddComponent<GameOver>(); break;
            case "NewScene": Text("TxtError").AddComponent<Error>(); break;
        }
    }

    private static void TitleScene()
    {
        GameObject camera = Make("CameraTitle");
        camera.AddComponent<SaveLoad>();
        camera.AddComponent<MenuTitle>();
        camera.AddComponent<Opening>();
        Text("TxtTitle");
        Text("TextOpening");
        Make("title2");
    }

    private static void GameMainScene()
    {
        GameObject player = Make("First Person Controller");
        player.AddComponent<GameMain>();
        player.AddComponent<GameMainAboutItemBtn>();
        player.AddComponent<CameraChanger>();
        // The screen output shows this texture by its name, as "image crosshair".
        player.AddComponent<Crosshair>().crosshairImg = new Texture2D(32, 32) { name = "crosshair" };
        player.AddComponent<Msg>();
        Make("Main Camera");
        // Both spare cameras start disabled. The airship test expects CameraAirShip's camera to be
        // enabled only later, by a script.
        Make("CameraStairUp").camera.enabled = false;
        Make("CameraAirShip").camera.enabled = false;
        GameObject aboutItem = Make("GOAboutItem");
        aboutItem.AddComponent<PrefabScript>().PrefabAboutItem = Make("PrefabAboutItem").transform;
        aboutItem.AddComponent<AboutItem>();
        for (int i = 1; i <= 3; i++)
        {
            GameObject password = Make("GOPassword" + i);
            Set(password.AddComponent<PrefabScript>(), "PrefabPassword" + i, Make("PrefabPassword" + i).transform);
            Set(password.AddComponent<Password>(), "isPass" + i, true);
        }
        Make("GOStairUp").AddComponent<CameraStairUp>();
        foreach (string sound in new[] { "getItem", "kachi", "save", "alert2", "ZZZending" }) Make(sound);
        Hide(Text("TxtEnding")).AddComponent<Ending>();
        foreach (string text in new[] { "TxtCoin", "House2Pass1000", "House2Pass100", "House2Pass10", "House2Pass1", "TextBoxPasss" }) Hide(Text(text));
        // The airship starts unseen and without a collider, so rays pass it until something
        // enables both.
        Hide(Make("ObjAirShip")).collider.enabled = false;
        foreach (string hidden in new[] { "ObjHouse1Door2", "ObjHouse1ObjHouse2Door2", "ObjHouse2ObjHouse2Door2", "ObjHouseObjHouse2Door2", "ObjBoxWo", "ItemBatt", "ItemTreasure" }) Hide(Make(hidden));
        // This makes ObjBoxWo1 to ObjBoxWo10 but ItemBatt1 to ItemBatt11.
        for (int i = 1; i <= 11; i++)
        {
            if (i <= 10) Hide(Make("ObjBoxWo" + i));
            Hide(Make("ItemBatt" + i));
        }
        foreach (string noCollider in new[] { "ItemBattery", "ItemKey", "LightStairUp" }) Make(noCollider).collider.enabled = false;
        foreach (string light in new[] { "LightSickle", "LightBar", "LightRadio", "LightBox", "Lightflashlight", "LightMemoDrum", "LightBag", "LightKey", "LightNet", "LightBinoclars", "LightBoxWood1", "LightBattery", "ZZZPoint light" }) Make(light).light.enabled = false;
        // Find gives the first object of that name, which is the one made just above.
        GameObject.Find("LightStairUp").light.enabled = false;
        Make("flashlight").light.enabled = true;
        foreach (string other in new[] { "ItemBar", "ItemBinoculars", "ItemBoxTop", "ObjBagTop", "ItemFlashlight1", "ItemMemoDrum", "ItemNet", "ItemScrewdriver", "ItemSickle",
            "ObjHouse1Door1", "ObjHouse2Door1", "ObjHouseObjHouse2Door1", "ObjHouse4", "ObjHouse1Parts", "GORadio", "ObjDrumBlack", "ObjCaveDoor", "ObjCaveD6_MATERIAL6",
            "ZZZWater Ike Nighttime Simple Water", "ObjBoxWood", "ObjKusa", "ObjKusaTop", "ObjPalmTree" }) Make(other);
        for (int i = 1; i <= 10; i++)
        {
            Make("ItemCoin" + i);
            Make("LightC" + i).light.enabled = false;
            Set(Make("SpotC" + i).AddComponent<Coin>(), "c" + i, true);
        }
        // There is one spot per public bool field of ItemObject. The spot name drops the field's
        // first two characters, so a field "xxBar" gives "SpotBar". Each spot's script has only
        // its own flag set.
        foreach (FieldInfo flag in typeof(ItemObject).GetFields())
        {
            if (flag.FieldType == typeof(bool)) Set(Make("Spot" + flag.Name.Substring(2)).AddComponent<ItemObject>(), flag.Name, true);
        }
    }

    private static GameObject Make(string name)
    {
        GameObject obj = new GameObject(name);
        obj.transform.position = new Vector3(10 * ++placed, 0, 0);
        return obj;
    }

    private static GameObject Text(string name)
    {
        GameObject obj = Make(name);
        // Asking for the TextMesh attaches one now, so it exists before any script reads it.
        obj.GetComponent(typeof(TextMesh));
        return obj;
    }

    private static GameObject Hide(GameObject obj)
    {
        obj.renderer.enabled = false;
        return obj;
    }

    private static void Set(object script, string field, object value)
    {
        // Only public fields are found. An unknown name makes GetField return null, and SetValue
        // then throws.
        script.GetType().GetField(field).SetValue(script, value);
    }
}
