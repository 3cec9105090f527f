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

    /// <summary>
    /// Nests a placed script's placeholders aDepth levels inside an image, as the scenes hold
    /// them: a level number in its badge, a progress text in its icon.
    /// </summary>
    public static void Frame(Component aPlaced, int aDepth, params string[] aChildren)
    {
        foreach (string tName in aChildren)
        {
            Transform tChild = aPlaced.transform.Find(tName);
            Transform tInner = aPlaced.transform;
            for (int i = 0; i < aDepth; i++)
            {
                Transform tFrame = new GameObject(tName + "Frame" + i).transform;
                tFrame.SetParent(tInner, false);
                if (i == 0) tFrame.gameObject.AddComponent<Image>();
                tInner = tFrame;
            }
            tChild.SetParent(tInner, false);
        }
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
        Frame(tMenu, 2, "mMainSceneLeveNumber0", "mMainSceneLeveNumber1", "mMainSceneLeveNumber2");
        return tMenu;
    }

    public static void Main()
    {
        MainAI tMenu = OpenMainScene();
        EnginePlayer.Run(2f);
        Transform tRoot = tMenu.transform;
        Console.WriteLine("Coins:   " + tRoot.Find("mCoinnumber").GetComponent<Text>().text);
        Console.WriteLine("Stamina: " + tRoot.Find("mPhysicalStrength1").GetComponent<Text>().text + " / 80");
        Console.WriteLine("Level:   " + tRoot.Find("mMainSceneLeveNumber1Frame0/mMainSceneLeveNumber1Frame1/mMainSceneLeveNumber1").GetComponent<Text>().text);
        string tScenes = "";
        for (int i = 0; i < SceneManager.sceneCount; i++) tScenes += (i > 0 ? ", " : "") + SceneManager.GetSceneAt(i).name;
        Console.WriteLine("Scenes:  " + tScenes);
    }
}
