/*
 * Drives the weapon upgrade panel. It shows a bobbing prompt when coins cover either upgrade,
 * fills in the damage and speed levels, values and costs from GamePref and UpgradeSystem, and
 * fades the panel in and out on each click. mAnimationGameObjects is used by fixed index: 0 to 4
 * hold Images, with 0 also moved vertically, 1 the damage upgrade and 3 the speed upgrade, and 5
 * to 10 hold Texts, so it needs at least eleven entries. mIsShowUpgradeImage records whether the
 * panel is open and decides which animation a click plays. Panel tweens share id 450 and the
 * prompt tween uses 3002, so one Kill call stops each group.
 */
using System.Diagnostics.Contracts;
using UnityEngine;
using DD;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>升级界面的武器升级按钮组件</summary>
public class WeaponUpgradeButton : MonoBehaviour
{
    //升级的提示
    [SerializeField]
    private GameObject mUpgradePrompte;

    /***************************************************武器伤害升级************************************/
    //武器伤害升级等级文本
    [SerializeField]
    private Text mWeaponDamageValueLevel;
    //武器伤害升级的值文本
    [SerializeField]
    private Text mWeaponDamageValue;
    //武器伤害升级需要的金币个数文本
    [SerializeField]
    private Text mWeaponDamageNeedCoinNumber;

    /****************************************************武器伤害速度升级**********************************/
    //武器速度升级等级文本
    [SerializeField]
    private Text mWeaponSpeedLevel;
    //武器速度升级的值文本
    [SerializeField]
    private Text mWeaponSpeedValue;
    //武器速度升级需要的金币个数文本
    [SerializeField]
    private Text mWeaponSpeedNeedCoinNumber;

    //升级图片
    [SerializeField]
    private GameObject mWeaponUpgradeImage;
    //升级图片的精灵
    [SerializeField]
    private Sprite[] mWeaponUpgradeImageSprites;

    //执行动画的物体
    [SerializeField]
    private GameObject[] mAnimationGameObjects;

    //是否显示升级图片
    private bool mIsShowUpgradeImage;
    

    //---------------------
    // 这个方法表示开始
    void Start ()
    {
        //初始化升级系统
        InitUpgradeSystem();
    }
    
    //---------------------
    // 这个方法表示每帧的调用
    void Update ()
    {
        
    }

    /// <summary>
    /// 初始化升级按钮的状态
    /// </summary>
    public void InitUpgradeButtonState()
    {
        // A GamePref value of zero counts as not yet computed, so UpgradeSystem fills it before
        // the coin comparison below.
        if(GamePref.sInstance.mWeaponDamageNeedCoin == 0)
        {
            //设置伤害升级需要的金币数目
            UpgradeSystem.SetBDUSNeededCoin();
        }

        if(GamePref.sInstance.mWeaponSpeedNeedCoin == 0)
        {
            //设置速度升级需要的金币数目
            UpgradeSystem.SetBSUSNeededCoin();
        }

        if(GamePref.sInstance.mWeaponCurrentDamageValue == 0)
        {
            //设置伤害的值
            UpgradeSystem.SetBDUSDamageValue();
        }

        // Affording either upgrade is enough to show the prompt.
        if (GamePref.sInstance.mCoin >= GamePref.sInstance.mWeaponDamageNeedCoin || GamePref.sInstance.mCoin >= GamePref.sInstance.mWeaponSpeedNeedCoin)
        {
            mUpgradePrompte.SetActive(true);
            // Loops without end, moving to y 56 and back every 0.5 s, until HideUpgradePrompte
            // kills id 3002.
            mUpgradePrompte.transform.DOLocalMoveY(56, 0.5f).SetLoops(-1, LoopType.Yoyo).SetId(3002);
        }
    }
    /// <summary>
    /// 隐藏升级的提示
    /// </summary>
    public void HideUpgradePrompte()
    {
        DOTween.Kill(3002);
        mUpgradePrompte.SetActive(false);
        // Restores the prompt's resting spot, since killing the yoyo tween leaves the prompt
        // wherever it stopped mid-bounce.
        mUpgradePrompte.transform.localPosition = new Vector3(82.5f, 37f, 0f);
    }

