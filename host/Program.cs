// Stands in for the Unity player: starts the game as the engine would, by loading the first scene
// (main) and placing the menu's objects, with blank placeholders where its scene holds art. Then it
// runs two seconds of frames and prints what the menu shows and which scenes are loaded.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>The engine player's part of starting the game.</summary>
public static class Player
{
    /// <summary>
    /// Places a script as its scene holds it: EnginePlayer gives its references blank
    /// placeholders, and each placeholder object here also gets the graphics of a UI object, an
    /// Image and a Text, which the scripts read and fill in.
    /// </summary>
    public static T Place<T>(string aPath) where T : Component
    {
        T tPlaced = EnginePlayer.Place<T>(aPath);
        foreach (Transform tChild in tPlaced.transform)
        {
            if (tChild.GetComponents<Component>().Length > 1) continue;
            tChild.gameObject.AddComponent<Image>();
            tChild.gameObject.AddComponent<Text>();
        }
        return tPlaced;
    }

    /// <summary>Gives a placed script's array of references the length its scene holds.</summary>
    public static void Hold(Component aPlaced, string aField, int aLength)
    {
        FieldInfo tField = aPlaced.GetType().GetField(aField, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        Array tArray = (Array)tField.GetValue(aPlaced);
        Array tHeld = Array.CreateInstance(tArray.GetType().GetElementType(), aLength);
        Array.Copy(tArray, tHeld, aLength);
        tField.SetValue(aPlaced, tHeld);
    }

    /// <summary>Loads the main scene and places its menu, as the scene file holds it.</summary>
    public static MainAI OpenMainScene()
    {
        DD.DDLoadLevel.LoadRoot("main");
        const string tMenuPath = "/MainSceneCanvas/MainAI";
        MainAI tMenu = Place<MainAI>(tMenuPath);
        Place<DailyIncomeUpgradeButton>(tMenuPath + "/mDailyIncomeUpgradeButton");
        // Eight sub weapons, each with an owned and a default icon.
        Hold(Place<SubWeaponUpgradeButton>(tMenuPath + "/mSubWeaponUpgradeButton"), "mSubWeaponIcon", 8);
        Place<WeaponUpgradeButton>(tMenuPath + "/mWeaponUpgradeButton");
        Transform tRoot = tMenu.transform;
        tRoot.Find("mButtonGameObjects0").gameObject.AddComponent<Animator>();
        tRoot.Find("mGuide_mask").gameObject.AddComponent<Guide>();
        // Each level number sits in a badge image two levels up.
        for (int i = 0; i < 3; i++)
        {
            var tBadge = new GameObject("LevelBadge" + i);
            tBadge.AddComponent<Image>();
            tBadge.transform.SetParent(tRoot, false);
            var tFrame = new GameObject("Frame");
            tFrame.transform.SetParent(tBadge.transform, false);
            tRoot.Find("mMainSceneLeveNumber" + i).SetParent(tFrame.transform, false);
        }
        return tMenu;
    }

    public static void Main()
    {
        MainAI tMenu = OpenMainScene();
        EnginePlayer.Run(2f);
        Transform tRoot = tMenu.transform;
        Console.WriteLine("Coins:   " + tRoot.Find("mCoinnumber").GetComponent<Text>().text);
        Console.WriteLine("Stamina: " + tRoot.Find("mPhysicalStrength1").GetComponent<Text>().text + " / 80");
        Console.WriteLine("Level:   " + tRoot.Find("LevelBadge1/Frame/mMainSceneLeveNumber1").GetComponent<Text>().text);
        string tScenes = "";
        for (int i = 0; i < SceneManager.sceneCount; i++) tScenes += (i > 0 ? ", " : "") + SceneManager.GetSceneAt(i).name;
        Console.WriteLine("Scenes:  " + tScenes);
    }
}
