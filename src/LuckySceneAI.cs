/*
 * Runs the lucky-wheel scene. On start it picks title and button sprites by language.
 * ShowLuckyAnimation spins the pointer to a random one of eight sectors, pays out a multiple of
 * GamePref's pending coin count and clears the pending reward values. Two seconds after the spin
 * ends it loads the main scene. The result is chosen before the tween starts; the tween only shows
 * it.
 */
using UnityEngine;
using UnityEngine.UI;
using DD;
using DG;
using DG.Tweening;

public class LuckySceneAI : MonoBehaviour
{
    //游戏抽奖的标题
    [SerializeField]
    private GameObject mLuckySceneTitle;
    //游戏抽奖的标题背景的精灵
    [SerializeField]
    private Sprite[] mLuckySceneTitleSprites;
    //抽奖的指针
    [SerializeField]
    private GameObject mLuckyScenePointer;
    //开始抽奖的按钮
    [SerializeField]
    private GameObject mLuckySceneStartButton;
    //开奖按钮的精灵
    [SerializeField]
    private Sprite[] mLuckySceneStartButtonSprite;
    //得到金币的特效的父物体
    [SerializeField]
    private GameObject mCoinEffectParent;
    //得到金币的特效
    [SerializeField]
    private GameObject mCoinEffect;

    void Start()
    {
        //初始化游戏抽奖的场景
        InitScene();
    }

    void Update()
    {
    }

    /// <summary>
    /// 初始化游戏抽奖的场景
    /// </summary>
    private void InitScene()
    {
        //设置标题的精灵
        if (GamePref.sInstance.mIsShowChinese)
        {
            // Index 0 of both sprite arrays is the Chinese art and index 1 the other, so both
            // arrays need two entries; SetNativeSize resizes each Image to fit the sprite it now
            // holds.
            mLuckySceneTitle.GetComponent<Image>().sprite = mLuckySceneTitleSprites[0];
            mLuckySceneTitle.GetComponent<Image>().SetNativeSize();
            mLuckySceneStartButton.GetComponent<Image>().sprite = mLuckySceneStartButtonSprite[0];
            mLuckySceneStartButton.GetComponent<Image>().SetNativeSize();
        }
        else
        {
            mLuckySceneTitle.GetComponent<Image>().sprite = mLuckySceneTitleSprites[1];
            mLuckySceneTitle.GetComponent<Image>().SetNativeSize();
            mLuckySceneStartButton.GetComponent<Image>().sprite = mLuckySceneStartButtonSprite[1];
            mLuckySceneStartButton.GetComponent<Image>().SetNativeSize();
        }
        
    }
    /// <summary>
    /// 显示抽奖的动画
    /// </summary>
    public void ShowLuckyAnimation()
    {
        //设置按钮不能点击
        mLuckySceneStartButton.GetComponent<Button>().enabled = false;
        //播放旋转的声音
        GamePool.SpawnPlayAudio_旋转的声音(this);

        //获得将要出现的数字的坐标
        int index = UnityEngine.Random.Range(0, 8);
        // Integer Random.Range excludes its upper bound, so index is 0 to 7. The pointer turns ten
        // full turns clockwise (−3600°), then 45° per sector, plus under 15° of jitter so it still
        // lands inside that sector; index 2 ends between −3705° and −3675°.
        float angle = -3600 + index * -45 + UnityEngine.Random.Range(-15f, 15f);
        //显示抽奖的动画
        DOTween.To(() => mLuckyScenePointer.transform.localEulerAngles, x => mLuckyScenePointer.transform.localEulerAngles = x, new Vector3(0, 0, angle), 4f).SetEase(Ease.OutExpo).OnComplete(() => 
        {
            //播放得金币的特效
            PlayCoinEffect(mCoinEffectParent);
            //播放旋转停止的声音
            GamePool.SpawnPlayAudio_旋转停止的声音(this);
            //判断指针走到了哪里计算金币的个数
            switch (index)
            {
                // Sector index pays index + 3 times the pending coin count, truncated by the int
                // cast; for example, 12.5 pending coins on sector 2 add 62, not 62.5.
                case 0:
                    GamePref.sInstance.mCoin += (int)(GamePref.sInstance.mCurrentCoinNumber * 3f);
                    break;
                case 1:
                    GamePref.sInstance.mCoin += (int)(GamePref.sInstance.mCurrentCoinNumber * 4f);
                    break;
                case 2:
                    GamePref.sInstance.mCoin += (int)(GamePref.sInstance.mCurrentCoinNumber * 5f);
                    break;
                case 3:
                    GamePref.sInstance.mCoin += (int)(GamePref.sInstance.mCurrentCoinNumber * 6f);
                    break;
                case 4:
                    GamePref.sInstance.mCoin += (int)(GamePref.sInstance.mCurrentCoinNumber * 7f);
                    break;
                case 5:
                    GamePref.sInstance.mCoin += (int)(GamePref.sInstance.mCurrentCoinNumber * 8f);
                    break;
                case 6:
                    GamePref.sInstance.mCoin += (int)(GamePref.sInstance.mCurrentCoinNumber * 9f);
                    break;
                case 7:
                    GamePref.sInstance.mCoin += (int)(GamePref.sInstance.mCurrentCoinNumber * 10f);
                    break;
                default:
                    break;
            }
            //初始化金币的个数
            GamePref.sInstance.mCurrentCoinNumber = 0f;
            //发送消息修改金币的个数
            DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
            //初始化幸运的值
            GamePref.sInstance.mLuckyValue = 0;
            //等待2秒跳转到主场景中
            this.DelayCall(2f, () => {
                //最后回到主场景
                if (GamePref.sInstance.mGameState == GamePref.GameState.GameSuccseeed)
                {
                    // Only a won round raises difficulty, by half, up to 30: 10 becomes 15, while
                    // 25 would become 37.5 and is clamped to 30.
                    GamePref.sInstance.mDegreeOfDifficulty *= 1.5f;
                    if (GamePref.sInstance.mDegreeOfDifficulty > 30)
                    {
                        GamePref.sInstance.mDegreeOfDifficulty = 30f;
                    }
                }
                // The start button disabled at the spin is not re-enabled here; leaving the scene
                // ends the round.
                DDLoadLevel.LoadRoot("main");
            });
        });
    }
    /// <summary>
    /// 播放金币特效
    /// </summary>
    private void PlayCoinEffect(GameObject aGo)
    {
        //克隆一份金币的特效
        GameObject aCoinEffect = GameObject.Instantiate(mCoinEffect);
        //设置金币特效的父亲
        aCoinEffect.transform.parent = mCoinEffectParent.transform;
        //设置金币的特效的坐标值
        aCoinEffect.transform.position = aGo.transform.position;
        //设置游戏物体及其子孙物体的Layer，这是UI层级说明用UI层级
        aCoinEffect.ddexSetLayer把父Layer赋给本对象及其子孙();
    }
}