    /// <summary>
    /// 初始化升级的系统
    /// </summary>
    public void InitUpgradeSystem()
    {
        // The Chinese and other artwork differ in layout, so the four labels are moved to match
        // the chosen sprite; both entries of mWeaponUpgradeImageSprites must exist.
        if (GamePref.sInstance.mIsShowChinese)
        {
            mWeaponUpgradeImage.GetComponent<Image>().sprite = mWeaponUpgradeImageSprites[0];
            mWeaponDamageValueLevel.transform.localPosition = new Vector3(-165f, -4f, 0f);
            mWeaponSpeedLevel.transform.localPosition = new Vector3(-165f, 9.15f, 0f);
            mWeaponDamageValue.transform.localPosition = new Vector3(10f, -7f, 0f);
            mWeaponSpeedValue.transform.localPosition = new Vector3(10f, 6.1f, 0f);
        }
        else
        {
            mWeaponUpgradeImage.GetComponent<Image>().sprite = mWeaponUpgradeImageSprites[1];
            mWeaponDamageValueLevel.transform.localPosition = new Vector3(-77f, -4f, 0f);
            mWeaponSpeedLevel.transform.localPosition = new Vector3(-70f, 9.15f, 0f);
            mWeaponDamageValue.transform.localPosition = new Vector3(57f, -7f, 0f);
            mWeaponSpeedValue.transform.localPosition = new Vector3(57f, 6.1f, 0f);
        }

        //设置伤害等级的值
        mWeaponDamageValueLevel.text = "(Lv" + GamePref.sInstance.mBDUSLevel + ")";
        //升级保底的伤害
        if (GamePref.sInstance.mWeaponCurrentDamageValue == 0)
        {
            //设置伤害的值
            UpgradeSystem.SetBDUSDamageValue();
        }
        //设置伤害升级的值
        mWeaponDamageValue.text = UpgradeSystem.GetBDUSDamageValue();
        // The cost is filled before the comparison below, which would otherwise compare mCoin
        // against 0.
        if (GamePref.sInstance.mWeaponDamageNeedCoin == 0)
        {
            //设置伤害升级需要的金币数目
            UpgradeSystem.SetBDUSNeededCoin();
        }

        // Below the maximum level the cost is shown, and the button gets full alpha when mCoin
        // covers the cost and half alpha when it does not. At the maximum level the row shows
        // "MAX" at full alpha, whatever the coin total.
        if (GamePref.sInstance.mBDUSLevel < UpgradeSystem.GetBDUSMaxLevel())
        {
            //设置伤害升级需要的金币值
            mWeaponDamageNeedCoinNumber.text = UpgradeSystem.GetGetBDUSNeededCoinValue();
            //根据需要的金币数目改变背景按钮的颜色
            if(GamePref.sInstance.mCoin >= GamePref.sInstance.mWeaponDamageNeedCoin)
            {
                mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1, 1, 1, 1);
            }
            else
            {
                mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
            }
        }
        else
        {
            mWeaponDamageNeedCoinNumber.text = "MAX";
            mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1, 1, 1, 1);
        }

        //设置速度等级的值
        mWeaponSpeedLevel.text = "(Lv" + GamePref.sInstance.mBSUSLevel + ")";
        //设置速度升级的值
        mWeaponSpeedValue.text = UpgradeSystem.GetBSUSSpeedValue(GamePref.sInstance.mBSUSLevel).ToString();
        if (GamePref.sInstance.mWeaponSpeedNeedCoin == 0)
        {
            //设置速度升级需要的金币数目
            UpgradeSystem.SetBSUSNeededCoin();
        }
        // The speed row follows the same rules as the damage row, using index 3 of
        // mAnimationGameObjects.
        if (GamePref.sInstance.mBSUSLevel < UpgradeSystem.GetBSUSMaxLevel())
        {
            //设置速度升级需要的金币值
            mWeaponSpeedNeedCoinNumber.text = UpgradeSystem.GetBSUSNeededCoinValue();
            //根据需要的金币数目改变背景按钮的颜色
            if (GamePref.sInstance.mCoin >= GamePref.sInstance.mWeaponSpeedNeedCoin)
            {
                mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1, 1, 1, 1);
            }
            else
            {
                mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
            }
        }
        else
        {
            mWeaponSpeedNeedCoinNumber.text = "MAX";
            mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1, 1, 1, 1);
        }
    }

    /// <summary>
    /// 播放游戏物体的动画
    /// </summary>
    private void PlayAnimationGameObject()
    {
        //移除之前的补间动画
        DOTween.Kill(450);
        //首先初始化
        mAnimationGameObjects[0].transform.localPosition = new Vector3(250.6f, 165, 0);
        //循环设置游戏物体的状态为透明
        for(int i = 0; i < 5; ++i)
        {
            //为武器的状态
            mAnimationGameObjects[i].GetComponent<Image>().color = new Color(1, 1, 1, 0);
        }
        // Texts fall into three colour groups, indices 5 and 8, 7 and 10, and 6 and 9. Opening
        // changes only their alpha, so each text keeps its own RGB.
        for (int i = 5; i < 11; ++i)
        {
            //为文本
            if(i == 5 || i == 8)
            {
                mAnimationGameObjects[i].GetComponent<Text>().color = new Color(32f/255f, 230f/255f, 1f, 0);
            }
            else if (i == 7 || i == 10)
            {
                mAnimationGameObjects[i].GetComponent<Text>().color = new Color(1f, 1f, 200f/255f, 0);
            }
            else
            {
                mAnimationGameObjects[i].GetComponent<Text>().color = new Color(1f, 233f/255f, 113f/255f, 0);
            }
        }
        //循环播放动画
        //为武器升级图片背景移动一段距离
        mAnimationGameObjects[0].transform.DOLocalMoveY(185, 0.5f).SetId(450);
        //循环
        for (int i = 0; i < 5; ++i)
        {
            // Indices 1 and 3 fade in to the same alpha InitUpgradeSystem gives them: 0.5 for an
            // upgrade below max that mCoin does not cover, otherwise 1. The other images fade to
            // 1.
            if(i == 1)
            {
                if (GamePref.sInstance.mBDUSLevel < UpgradeSystem.GetBDUSMaxLevel())
                {
                    if (GamePref.sInstance.mCoin >= GamePref.sInstance.mWeaponDamageNeedCoin)
                    {
                        mAnimationGameObjects[1].GetComponent<Image>().DOColor(new Color(1, 1, 1, 1), 0.5f).SetId(450);
                    }
                    else
                    {
                        mAnimationGameObjects[1].GetComponent<Image>().DOColor(new Color(1, 1, 1, 0.5f), 0.5f).SetId(450);
                    }
                }
                else
                {
                    //改变升级后的游戏物体的状态
                    mAnimationGameObjects[i].GetComponent<Image>().DOColor(new Color(1, 1, 1, 1), 0.5f).SetId(450);
                }
            }
            else if(i == 3)
            {
                if (GamePref.sInstance.mBSUSLevel < UpgradeSystem.GetBSUSMaxLevel())
                {
                    if (GamePref.sInstance.mCoin >= GamePref.sInstance.mWeaponSpeedNeedCoin)
                    {
                        mAnimationGameObjects[3].GetComponent<Image>().DOColor(new Color(1, 1, 1, 1), 0.5f).SetId(450);
                    }
                    else
                    {
                        mAnimationGameObjects[3].GetComponent<Image>().DOColor(new Color(1, 1, 1, 0.5f), 0.5f).SetId(450);
                    }
                }
                else
                {
                    //改变升级后的游戏物体的状态
                    mAnimationGameObjects[i].GetComponent<Image>().DOColor(new Color(1, 1, 1, 1), 0.5f).SetId(450);
                }
            }
            else
            {
                //改变升级后的游戏物体的状态
                mAnimationGameObjects[i].GetComponent<Image>().DOColor(new Color(1, 1, 1, 1), 0.5f).SetId(450);
            }
        }
        for (int i = 5; i < 11; ++i)
        {
            if (i == 5 || i == 8)
            {
                mAnimationGameObjects[i].GetComponent<Text>().DOColor(new Color(32f / 255f, 230f / 255f, 1f, 1), 0.5f).SetId(450);
            }
            else if (i == 7 || i == 10)
            {
                mAnimationGameObjects[i].GetComponent<Text>().DOColor(new Color(1f, 1f, 200f / 255f, 1), 0.5f).SetId(450);
            }
            else
            {
                mAnimationGameObjects[i].GetComponent<Text>().DOColor(new Color(1f, 233f / 255f, 113f / 255f, 1), 0.5f).SetId(450);
            }
        }
    }
    /// <summary>
    /// 停止游戏物体的动画
    /// </summary>
    private void StopAnimationGameObject()
    {
        //移除之前的补间动画
        DOTween.Kill(450);
        //首先初始化
        mAnimationGameObjects[0].transform.localPosition = new Vector3(250.6f, 185f, 0);
        //---------------------------------------------先初始化
        for (int i = 0; i < 5; ++i)
        {
            // Closing first snaps everything to the fully open state, with y at 185 and the alphas
            // the opening fade ends at. A close during the opening fade therefore starts from the
            // same point as one from a fully open panel.
            if (i == 1)
            {
                if (GamePref.sInstance.mBDUSLevel < UpgradeSystem.GetBDUSMaxLevel())
                {
                    if (GamePref.sInstance.mCoin >= GamePref.sInstance.mWeaponDamageNeedCoin)
                    {
                        mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1, 1, 1, 1);
                    }
                    else
                    {
                        mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
                    }
                }
                else
                {
                    mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1, 1, 1, 1);
                }
            }
            else if (i == 3)
            {
                if (GamePref.sInstance.mBSUSLevel < UpgradeSystem.GetBSUSMaxLevel())
                {
                    if (GamePref.sInstance.mCoin >= GamePref.sInstance.mWeaponSpeedNeedCoin)
                    {
                        mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1, 1, 1, 1);
                    }
                    else
                    {
                        mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
                    }
                }
                else
                {
                    mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1, 1, 1, 1);
                }
            }
            else
            {
                mAnimationGameObjects[i].GetComponent<Image>().color = new Color(1, 1, 1, 1);
            }
        }
        for (int i = 5; i < 11; ++i)
        {
            if (i == 5 || i == 8)
            {
                mAnimationGameObjects[i].GetComponent<Text>().color = new Color(32f / 255f, 230f / 255f, 1f, 1);
            }
            else if (i == 7 || i == 10)
            {
                mAnimationGameObjects[i].GetComponent<Text>().color = new Color(1f, 1f, 200f / 255f, 1);
            }
            else
            {
                mAnimationGameObjects[i].GetComponent<Text>().color = new Color(1f, 233f / 255f, 113f / 255f, 1);
            }
        }
        //--------------------------------------开始动画
        //播放游戏物体的状态
        mAnimationGameObjects[0].transform.DOLocalMoveY(165f, 0.5f).SetId(450);
        // Every image fades to alpha 0 while the background slides back to y 165 over the same 0.5
        // s.
        for (int i = 0; i < 5; ++i)
        {
            //循环设置游戏物体的状态为透明
            mAnimationGameObjects[i].GetComponent<Image>().DOColor(new Color(1, 1, 1, 0), 0.5f).SetId(450);
        }
        for (int i = 5; i < 11; ++i)
        {
            // Index 10 takes this branch, the only one whose tween carries an OnComplete, and it
            // fades with the RGB of indices 6 and 9.
            if (i == 10)
            {
                //改变升级后的游戏物体的状态
                mAnimationGameObjects[i].GetComponent<Text>().DOColor(new Color(1f, 233f / 255f, 113f / 255f, 0), 0.5f).SetId(450).OnComplete(() => {
                    // Reopening before this fires runs Kill(450), which by DOTween's default
                    // removes the tween without calling OnComplete, so the reopened image is not
                    // hidden.
                    mWeaponUpgradeImage.SetActive(false);
                });
            }
            else if (i == 5 || i == 8)
            {
                mAnimationGameObjects[i].GetComponent<Text>().DOColor(new Color(32f / 255f, 230f / 255f, 1f, 0), 0.5f).SetId(450);
            }
            else if (i == 7 || i == 10)
            {
                mAnimationGameObjects[i].GetComponent<Text>().DOColor(new Color(1f, 1f, 200f / 255f, 0), 0.5f).SetId(450);
            }
            else
            {
                mAnimationGameObjects[i].GetComponent<Text>().DOColor(new Color(1f, 233f / 255f, 113f / 255f, 0), 0.5f).SetId(450);
            }
        }
    }

    /// <summary>
    /// 按钮的点击事件
    /// </summary>
    public void OnWeaponUpgradeButtonClick()
    {
        // Each click flips the flag. Opening activates the image before the fade-in, while closing
        // leaves deactivation to the fade-out's completion.
        if (!mIsShowUpgradeImage)
        {
            mIsShowUpgradeImage = true;
            //显示升级图片
            mWeaponUpgradeImage.SetActive(true);
            //播放升级的动画
            PlayAnimationGameObject();
        }
        else
        {
            mIsShowUpgradeImage = false;
            //关闭升级动画
            StopAnimationGameObject();
        }
    }

    public void SetIsShowUpgradeImage()
    {
        // Clears the flag without animating or hiding anything, so the next click takes the
        // opening branch.
        mIsShowUpgradeImage = false;
    }

    /// <summary>获取武器伤害按钮的游戏物体</summary>
    public GameObject GetWeaponDamageValueUpgradeButton()
    {
        // Index 1 is the damage upgrade Image whose alpha shows whether the upgrade is affordable.
        return mAnimationGameObjects[1];
    }
}
