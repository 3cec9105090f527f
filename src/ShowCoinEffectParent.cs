/*
 * Plays coin fly-to-counter animations with DOTween and credits the coins when they land. Start
 * picks a world-space target, a coin icon, from this object's own name. CreateShowCoin then clones
 * the serialized coin prefab under this transform and tweens each clone to that target. For the
 * burst types, clones first pop out from the local origin to distinct points on an ellipse from
 * GetShowCoinEffectPos, then home in, and only the last clone of a GCDICoin burst credits GamePref
 * and raises the coin-change event. Single-coin types start at a given world point and each credit
 * their own value on arrival.
 */
using DG.Tweening;
using DD;
using System.Collections.Generic;
using UnityEngine;

public class ShowCoinEffectParent : MonoBehaviour
{
    /// <summary>
    /// Prefab cloned for every coin; it must carry a CoinTypeController, because each clone's type
    /// is set through that component right after Instantiate.
    /// </summary>
    [SerializeField]
    GameObject mShowCoin;
    /// <summary>
    /// World-space point every coin flies to in its final tween; it keeps its default zero vector
    /// if Start finds no matching object name.
    /// </summary>
    Vector3 mTargetPosition;
    /// <summary>
    /// Picks the target icon by matching this object's name against four fixed names, so the same
    /// component can serve the game, failed, success and main scenes. The leading "/" in each Find
    /// path starts the search at a root object, and the icon must exist when Start runs.
    /// </summary>
    void Start()
    {
        if (gameObject.name == "GameSceneShowCoinEffectParent")
        {
            mTargetPosition = GameObject.Find("/GameSceneCanvas/GameHide/GameSceneCurrentCoinIcon").transform.position;
        }
        else if (gameObject.name == "FailedShowCoinEffectParent")
        {
            mTargetPosition = GameObject.Find("/FailedSceneCanvas/FailedSceneParent/FailedSceneTotalCoinIcon").transform.position;
        }
        else if (gameObject.name == "SuccessSceneShowCoinEffectParent")
        {
            mTargetPosition = GameObject.Find("/SuccessSceneCanvas/SuccessSceneParent/SuccessSceneTotalCoinIcon").transform.position;
        }
        else if (gameObject.name == "ShowCoinEffectParent")
        {
            mTargetPosition = GameObject.Find("/MainSceneCanvas/MainSceneCoinIcon").transform.position;
        }
    }
    void Update()
    {
      
    }
    /// <summary>
    /// Returns shareCount points spaced evenly in angle around an ellipse centred on the origin,
    /// with horizontal radius radiu1 and vertical radius radiu0. For example, with shareCount 4 and
    /// radii 100 and 200, the angles 0, 90, 180 and 270 give about (200,0), (0,100), (-200,0) and
    /// (0,-100).
    /// </summary>
    List<Vector3> GetShowCoinEffectPos(float radiu0,float radiu1,int shareCount)
    {
        List<Vector3> allPos = new List<Vector3>();
        float radiu00 = radiu0;
        float radiu11 = radiu1;
        float ange = 0;
        // Multiplying by 1.0f forces float division, so the step stays exact for counts that do
        // not divide 360, such as 360/7 ≈ 51.43 degrees.
        float perangeAng = 360 / (shareCount * 1.0f);
        for (int i = 0; i < shareCount; i++)
        {
            // Converts the running angle from degrees to radians for Mathf.Cos and Mathf.Sin.
            float hudu = ange / 180 * Mathf.PI;
            float x = radiu11 * Mathf.Cos(hudu);
            float y = radiu00 * Mathf.Sin(hudu);
            allPos.Add(new Vector3(x, y, 0));
            ange += perangeAng;
        }
        return allPos;
    }
    /// <summary>
    /// Spawns the animation for one coin type. aPos is used only by the single-coin types, and
    /// aMultiple only scales the GCDICoin credit.
    /// </summary>
    public void CreateShowCoin(CoinType aCoinType, Vector3 aPos,int aMultiple)
    {
        switch (aCoinType)
        {
            case CoinType.GCDICoin:
                // The integer Random.Range excludes its upper bound, so the ellipse gets 20 to 72
                // points and the burst asks for 3 to 40 coins.
                List<Vector3> aDailyIncomeAllPos= GetShowCoinEffectPos(100, 200, Random.Range(20, 73));
                int mShowCoinCount=Random.Range(3, 41);
                // When more coins are asked for than there are points, one coin goes to every
                // point in order, so the burst size is capped at the point count.
                if (mShowCoinCount > aDailyIncomeAllPos.Count)
                {
                    for (int i = 0; i < aDailyIncomeAllPos.Count; i++)
                    {
                        // go is declared inside the loop, so each OnComplete closure captures its
                        // own clone rather than a shared variable.
                        GameObject go= Instantiate(mShowCoin);
                        go.GetComponent<CoinTypeController>().SetCoinType(aCoinType);
                        go.transform.parent = transform;
                        // Starting at zero scale at the local origin and scaling to 1 over 0.3 s
                        // makes each coin pop out of this transform's centre.
                        go.transform.localScale = new Vector3(0, 0, 0);
                        go.transform.localPosition = new Vector3(0, 0, 0);
                        go.transform.DOScale(new Vector3(1, 1, 1),0.3f);                   
                        // Only the coin created last carries the credit. Move durations are
                        // random, so it may land before or after the others.
                        if (i == aDailyIncomeAllPos.Count - 1)
                        {
                            go.transform.DOLocalMove(aDailyIncomeAllPos[i],Random.Range(0.2f,0.5f))
                            .OnComplete(() => {
                                go.transform.DOMove(new Vector3(mTargetPosition.x, mTargetPosition.y, mTargetPosition.z), 0.5f)
                                .SetDelay(0.5f).OnComplete(() =>
                                {
                                    // The income value is cast to int before multiplying, so a
                                    // fractional part is dropped: a value of 15.7 with aMultiple 2
                                    // adds 30.
                                    GamePref.sInstance.mCoin += aMultiple * (int)GamePref.sInstance.mDailyIncomeGetCoinValue;
                                    // Clearing the stored income and both counters after crediting
                                    // keeps the same income from being added twice.
                                    GamePref.sInstance.mDailyIncomeGetCoinValue = 0;
                                    GamePref.sInstance.mDailyIncomeCoinAddDominanceTimes = 0;
                                    GamePref.sInstance.mDailyIncomeCoinAddSubTimes = 0;
                                    DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数);
                                    // Each clone destroys itself after arriving, so no coin
                                    // objects outlive the animation.
                                    Destroy(go.gameObject);
                                });
                            });
                        }
                        else
                        {
                            go.transform.DOLocalMove(aDailyIncomeAllPos[i], Random.Range(0.2f, 0.5f))
                            .OnComplete(() => {
                                go.transform.DOMove(new Vector3(mTargetPosition.x, mTargetPosition.y, mTargetPosition.z), 0.5f)
                                .SetDelay(0.5f).OnComplete(() =>
                                {
                                    Destroy(go.gameObject);
                                });
                            });
                        }
                    }                  
                }
                else
                {
                    for (int i = 0; i < mShowCoinCount; i++)
                    {
                        // Draws a point still left in the list. The RemoveAt at the end of this
                        // iteration makes every coin in the burst land on a different point.
                        int randomIndex = Random.Range(0, aDailyIncomeAllPos.Count);
                        GameObject go = Instantiate(mShowCoin);
                        go.GetComponent<CoinTypeController>().SetCoinType(aCoinType);
                        go.transform.parent = transform;
                        go.transform.localScale = new Vector3(0, 0, 0);
                        go.transform.localPosition = new Vector3(0, 0, 0);
                        go.transform.DOScale(new Vector3(1, 1, 1), 0.3f);

                        if (i == mShowCoinCount - 1)
                        {                         
                            go.transform.DOLocalMove(aDailyIncomeAllPos[randomIndex], Random.Range(0.2f, 0.5f))
                            .OnComplete(() => {
                                go.transform.DOMove(new Vector3(mTargetPosition.x, mTargetPosition.y, mTargetPosition.z), 0.5f)
                                .SetDelay(0.5f).OnComplete(() =>
                                {
                                    GamePref.sInstance.mCoin += aMultiple * (int)GamePref.sInstance.mDailyIncomeGetCoinValue;
                                    GamePref.sInstance.mDailyIncomeGetCoinValue = 0;
                                    GamePref.sInstance.mDailyIncomeCoinAddDominanceTimes = 0;
                                    GamePref.sInstance.mDailyIncomeCoinAddSubTimes = 0;
                                    DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数);
                                    Destroy(go.gameObject);
                                });
                            });
                        }
                        else
                        {
                            go.transform.DOLocalMove(aDailyIncomeAllPos[randomIndex], Random.Range(0.2f, 0.5f))
                            .OnComplete(() => {
                                go.transform.DOMove(new Vector3(mTargetPosition.x, mTargetPosition.y, mTargetPosition.z), 0.5f)
                                .SetDelay(0.5f).OnComplete(() =>
                                {
                                    Destroy(go.gameObject);
                                });
                            });
                        }
                        // Removal happens after the tweens are set up, so the index used above is
                        // still valid. It also shrinks the range for the next draw, and there are
                        // always enough points because this branch runs only when the count does
                        // not exceed them.
                        aDailyIncomeAllPos.RemoveAt(randomIndex);
                    }
                }
                // Each coin's path takes at most 0.5 s outward plus a 0.5 s delay plus 0.5 s
                // inward, 1.5 s in all. The 2-second call therefore comes after every coin of this
                // burst has landed.
                this.DelayCall(2f, () =>
                {
                    GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().InitUpgradeSystemShow();
                });
                break;
            case CoinType.GCoin:
                // A single coin spawned at full scale at the world point aPos, with no pop-out
                // stage.
                GameObject go3 = Instantiate(mShowCoin);
                go3.GetComponent<CoinTypeController>().SetCoinType(aCoinType);
                go3.transform.parent = transform;
                go3.transform.localScale = new Vector3(1, 1, 1);
                go3.transform.position = aPos;               
                // The 0.5 s delay holds the coin in place before it moves to the target over 0.5
                // s.
                go3.transform.DOMove(new Vector3(mTargetPosition.x, mTargetPosition.y, mTargetPosition.z), 0.5f)
                .SetDelay(0.5f).OnComplete(() => {
                    GamePool.SpawnPlayAudio_吃到金币的声音(this);
                    // The snake-body coin value is read when the coin lands, not when it spawns,
                    // and it is added to mCurrentCoinNumber rather than to mCoin.
                    float mCoinValue = GamePref.sInstance.mSnakeBodyCoinValue;
                    GamePref.sInstance.mCurrentCoinNumber += mCoinValue;
                    DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数);
                    Destroy(go3.gameObject);
                });
                break;
            case CoinType.RGCoin:
                GameObject go4 = Instantiate(mShowCoin);
                go4.GetComponent<CoinTypeController>().SetCoinType(aCoinType);
                go4.transform.parent = transform;
                go4.transform.localScale = new Vector3(1, 1, 1);
                go4.transform.position = aPos;
                go4.transform.DOMove(new Vector3(mTargetPosition.x, mTargetPosition.y, mTargetPosition.z), 0.5f)
                .SetDelay(0.5f).OnComplete(() => {
                    GamePool.SpawnPlayAudio_吃到金币的声音(this);
                    // The same flight as GCoin, but it credits the obstacle coin value instead.
                    float mCoinValue = GamePref.sInstance.mObstacleCoinValue;
                    GamePref.sInstance.mCurrentCoinNumber += mCoinValue;
                    DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数);
                    Destroy(go4.gameObject);
                });
                break;          
            case CoinType.None:
                // The same burst layout and counts as GCDICoin, but no coin credits anything and
                // no delayed call follows. The animation here is purely visual.
                List<Vector3> aDailyIncomeAllPos2 = GetShowCoinEffectPos(100, 200, Random.Range(20, 73));
                int mShowCoinCount2 = Random.Range(3, 41);
                if (mShowCoinCount2 > aDailyIncomeAllPos2.Count)
                {
                    for (int i = 0; i < aDailyIncomeAllPos2.Count; i++)
                    {
                        GameObject go = Instantiate(mShowCoin);
                        go.GetComponent<CoinTypeController>().SetCoinType(aCoinType);
                        go.transform.parent = transform;
                        go.transform.localScale = new Vector3(0, 0, 0);
                        go.transform.localPosition = new Vector3(0, 0, 0);
                        go.transform.DOScale(new Vector3(1, 1, 1), 0.3f);
                        // This call is made only in the None burst, after the clone has been
                        // parented under this transform.
                        go.gameObject.ddexSetLayer把父Layer赋给本对象及其子孙();
                        // Both branches here end the same way, since no coin in this burst changes
                        // GamePref.
                        if (i == aDailyIncomeAllPos2.Count - 1)
                        {
                            go.transform.DOLocalMove(aDailyIncomeAllPos2[i], Random.Range(0.2f, 0.5f))
                            .OnComplete(() => {
                                go.transform.DOMove(new Vector3(mTargetPosition.x, mTargetPosition.y, mTargetPosition.z), 0.5f)
                                .SetDelay(0.5f).OnComplete(() =>
                                 {
                                     Destroy(go.gameObject);
                                 });
                            });
                        }
                        else
                        {
                            go.transform.DOLocalMove(aDailyIncomeAllPos2[i], Random.Range(0.2f, 0.5f))
                            .OnComplete(() => {
                                go.transform.DOMove(new Vector3(mTargetPosition.x, mTargetPosition.y, mTargetPosition.z), 0.5f)
                                .SetDelay(0.5f).OnComplete(() =>
                                 {
                                     Destroy(go.gameObject);
                                 });
                            });
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < mShowCoinCount2; i++)
                    {
                        int randomIndex = Random.Range(0, aDailyIncomeAllPos2.Count);
                        GameObject go = Instantiate(mShowCoin);
                        go.GetComponent<CoinTypeController>().SetCoinType(aCoinType);
                        go.transform.parent = transform;
                        go.transform.localScale = new Vector3(0, 0, 0);
                        go.transform.localPosition = new Vector3(0, 0, 0);
                        go.transform.DOScale(new Vector3(1, 1, 1), 0.3f);
                        go.gameObject.ddexSetLayer把父Layer赋给本对象及其子孙();
                        if (i == mShowCoinCount2 - 1)
                        {
                            go.transform.DOLocalMove(aDailyIncomeAllPos2[randomIndex], Random.Range(0.2f, 0.5f))
                            .OnComplete(() => {
                                go.transform.DOMove(new Vector3(mTargetPosition.x, mTargetPosition.y, mTargetPosition.z), 0.5f)
                                .SetDelay(0.5f).OnComplete(() =>
                                {
                                    Destroy(go.gameObject);
                                });
                            });
                        }
                        else
                        {
                            go.transform.DOLocalMove(aDailyIncomeAllPos2[randomIndex], Random.Range(0.2f, 0.5f))
                            .OnComplete(() => {
                                go.transform.DOMove(new Vector3(mTargetPosition.x, mTargetPosition.y, mTargetPosition.z), 0.5f)
                                .SetDelay(0.5f).OnComplete(() =>
                                 {
                                     Destroy(go.gameObject);
                                 });
                            });
                        }
                        // As in the GCDICoin burst, removing the used point keeps the remaining
                        // coins on distinct positions.
                        aDailyIncomeAllPos2.RemoveAt(randomIndex);
                    }
                }
                break;
        }
    }
}
