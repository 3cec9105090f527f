using System;
using System.Reflection;
using DD;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

/// <summary>
/// Base of the game's tests: each test starts a fresh process (engine, saved prefs, the game's
/// singletons and the stand-ins' switches) and places scenes as the host does.
/// </summary>
public abstract class GameTest
{
    const BindingFlags cAll = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    protected GameTest()
    {
        EnginePlayer.Reset();
        SetStatic(typeof(GamePref), "sMe", null);
        SetStatic(typeof(AutoFunction), "sInstance", null);
        SetStatic(typeof(CreateRule), "sInstance", null);
        SetStatic(typeof(GameGlobalInit), "sIsInited", false);
        GamePref._mIsShowChinese = false;
        DDAd.sInstance.pIsWatchedForTest = false;
        DDVibrator.sRequests.Clear();
    }

    /// <summary>Places a script with the placeholders its scene holds (see host/Program.cs).</summary>
    protected static T Place<T>(string aPath) where T : Component { return Player.Place<T>(aPath); }

    /// <summary>Sets a serialized or private field, as the engine or a scene does.</summary>
    protected static void Set(object aTarget, string aField, object aValue) { Field(aTarget.GetType(), aField).SetValue(aTarget, aValue); }

    /// <summary>Reads a private field the game computed.</summary>
    protected static T Get<T>(object aTarget, string aField) { return (T)Field(aTarget.GetType(), aField).GetValue(aTarget); }

    /// <summary>Points a placed script's reference at the scene's own object, in the stead of its blank placeholder.</summary>
    protected static void Refer(Component aOwner, string aField, Component aObject)
    {
        UnityEngine.Object.DestroyImmediate(Get<Component>(aOwner, aField).gameObject);
        Set(aOwner, aField, aObject);
    }

    /// <summary>The names of the loaded scenes, the root first.</summary>
    protected static string[] LoadedScenes()
    {
        var tNames = new string[SceneManager.sceneCount];
        for (int i = 0; i < tNames.Length; i++) tNames[i] = SceneManager.GetSceneAt(i).name;
        return tNames;
    }

    /// <summary>Places objects into a loaded scene, as its scene file holds them: a pushed scene loads additively and is not the active one.</summary>
    protected static void InScene(string aScene, Action aPlace)
    {
        Scene tActive = SceneManager.GetActiveScene();
        SceneManager.SetActiveScene(SceneManager.GetSceneByName(aScene));
        aPlace();
        SceneManager.SetActiveScene(tActive);
    }

    /// <summary>Places a script into a loaded scene (see InScene).</summary>
    protected static T PlaceIn<T>(string aScene, string aPath) where T : Component
    {
        T tPlaced = null;
        InScene(aScene, () => tPlaced = Place<T>(aPath));
        return tPlaced;
    }

    protected static void SetStatic(Type aType, string aField, object aValue) { Field(aType, aField).SetValue(null, aValue); }

    /// <summary>Selects the pressed button, as the event system does before the click handler runs.</summary>
    protected static void Press(GameObject aButton) { EventSystem.current.SetSelectedGameObject(aButton); }

    static FieldInfo Field(Type aType, string aName)
    {
        for (Type t = aType; t != null; t = t.BaseType)
        {
            FieldInfo tField = t.GetField(aName, cAll | BindingFlags.DeclaredOnly);
            if (tField != null) return tField;
        }
        throw new MissingFieldException(aType.Name, aName);
    }
}
