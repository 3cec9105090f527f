/*
 * Checks the DD framework rules the game relies on, each test starting from the fresh world
 * GameTest builds and moving time with EnginePlayer. Events reach the listeners added for their
 * type and stop reaching one whose owner is destroyed. The scene stack grows by pushes and shrinks
 * by pops. A named delay call can be cancelled by name from another component. The pool hands a
 * despawned object back to the next spawn of the same path.
 */
using System.Collections.Generic;
using DD;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The framework rules the game's jobs rest on: events, the scene stack, delayed calls and the pool.
/// </summary>
public class DDTests : GameTest
{
    /// <summary>
    /// An empty component that only owns listeners and delay calls, so that destroying its object
    /// is what the tests check against.
    /// </summary>
    private class Probe : MonoBehaviour
    {
    }

    [Fact]
    public void EventsReachListenersAndSkipDestroyedOwners()
    {
        Probe lKept = new GameObject("Kept").AddComponent<Probe>();
        Probe lGone = new GameObject("Gone").AddComponent<Probe>();
        List<string> lHeard = new List<string>();
        // The listeners are added once through the static call and once through the owner's
        // extension, and both must be heard, the kept one first.
        DDEvent.AddListener(lKept, GameEventType.ChangeCoin_修改金币的个数, d => lHeard.Add("kept " + d));
        lGone.AddListener(GameEventType.ChangeCoin_修改金币的个数, d => lHeard.Add("gone " + d), null);

        DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, 5);
        Assert.Equal(new[] { "kept 5", "gone 5" }, lHeard);

        // The frame lets the Destroy take effect before the next send.
        Object.Destroy(lGone.gameObject);
        EnginePlayer.Frame();
        lHeard.Clear();
        // Sent with no value, the listener's text ends after "kept ". The ShowSnakeType send must
        // reach no ChangeCoin listener, so one entry is left.
        DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数);
        DDEvent.SendEvent(GameEventType.ShowSnakeType_修改蛇的皮肤类型);
        Assert.Equal(new[] { "kept " }, lHeard);
    }

    [Fact]
    public void SceneStackPushesPopsAndReplaces()
    {
        DDLoadLevel.LoadRoot("main");
        DDLoadLevel.PushScene("ShopScene");
        DDLoadLevel.PushScene("SettingScene");
        EnginePlayer.Frame();
        Assert.Equal(new[] { "main", "ShopScene", "SettingScene" }, LoadedScenes());

        DDLoadLevel.PopScene(1);
        EnginePlayer.Frame();
        Assert.Equal(new[] { "main", "ShopScene" }, LoadedScenes());

        // Pops one scene, then pushes PlotScene: main and ShopScene become main and PlotScene.
        DDLoadLevel.LoadByPop("PlotScene", 1);
        EnginePlayer.Frame();
        Assert.Equal(new[] { "main", "PlotScene" }, LoadedScenes());

        // A new root replaces the whole stack.
        DDLoadLevel.LoadRoot("GameScene");
        EnginePlayer.Frame();
        Assert.Equal(new[] { "GameScene" }, LoadedScenes());
    }

    [Fact]
    public void NamedDelayCallFiresAfterItsDelayAndDelayKillCancelsIt()
    {
        Transform lCaller = new GameObject("Caller").transform;
        Probe lOther = new GameObject("Other").AddComponent<Probe>();
        List<int> lFired = new List<int>();
        lCaller.DelayCall("Magnet1", 0.5f, () => lFired.Add(1));
        lCaller.DelayCall<int>("TimerName0", 0.5f, i => lFired.Add(i), 2);

        EnginePlayer.Run(0.4f);
        Assert.Empty(lFired);
        // A name is cancelled whichever component asks, as GameAI does for Snake's names.
        lOther.DelayKill("TimerName0");
        // 0.4 + 0.2 = 0.6 s passes both 0.5 s delays, yet only Magnet1 adds its 1; the cancelled
        // call would have added 2.
        EnginePlayer.Run(0.2f);
        Assert.Equal(new[] { 1 }, lFired);

        // A call whose component is destroyed does not run.
        lCaller.DelayCall(0.1f, () => lFired.Add(3));
        Object.Destroy(lCaller.gameObject);
        EnginePlayer.Run(0.2f);
        Assert.Equal(new[] { 1 }, lFired);
    }

    [Fact]
    public void DespawnedObjectIsReusedByTheNextSpawnOfItsPath()
    {
        DDLoadLevel.LoadRoot("GameScene");
        Scene lScene = SceneManager.GetActiveScene();
        GameObject lBullet = DDPool.SpawnGO(lScene, "Prefabs/Bullet/Bullet/BulletBlue");
        Assert.Equal("GameScene", lBullet.scene.name);

        DDPool.Despawn(lBullet.transform);
        Assert.False(lBullet.activeSelf);
        // A different path does not take the despawned blue bullet. Only the next spawn of its own
        // path does, and it comes back active.
        Assert.NotSame(lBullet, DDPool.SpawnGO(lScene, "Prefabs/Bullet/Bullet/BulletRed"));
        GameObject lAgain = DDPool.SpawnGO(lScene, "Prefabs/Bullet/Bullet/BulletBlue");
        Assert.Same(lBullet, lAgain);
        Assert.True(lAgain.activeSelf);
    }
}
