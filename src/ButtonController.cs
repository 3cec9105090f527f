/*
 * Handles every UI button click across the game's scenes: each public method is a click target
 * that acts on GamePref.sInstance, opens or closes scenes through DDLoadLevel, or calls a scene
 * controller found by its hierarchy path. Most handlers begin the same way. They take the clicked
 * object from EventSystem.current.currentSelectedGameObject, play a two-step press bounce tagged
 * with tween id 350, and spawn a click or upgrade sound through GamePool. Before an overlay opens,
 * the current mGameState is saved into mHistoryGameState, and it is restored or swapped back when
 * the overlay closes. Each upgrade handler checks the level cap, then the coin balance, deducts
 * coins, sends ChangeCoin, raises the level, recomputes values through UpgradeSystem and refreshes
 * the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using DD;

/// <summary>
/// Holds no per-click state of its own: each handler reads everything it needs from the selected
/// object and GamePref.sInstance. A handler therefore must be invoked by an EventSystem click;
/// called from code with nothing selected, go is null and the first member access throws.
/// </summary>
public class ButtonController : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    #region Main
    private int mSkinIndex;



    /// <summary>
    /// 皮肤按钮被点击
    /// </summary>
    public void OnMainSceneSkinButtonClick()
    {
        // For a click, currentSelectedGameObject is the button just pressed. The nested tween
        // lambdas capture go, so the button must still exist when they fire about 0.4 s later.
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        // All press tweens share id 350. Completing them first finishes a previous button's bounce
        // at once so its callbacks still run, and the scale is then reset because a killed tween
        // can leave the button at 0.9.
        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        // Blocks repeat clicks while the bounce runs. The button is re-enabled only in the second
        // tween's completion callback, after the shop scene has been pushed.
        go.GetComponent<Button>().enabled = false;
        // First tween shrinks to 0.9 over 0.2 s; its OnComplete starts a 0.2 s tween back to 1.
        // The shop push therefore waits about 0.4 s after the click.
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                     .SetId(350).OnComplete(() =>
                     {
                         // Scans every currently loaded scene by name and pushes ShopScene only if
                         // none is called that. This keeps a click that lands while the shop is
                         // already open from pushing a second copy.
                         var flag = false;
                         for (int i = 0; i < UnityEngine.SceneManagement.SceneManager.sceneCount; i++)
                         {
                             if (UnityEngine.SceneManagement.SceneManager.GetSceneAt(i).name == "ShopScene")
                             {
                                 flag = true;
                                 break;
                             }
                         }
                         if (!flag)
                         {
                             DDLoadLevel.PushScene("ShopScene");
                         }

                         go.GetComponent<Button>().enabled = true;
                     });
            });

        // Sound and the MainAI Hide call run immediately rather than in the tween callback, so
        // feedback comes at once while the scene change waits for the bounce.
        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());
        // The leading slash makes GameObject.Find match MainSceneCanvas only at the hierarchy
        // root, and Find returns only active objects. If either object is inactive or renamed,
        // GetComponent is called on null and throws.
        GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().Hide();
    }

    /// <summary>
    /// 设置按钮点击
    /// </summary>
    public void OnMainSceneSettingButtonClick()
    {
        // Same press-then-push sequence as the skin handler, with SettingScene as the target and
        // the same loaded-scene check before pushing.
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.GetComponent<Button>().enabled = false;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
             {
                 go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                     .SetId(350).OnComplete(() =>
                     {
                         var flag = false;
                         for (int i = 0; i < UnityEngine.SceneManagement.SceneManager.sceneCount; i++)
                         {
                             if (UnityEngine.SceneManagement.SceneManager.GetSceneAt(i).name == "SettingScene")
                             {
                                 flag = true;
                                 break;
                             }
                         }
                         if (!flag)
                         {
                             DDLoadLevel.PushScene("SettingScene");
                         }

                         // Re-enabled only after the push decision, so the button stays disabled
                         // for the full 0.4 s bounce even when SettingScene was already loaded.
                         go.GetComponent<Button>().enabled = true;
                     });
             });


        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());
        GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().Hide();
    }

    /// <summary>
    /// 体力图标按钮点击
    /// </summary>
    public void OnMainScenePhysicalStrengthBgClick()
    {
        // Shows the strength scene from the strength icon, but only while the strength count is
        // low.
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.GetComponent<Button>().enabled = false;
        // The bounce is applied to the parent, so the whole strength badge scales, while the
        // Button being disabled and re-enabled is the one on the clicked child.
        go.transform.parent.transform.localScale = Vector3.one;
        go.transform.parent.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
             {
                 go.transform.parent.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                     .SetId(350).OnComplete(() =>
                     {

                         // With mPhysicalStrengthCount at 80 or more the click only bounces and
                         // plays a sound. For example, a count of 79 opens the scene and a count
                         // of 80 does not.
                         if (GamePref.sInstance.mPhysicalStrengthCount < 80)
                         {
                             // The start button sets this flag true before pushing the same scene.
                             // The flag is how the two entry paths into PhysicalStrengthScene are
                             // told apart.
                             GamePref.sInstance.mIsEnterGame = false;
                             var flag = false;
                             for (int i = 0; i < UnityEngine.SceneManagement.SceneManager.sceneCount; i++)
                             {
                                 if (UnityEngine.SceneManagement.SceneManager.GetSceneAt(i).name == "PhysicalStrengthScene")
                                 {
                                     flag = true;
                                     break;
                                 }
                             }

                             if (!flag)
                             {
                                 DDLoadLevel.PushScene("PhysicalStrengthScene");
                             }
                         }


                         // Re-enabled whether or not the scene was pushed, so the icon stays
                         // usable when the count is 80 or above.
                         go.GetComponent<Button>().enabled = true;
                     });
             });


        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());
        GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().Hide();
    }

    /// <summary>
    /// 每日收益升级按钮
    /// </summary>
    public void OnMainSceneDailyIncomeUpgradeButtonClick()
    {
        // Opens the daily-income upgrade panel. Unlike the scene-opening buttons, the Button here
        // is disabled only for the synchronous work below and re-enabled at the end of this same
        // call, not after the bounce.
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.GetComponent<Button>().enabled = false;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                // This bounce's second tween has no callback; everything else in this handler runs
                // immediately after the click.
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350);
            });

        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());
        GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().Hide();

        // Clears this panel's upgrade prompt before the panel is shown, so the prompt does not
        // remain visible over the open panel.
        go.GetComponent<DailyIncomeUpgradeButton>().HideUpgradePrompte();
        // Passes 3 here, while the sub-weapon panel passes 2 and the weapon panel passes 1, so
        // each of the three upgrade panels uses its own value.
        GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().SetIsShowUpgradeImage(3);
        GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowDailyIcomeUpgradeSystem();

        // Panel content is prepared only after MainAI has been told which panel is showing and has
        // opened the upgrade system.
        go.GetComponent<DailyIncomeUpgradeButton>().OnDailyIncomeUpgradeButtonClick();
        go.GetComponent<Button>().enabled = true;
    }

    /// <summary>
    /// 子武器升级按钮
    /// </summary>
    public void OnMainSceneSubWeaponUpgradeButtonClick()
    {
        // Opens the sub-weapon upgrade panel. This handler does not disable the Button, so rapid
        // clicks each restart the bounce through the shared tween id.
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350);
            });

        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());
        GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().Hide();

        // Clears the new-weapon tip flag on any click, even when the panel content below is not
        // initialised.
        GamePref.sInstance.mIsShowNewWeaponTipe = false;

        go.GetComponent<SubWeaponUpgradeButton>().HideUpgradePrompte();
        GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().SetIsShowUpgradeImage(2);
        GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowSubWeaponUpgradeSystem();

        // The panel content is set up only if MaxOpenedLevel is at least 6 or the player owns any
        // of the eight sub-weapons. Otherwise the click just shows the upgrade system with no
        // sub-weapon data.
        if (GamePref.sInstance.MaxOpenedLevel >= 6 || GamePref.sInstance.mIsHaveSubWeaponIndex1 || GamePref.sInstance.mIsHaveSubWeaponIndex2 ||
            GamePref.sInstance.mIsHaveSubWeaponIndex3 || GamePref.sInstance.mIsHaveSubWeaponIndex4 || GamePref.sInstance.mIsHaveSubWeaponIndex5 ||
            GamePref.sInstance.mIsHaveSubWeaponIndex6 || GamePref.sInstance.mIsHaveSubWeaponIndex7 || GamePref.sInstance.mIsHaveSubWeaponIndex8)
        {
            // At exactly level 6, before plot 7 has been shown, the finger guide is queued.
            // SubWeaponButton1's handler later sets mIsShowPlotScene7 and hides the finger and
            // mask, which ends this guide.
            if (GamePref.sInstance.MaxOpenedLevel == 6 && !GamePref.sInstance.mIsShowPlotScene7)
            {
                // The guide code is handed to DelayCall with a delay of 0 on MainAI's Transform
                // instead of running inline in this handler.
                GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<Transform>()
                    .DelayCall(0,()=> {
                        GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowPlotAnmation();
                        // Points the finger at the transform returned by GetTarget on the
                        // sub-weapon button, and hands the same object's Image to the Guide on the
                        // mask as its target.
                        GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowFingerAnimation(2, go.GetComponent<SubWeaponUpgradeButton>().GetTarget().transform.position);                   
                        GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().GetGuide_mask().GetComponent<Guide>().Settarget(go.GetComponent<SubWeaponUpgradeButton>().GetTarget().GetComponent<Image>());          
                    });
            }
            // Runs only inside the unlock condition, so a player below level 6 with no sub-weapon
            // never reaches the sub-weapon button's own click logic.
            go.GetComponent<SubWeaponUpgradeButton>().OnSubWeaponUpgradeButtonClick();
        }


    }

    /// <summary>
    /// 武器升级按钮
    /// </summary>
    public void OnMainSceneWeaponUpgradeButtonClick()
    {
        // Opens the weapon upgrade panel; the Button is disabled and re-enabled within this one
        // call.
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.GetComponent<Button>().enabled = false;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350);
            });

        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());
        GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().Hide();

        // Same order as the other two panel openers: hide prompt, mark the panel with 1, show the
        // system, then initialise the button's content.
        go.GetComponent<WeaponUpgradeButton>().HideUpgradePrompte();
        GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().SetIsShowUpgradeImage(1);
        GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowWeaponUpgradeSystem();

        go.GetComponent<WeaponUpgradeButton>().OnWeaponUpgradeButtonClick();
        go.GetComponent<Button>().enabled = true;

        // mIsShowUpgrade is set by the plot scene's FiveStartButton. While it is set, the finger
        // and guide mask are moved onto the weapon damage upgrade button so the next click lands
        // there.
        if (GamePref.sInstance.mIsShowUpgrade)
        {     
            GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<Transform>()
               .DelayCall(0, () => {
                   // GetWeaponDamageValueUpgradeButton supplies both the finger position and the
                   // Image the guide mask highlights. Both calls resolve it from go when the
                   // delayed callback runs.
                   GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowFingerAnimation(2, go.GetComponent<WeaponUpgradeButton>().GetWeaponDamageValueUpgradeButton().transform.position);
                   GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().GetGuide_mask().GetComponent<Guide>().Settarget(go.GetComponent<WeaponUpgradeButton>().GetWeaponDamageValueUpgradeButton().GetComponent<Image>());
               });
        }
    }

    /// <summary>
    /// 武器伤害值升级按钮
    /// </summary>
    public void OnMainSceneWeaponDamageValueUpgradeButtonClick()
    {
        // The guided first damage upgrade: if the guide is active, this click hides the finger and
        // mask, clears the flag so the guide runs once, sets mPoltIndex to 5 and pushes PlotScene.
        // The upgrade below still runs on the same click.
        if (GamePref.sInstance.mIsShowUpgrade)
        {
            GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().GetFinger().SetActive(false);
            GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().GetGuide_mask().SetActive(false);
            GamePref.sInstance.mIsShowUpgrade = false;

            GamePref.sInstance.mPoltIndex = 5;
            var flag = false;
            for (int i = 0; i < UnityEngine.SceneManagement.SceneManager.sceneCount; i++)
            {
                if (UnityEngine.SceneManagement.SceneManager.GetSceneAt(i).name == "PlotScene")
                {
                    flag = true;
                    break;
                }
            }
            if (!flag)
            {
                DDLoadLevel.PushScene("PlotScene");
            }

            
        }


        // go is read after the guide branch. That branch pushes a scene but does not change the
        // selected object, so this is still the clicked damage button.
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350);
            });

        // A stored cost of 0 is treated as unset, and SetBDUSNeededCoin is called before the cost
        // is read into tCoin.
        if (GamePref.sInstance.mWeaponDamageNeedCoin == 0)
        {
            UpgradeSystem.SetBDUSNeededCoin();
        }

        float tCoin = GamePref.sInstance.mWeaponDamageNeedCoin;
        // The level cap is checked first. At or above GetBDUSMaxLevel only the max-level sound
        // plays, and coins are not compared or touched.
        if (GamePref.sInstance.mBDUSLevel < UpgradeSystem.GetBDUSMaxLevel())
        {
            if (GamePref.sInstance.mCoin >= tCoin)
            {
                GamePool.SpawnPlayAudio_升级的声音(go.GetComponent<Transform>());
                // Coins are deducted and the ChangeCoin event is sent before the level changes.
                // Listeners redraw the balance immediately, and the level is raised on the next
                // lines.
                GamePref.sInstance.mCoin -= tCoin;
                DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                // The level is raised before SetBDUSDamageValue and SetBDUSNeededCoin are called,
                // so both setters run after the new level is stored.
                GamePref.sInstance.mBDUSLevel++;
                UpgradeSystem.SetBDUSDamageValue();
                UpgradeSystem.SetBDUSNeededCoin();

                // Scales difficulty down by 1.1 and by the growth of damage times speed: new = old
                // / 1.1 / (newProduct / storedProduct). Example: difficulty 3, stored product 10,
                // new product 12 gives 3 / 1.1 = 2.727, then 2.727 / 1.2 = 2.27. If the stored
                // product is 0 and the new one positive, the float ratio is infinite, difficulty
                // becomes 0 and the clamp below raises it to 1.
                GamePref.sInstance.mDegreeOfDifficulty = GamePref.sInstance.mDegreeOfDifficulty /1.1f / ((GamePref.sInstance.mWeaponCurrentDamageValue
                    * UpgradeSystem.GetBSUSSpeedValue(GamePref.sInstance.mBSUSLevel)) / GamePref.sInstance.mWeaponDamageSunValue);
                // Stores the new product so that the next upgrade compares against this value
                // rather than the original one.
                GamePref.sInstance.mWeaponDamageSunValue = GamePref.sInstance.mWeaponCurrentDamageValue
                    * UpgradeSystem.GetBSUSSpeedValue(GamePref.sInstance.mBSUSLevel);

                // Difficulty has a floor of 1. For example, a computed 0.8 becomes 1.
                if (GamePref.sInstance.mDegreeOfDifficulty < 1)
                {
                    GamePref.sInstance.mDegreeOfDifficulty = 1;
                }

                // Walks exactly three parents up from the clicked button to reach
                // WeaponUpgradeButton. If the button is moved in the hierarchy, this returns null
                // and the refresh throws.
                go.transform.parent.parent.parent.GetComponent<WeaponUpgradeButton>().InitUpgradeSystem();

                // Effect index 6 is used for a damage upgrade and 7 for a speed upgrade. Both then
                // refresh upgrade-button state with 2.
                GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowLevelUpEffect(6);
                GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().CheackUpgradeButtonState(2);
            }
            else
            {
                // Every upgrade handler in this class shows this same tip, with arguments 5, -1
                // and 2, when the coin balance is below the cost.
                GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowTipe(5, -1, 2);
            }
         
        }
        else
        {
            GamePool.SpawnPlayAudio_满级的声音(go.GetComponent<Transform>());
        }
      
    }

    /// <summary>
    /// 武器穿透时间升级按钮
    /// </summary>
    public void OnMainSceneWeaponSpeedUpgradeButtonClick()
    {
        // Upgrades the main weapon's speed level with the same cap, coin and difficulty flow as
        // the damage handler, but recomputes only the next cost.
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350);
            });

        // A stored speed cost of 0 is filled in by SetBSUSNeededCoin before it is used.
        if (GamePref.sInstance.mWeaponSpeedNeedCoin == 0)
        {
            UpgradeSystem.SetBSUSNeededCoin();
        }

        float tCoin = GamePref.sInstance.mWeaponSpeedNeedCoin;
        if (GamePref.sInstance.mBSUSLevel < UpgradeSystem.GetBSUSMaxLevel())
        {
            if (GamePref.sInstance.mCoin >= tCoin)
            {
                GamePool.SpawnPlayAudio_升级的声音(go.GetComponent<Transform>());
                GamePref.sInstance.mCoin -= tCoin;
                DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                // No value setter follows the increment. The new speed enters the difficulty
                // formula below only through GetBSUSSpeedValue(mBSUSLevel), so raising the level
                // is what changes it.
                GamePref.sInstance.mBSUSLevel++;
                UpgradeSystem.SetBSUSNeededCoin();

                // Same formula as the damage upgrade. Here the product changes because the level
                // passed to GetBSUSSpeedValue has just been raised; for example, level 2 going to
                // 3 changes the speed factor while mWeaponCurrentDamageValue stays as it was.
                GamePref.sInstance.mDegreeOfDifficulty = GamePref.sInstance.mDegreeOfDifficulty /1.1f / ((GamePref.sInstance.mWeaponCurrentDamageValue
                    * UpgradeSystem.GetBSUSSpeedValue(GamePref.sInstance.mBSUSLevel)) / GamePref.sInstance.mWeaponDamageSunValue);
                GamePref.sInstance.mWeaponDamageSunValue = GamePref.sInstance.mWeaponCurrentDamageValue
                    * UpgradeSystem.GetBSUSSpeedValue(GamePref.sInstance.mBSUSLevel);

                if (GamePref.sInstance.mDegreeOfDifficulty < 1)
                {
                    GamePref.sInstance.mDegreeOfDifficulty = 1;
                }

                // Three parents up must again be the object holding WeaponUpgradeButton, the same
                // layout the damage button relies on.
                go.transform.parent.parent.parent.GetComponent<WeaponUpgradeButton>().InitUpgradeSystem();

                GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowLevelUpEffect(7);
                GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().CheackUpgradeButtonState(2);
            }
            else
            {
                GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowTipe(5, -1, 2);
            }
            
        }
        else
        {
            GamePool.SpawnPlayAudio_满级的声音(go.GetComponent<Transform>());
        }
    }

    /// <summary>
    /// 子武器伤害值升级按钮
    /// </summary>
    public void OnMainSceneSubWeaponDamageValueUpgradeButtonClick()
    {
        // Upgrades the damage of the selected sub-weapon, chosen by mSBDUSTypeIndex in the range 0
        // to 7. Its level is held below the main weapon's damage level.
        var isCanUp = true;
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        // The bounce and the MainAI Hide call happen before any checks, so they occur even when
        // the upgrade is refused.
        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350);
            });

        GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().Hide();

        int temp = 0;
        // Picks the selected sub-weapon's level. An index outside 0 to 7 leaves temp at 0.
        switch (GamePref.sInstance.mSBDUSTypeIndex)
        {
            case 0:
                temp = GamePref.sInstance.mSBDUSLevel0;
                break;
            case 1:
                temp = GamePref.sInstance.mSBDUSLevel1;
                break;
            case 2:
                temp = GamePref.sInstance.mSBDUSLevel2;
                break;
            case 3:
                temp = GamePref.sInstance.mSBDUSLevel3;
                break;
            case 4:
                temp = GamePref.sInstance.mSBDUSLevel4;
                break;
            case 5:
                temp = GamePref.sInstance.mSBDUSLevel5;
                break;
            case 6:
                temp = GamePref.sInstance.mSBDUSLevel6;
                break;
            case 7:
                temp = GamePref.sInstance.mSBDUSLevel7;
                break;
            default:
                break;
        }

        // Hitting the cap is only recorded here. It takes effect inside the next branch, which
        // means the level-gate tip below takes precedence when both limits apply.
        if (temp >= UpgradeSystem.GetSBDUSMaxLevel())
        {
            isCanUp = false;
        }

        // A sub-weapon's damage level may only be raised while it is below the main weapon's
        // damage level. With the main weapon at level 4, a sub-weapon at 3 can go to 4, but a
        // sub-weapon at 4 gets tip 3 instead and no coins are spent.
        if (temp < GamePref.sInstance.mBDUSLevel)
        {        

            // Index 0 maps to the cost field ending in 1, so each cost field's number is one
            // higher than the index.
            float tCoin = 0;
            switch (GamePref.sInstance.mSBDUSTypeIndex)
            {
                case 0:
                    tCoin = GamePref.sInstance.mSubWeaponDamageNeedCoin1;
                    break;
                case 1:
                    tCoin = GamePref.sInstance.mSubWeaponDamageNeedCoin2;
                    break;
                case 2:
                    tCoin = GamePref.sInstance.mSubWeaponDamageNeedCoin3;
                    break;
                case 3:
                    tCoin = GamePref.sInstance.mSubWeaponDamageNeedCoin4;
                    break;
                case 4:
                    tCoin = GamePref.sInstance.mSubWeaponDamageNeedCoin5;
                    break;
                case 5:
                    tCoin = GamePref.sInstance.mSubWeaponDamageNeedCoin6;
                    break;
                case 6:
                    tCoin = GamePref.sInstance.mSubWeaponDamageNeedCoin7;
                    break;
                case 7:
                    tCoin = GamePref.sInstance.mSubWeaponDamageNeedCoin8;
                    break;
                default:
                    break;
            }

            if (isCanUp)
            {
                // A cost of 0 is refused as well as a short balance, and both cases show tip 5.
                // For an index outside 0 to 7, tCoin stays 0, so this branch is never taken.
                if (GamePref.sInstance.mCoin >= tCoin && tCoin!=0)
                {
                    GamePool.SpawnPlayAudio_升级的声音(go.GetComponent<Transform>());
                    GamePref.sInstance.mCoin -= tCoin;
                    DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                    // UpgradeSystem's sub-weapon setters take a 1-based number, so index 0 is
                    // passed as 1 and index 7 as 8. Both setters run after the level increment.
                    switch (GamePref.sInstance.mSBDUSTypeIndex)
                    {
                        case 0:
                            GamePref.sInstance.mSBDUSLevel0++;
                            UpgradeSystem.SetSBDUSDamageValue(1);
                            UpgradeSystem.SetSBDUSNeededCoin(1);
                            break;
                        case 1:
                            GamePref.sInstance.mSBDUSLevel1++;
                            UpgradeSystem.SetSBDUSDamageValue(2);
                            UpgradeSystem.SetSBDUSNeededCoin(2);
                            break;
                        case 2:
                            GamePref.sInstance.mSBDUSLevel2++;
                            UpgradeSystem.SetSBDUSDamageValue(3);
                            UpgradeSystem.SetSBDUSNeededCoin(3);
                            break;
                        case 3:
                            GamePref.sInstance.mSBDUSLevel3++;
                            UpgradeSystem.SetSBDUSDamageValue(4);
                            UpgradeSystem.SetSBDUSNeededCoin(4);
                            break;
                        case 4:
                            GamePref.sInstance.mSBDUSLevel4++;
                            UpgradeSystem.SetSBDUSDamageValue(5);
                            UpgradeSystem.SetSBDUSNeededCoin(5);
                            break;
                        case 5:
                            GamePref.sInstance.mSBDUSLevel5++;
                            UpgradeSystem.SetSBDUSDamageValue(6);
                            UpgradeSystem.SetSBDUSNeededCoin(6);
                            break;
                        case 6:
                            GamePref.sInstance.mSBDUSLevel6++;
                            UpgradeSystem.SetSBDUSDamageValue(7);
                            UpgradeSystem.SetSBDUSNeededCoin(7);
                            break;
                        case 7:
                            GamePref.sInstance.mSBDUSLevel7++;
                            UpgradeSystem.SetSBDUSDamageValue(8);
                            UpgradeSystem.SetSBDUSNeededCoin(8);
                            break;
                        default:
                            break;
                    }
                    // The container holding SubWeaponUpgradeButton sits three parents above this
                    // button, one level fewer than from the sub-weapon selection buttons.
                    go.transform.parent.parent.parent.GetComponent<SubWeaponUpgradeButton>().InitUpgradeSystem();
                    // Two effects, 1 and 2, are played for one sub-weapon upgrade, followed by a
                    // state refresh for group 1.
                    GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowLevelUpEffect(1);
                    GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowLevelUpEffect(2);
                    GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().CheackUpgradeButtonState(1);                
                }
                else
                {
                    GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowTipe(5, -1, 2);
                }             
            }
            else
            {
                GamePool.SpawnPlayAudio_满级的声音(go.GetComponent<Transform>());
            }
           
        }
        else
        {
            GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowTipe(3, -1, 2);
        }
    }

    /// <summary>
    /// 子武器穿透时间升级按钮
    /// </summary>
    public void OnMainSceneSubWeaponSpeedUpgradeButtonClick()
    {
        // Upgrades the selected sub-weapon's speed. It uses the same selection index
        // mSBDUSTypeIndex as the damage handler, so both act on the sub-weapon last chosen with a
        // SubWeaponButton.
        var isCanUp = true;
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350);
            });

        GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().Hide();

        int temp = 0;
        switch (GamePref.sInstance.mSBDUSTypeIndex)
        {
            case 0:
                temp = GamePref.sInstance.mSBSUSLevel0;
                break;
            case 1:
                temp = GamePref.sInstance.mSBSUSLevel1;
                break;
            case 2:
                temp = GamePref.sInstance.mSBSUSLevel2;
                break;
            case 3:
                temp = GamePref.sInstance.mSBSUSLevel3;
                break;
            case 4:
                temp = GamePref.sInstance.mSBSUSLevel4;
                break;
            case 5:
                temp = GamePref.sInstance.mSBSUSLevel5;
                break;
            case 6:
                temp = GamePref.sInstance.mSBSUSLevel6;
                break;
            case 7:
                temp = GamePref.sInstance.mSBSUSLevel7;
                break;
            default:
                break;
        }

        // The cap comes from GetSBSUSMaxLevel, the speed counterpart of the damage cap.
        if (temp >= UpgradeSystem.GetSBSUSMaxLevel())
        {
            isCanUp = false;
        }
        // Gated by the main weapon's speed level mBSUSLevel, mirroring the damage gate. For
        // example, main speed level 2 allows a sub-weapon at 1 to reach 2, but no further.
        if (temp < GamePref.sInstance.mBSUSLevel)
        {
            float tCoin = 0;
            switch (GamePref.sInstance.mSBDUSTypeIndex)
            {
                case 0:
                    tCoin = GamePref.sInstance.mSubWeaponSpeedNeedCoin1;
                    break;
                case 1:
                    tCoin = GamePref.sInstance.mSubWeaponSpeedNeedCoin2;
                    break;
                case 2:
                    tCoin = GamePref.sInstance.mSubWeaponSpeedNeedCoin3;
                    break;
                case 3:
                    tCoin = GamePref.sInstance.mSubWeaponSpeedNeedCoin4;
                    break;
                case 4:
                    tCoin = GamePref.sInstance.mSubWeaponSpeedNeedCoin5;
                    break;
                case 5:
                    tCoin = GamePref.sInstance.mSubWeaponSpeedNeedCoin6;
                    break;
                case 6:
                    tCoin = GamePref.sInstance.mSubWeaponSpeedNeedCoin7;
                    break;
                case 7:
                    tCoin = GamePref.sInstance.mSubWeaponSpeedNeedCoin8;
                    break;
                default:
                    break;
            }

            if (isCanUp)
            {
                // Unlike the damage handler, this check has no separate test for a cost of 0; only
                // the balance is compared.
                if (GamePref.sInstance.mCoin >= tCoin)
                {
                    GamePool.SpawnPlayAudio_升级的声音(go.GetComponent<Transform>());
                    GamePref.sInstance.mCoin -= tCoin;
                    DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                    // Setters again receive the index plus 1 and run after the level increment.
                    switch (GamePref.sInstance.mSBDUSTypeIndex)
                    {
                        case 0:
                            GamePref.sInstance.mSBSUSLevel0++;
                            UpgradeSystem.SetSBSUSSpeedValue(1);
                            UpgradeSystem.SetSBSUSNeededCoin(1);
                            break;
                        case 1:
                            GamePref.sInstance.mSBSUSLevel1++;
                            UpgradeSystem.SetSBSUSSpeedValue(2);
                            UpgradeSystem.SetSBSUSNeededCoin(2);
                            break;
                        case 2:
                            GamePref.sInstance.mSBSUSLevel2++;
                            UpgradeSystem.SetSBSUSSpeedValue(3);
                            UpgradeSystem.SetSBSUSNeededCoin(3);
                            break;
                        case 3:
                            GamePref.sInstance.mSBSUSLevel3++;
                            UpgradeSystem.SetSBSUSSpeedValue(4);
                            UpgradeSystem.SetSBSUSNeededCoin(4);
                            break;
                        case 4:
                            GamePref.sInstance.mSBSUSLevel4++;
                            UpgradeSystem.SetSBSUSSpeedValue(5);
                            UpgradeSystem.SetSBSUSNeededCoin(5);
                            break;
                        case 5:
                            GamePref.sInstance.mSBSUSLevel5++;
                            UpgradeSystem.SetSBSUSSpeedValue(6);
                            UpgradeSystem.SetSBSUSNeededCoin(6);
                            break;
                        case 6:
                            GamePref.sInstance.mSBSUSLevel6++;
                            UpgradeSystem.SetSBSUSSpeedValue(7);
                            UpgradeSystem.SetSBSUSNeededCoin(7);
                            break;
                        case 7:
                            GamePref.sInstance.mSBSUSLevel7++;
                            UpgradeSystem.SetSBSUSSpeedValue(8);
                            UpgradeSystem.SetSBSUSNeededCoin(8);
                            break;
                        default:
                            break;
                    }
                    go.transform.parent.parent.parent.GetComponent<SubWeaponUpgradeButton>().InitUpgradeSystem();
                    GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowLevelUpEffect(1);
                    GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowLevelUpEffect(2);
                    GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().CheackUpgradeButtonState(1);
                }
                else
                {
                    GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowTipe(5, -1, 2);
                }
                
            }
            else
            {
                GamePool.SpawnPlayAudio_满级的声音(go.GetComponent<Transform>());
            }        
        }
        else
        {
            GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowTipe(3, -1, 2);
        }
    }

    /// <summary>
    /// 每日收益金币数量升级按钮
    /// </summary>
    public void OnMainSceneSubDailyIncomeUpgradeButtonClick()
    {
        // Raises the daily-income coin level. It plays only the upgrade or max-level sound, with
        // no click sound or MainAI Hide.
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350);
            });

        // The cost is read without the recompute-on-zero step that the main weapon handlers have.
        float tCoin = GamePref.sInstance.mDailyIncomeNeedCoin;
        if (GamePref.sInstance.mGCDIUSLevel < UpgradeSystem.GetGCDIUSMaxLevel())
        {
            if (GamePref.sInstance.mCoin >= tCoin)
            {
                GamePool.SpawnPlayAudio_升级的声音(go.GetComponent<Transform>());
                GamePref.sInstance.mCoin -= tCoin;
                DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                GamePref.sInstance.mGCDIUSLevel++;
                // The income value is recomputed before the next cost, and both calls follow the
                // increment.
                UpgradeSystem.SetDailyIncomeCoinValue();
                UpgradeSystem.SetGCDIUSNeedCoin();

                // Shows a tenth of the new income on the daily income button, cast to int. For
                // example, an income value of 125 is shown as 12. The path targets the root object
                // named with the suffix "(1)", a different canvas from MainAI's.
                GameObject.Find("/MainSceneCanvas (1)/Hide/DailyIncomeButton").GetComponent<DailyIncomeButton>().SetDailyIncomeCoin((int)(GamePref.sInstance.mDailyIncomeCoinValue / 10));


                // Three parents up holds DailyIncomeUpgradeButton, the same container used by the
                // reward-coin and exchange-coin buttons.
                go.transform.parent.parent.parent.GetComponent<DailyIncomeUpgradeButton>().InitUpgradeSystem();

                // Effect 0 is paired with group 0; the reward-coin and exchange-coin handlers also
                // refresh group 0 but play effects 5 and 4.
                GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowLevelUpEffect(0);
                GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().CheackUpgradeButtonState(0);
            }
            else
            {
                GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowTipe(5, -1, 2);
            }         
        }
        else
        {
            GamePool.SpawnPlayAudio_满级的声音(go.GetComponent<Transform>());
        }
    }

    /// <summary>
    /// 每日收益每颗金币升级按钮
    /// </summary>
    public void OnMainSceneRewardCoinUpgradeButtonClick()
    {
        // Raises the level whose cost is stored in mObstacleNeedCoin and whose level is
        // mRGCUSLevel. Apart from those fields, it follows the daily-income handler's cap, coin
        // and refresh order.
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350);
            });
        float tCoin = GamePref.sInstance.mObstacleNeedCoin;
        if (GamePref.sInstance.mRGCUSLevel < UpgradeSystem.GetRGCUSMaxLevel())
        {
            if (GamePref.sInstance.mCoin >= tCoin)
            {
                GamePool.SpawnPlayAudio_升级的声音(go.GetComponent<Transform>());
                GamePref.sInstance.mCoin -= tCoin;
                DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                GamePref.sInstance.mRGCUSLevel++;
                // The reward value is recomputed before the next cost, after the level increment.
                UpgradeSystem.SetRGCUSRewardCoin();
                UpgradeSystem.SetRGCUSNeedCoin();

                go.transform.parent.parent.parent.GetComponent<DailyIncomeUpgradeButton>().InitUpgradeSystem();

                GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowLevelUpEffect(5);
                GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().CheackUpgradeButtonState(0);
            }
            else
            {
                GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowTipe(5, -1, 2);
            }           
        }
        else
        {
            GamePool.SpawnPlayAudio_满级的声音(go.GetComponent<Transform>());
        }
    }

    /// <summary>
    /// 每日收益转化金币比例升级按钮
    /// </summary>
    public void OnMainSceneExchangeCoinUpgradeButtonClick()
    {
        // Raises mGCUSLevel, paid from mSnakeBodyNeedCoin, using the same cap, coin and refresh
        // order as the other daily-income panel buttons.
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350);
            });
        float tCoin = GamePref.sInstance.mSnakeBodyNeedCoin;
        if (GamePref.sInstance.mGCUSLevel < UpgradeSystem.GetGCUSMaxLevel())
        {
            if (GamePref.sInstance.mCoin >= tCoin)
            {
                GamePool.SpawnPlayAudio_升级的声音(go.GetComponent<Transform>());
                GamePref.sInstance.mCoin -= tCoin;
                DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                GamePref.sInstance.mGCUSLevel++;
                // Recomputes the value and then the next cost; the panel is then refreshed through
                // the same DailyIncomeUpgradeButton container.
                UpgradeSystem.SetGCUSSnakeCoinValue();
                UpgradeSystem.SetGCUSNeedCoin();

                go.transform.parent.parent.parent.GetComponent<DailyIncomeUpgradeButton>().InitUpgradeSystem();

                GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowLevelUpEffect(4);
                GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().CheackUpgradeButtonState(0);
            }
            else
            {
                GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowTipe(5, -1, 2);
            }           
        }
        else
        {
            GamePool.SpawnPlayAudio_满级的声音(go.GetComponent<Transform>());
        }
    }

    /// <summary>
    /// 子武器按钮
    /// </summary>
    public void OnMainSceneSubWeaponButtonClick()
    {
        

        // Selects which sub-weapon the upgrade buttons act on, by the clicked button's name. An
        // owned weapon sets mSBDUSTypeIndex, and a locked one shows tip 2. Any other name only
        // bounces and plays the sound.
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350);
            });

        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());
        switch (go.name)
        {
            case "SubWeaponButton1":
                if (GamePref.sInstance.mIsHaveSubWeaponIndex1)
                {
                    // Only SubWeaponButton1 finishes the level 6 guide started by the sub-weapon
                    // panel. It marks plot 7 as shown and hides the finger and mask, so the guide
                    // is not queued again.
                    if (GamePref.sInstance.MaxOpenedLevel == 6 && !GamePref.sInstance.mIsShowPlotScene7)
                    {
                        GamePref.sInstance.mIsShowPlotScene7 = true;
                        GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().GetFinger().SetActive(false);
                        GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().GetGuide_mask().SetActive(false);
                    }

                    // The index is set before any ad is offered, so selecting the weapon takes
                    // effect even if the rewarded ad below fails.
                    GamePref.sInstance.mSBDUSTypeIndex = 0;
                    // For a max-level user whose special weapon is this one, and while ads are
                    // still pending, a rewarded ad must succeed first. Success clears the pending
                    // flag and sets mIsShowMaxLevel before the panel is re-initialised.
                    if (GamePref.sInstance.mIsMaxLevelUser
                        && GamePref.sInstance.mIsMaxLevelUserIndex == 0
                        && GamePref.sInstance.mIsMaxLevelUserShowAds)
                    {
                        DDAd.sInstance.RewardAdShow((aSuccess) =>
                        {
                            // A failed or skipped ad leaves every flag unchanged, so the next
                            // click on this button offers the ad again.
                            if (!aSuccess)
                                return;
                            GamePref.sInstance.mIsMaxLevelUserShowAds = false;
                            GamePref.sInstance.mIsShowMaxLevel = true;

                            // On the ad path only InitUpgradeSystem is called.
                            // SetUpgradeButtonActive(true) is called only on the direct path
                            // below.
                            go.transform.parent.parent.parent.parent.GetComponent<SubWeaponUpgradeButton>().InitUpgradeSystem();
                        });
                    }
                    else
                    {
                        // Four parents up from a selection button holds SubWeaponUpgradeButton.
                        // The upgrade buttons reach the same component with three.
                        go.transform.parent.parent.parent.parent.GetComponent<SubWeaponUpgradeButton>().InitUpgradeSystem();
                        go.transform.parent.parent.parent.parent.GetComponent<SubWeaponUpgradeButton>().SetUpgradeButtonActive(true);
                    }

                }
                else
                {
                    // Locked weapons each pass a different second argument, rising from 5 for the
                    // first button to 150 for the eighth.
                    GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowTipe(2, 5, 2);
                }
                break;
            case "SubWeaponButton2":
                if (GamePref.sInstance.mIsHaveSubWeaponIndex2)
                {
                    // From here on the buttons repeat the first button's flow, without the level 6
                    // guide step. Buttons 2 to 8 set indices 1 to 7 and pass the same index to the
                    // max-level user check.
                    GamePref.sInstance.mSBDUSTypeIndex = 1;

                    if (GamePref.sInstance.mIsMaxLevelUser
                        && GamePref.sInstance.mIsMaxLevelUserIndex == 1
                        && GamePref.sInstance.mIsMaxLevelUserShowAds)
                    {
                        DDAd.sInstance.RewardAdShow((aSuccess) =>
                        {
                            if (!aSuccess)
                                return;
                            GamePref.sInstance.mIsMaxLevelUserShowAds = false;
                            GamePref.sInstance.mIsShowMaxLevel = true;

                            go.transform.parent.parent.parent.parent.GetComponent<SubWeaponUpgradeButton>().InitUpgradeSystem();
                        });
                    }
                    else
                    {
                        go.transform.parent.parent.parent.parent.GetComponent<SubWeaponUpgradeButton>().InitUpgradeSystem();
                        go.transform.parent.parent.parent.parent.GetComponent<SubWeaponUpgradeButton>().SetUpgradeButtonActive(true);
                    }


                }
                else
                {
                    GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowTipe(2, 20, 2);
                }
                break;
            case "SubWeaponButton3":
                if (GamePref.sInstance.mIsHaveSubWeaponIndex3)
                {
                    GamePref.sInstance.mSBDUSTypeIndex = 2;

                    if (GamePref.sInstance.mIsMaxLevelUser
                        && GamePref.sInstance.mIsMaxLevelUserIndex == 2
                        && GamePref.sInstance.mIsMaxLevelUserShowAds)
                    {
                        DDAd.sInstance.RewardAdShow((aSuccess) =>
                        {
                            if (!aSuccess)
                                return;
                            GamePref.sInstance.mIsMaxLevelUserShowAds = false;
                            GamePref.sInstance.mIsShowMaxLevel = true;

                            go.transform.parent.parent.parent.parent.GetComponent<SubWeaponUpgradeButton>().InitUpgradeSystem();
                        });
                    }
                    else
                    {
                        go.transform.parent.parent.parent.parent.GetComponent<SubWeaponUpgradeButton>().InitUpgradeSystem();
                        go.transform.parent.parent.parent.parent.GetComponent<SubWeaponUpgradeButton>().SetUpgradeButtonActive(true);
                    }

                }
                else
                {
                    GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowTipe(2, 40, 2);
                }
                break;
            case "SubWeaponButton4":
                if (GamePref.sInstance.mIsHaveSubWeaponIndex4)
                {
                    GamePref.sInstance.mSBDUSTypeIndex = 3;

                    if (GamePref.sInstance.mIsMaxLevelUser
                        && GamePref.sInstance.mIsMaxLevelUserIndex == 3
                        && GamePref.sInstance.mIsMaxLevelUserShowAds)
                    {
                        DDAd.sInstance.RewardAdShow((aSuccess) =>
                        {
                            if (!aSuccess)
                                return;
                            GamePref.sInstance.mIsMaxLevelUserShowAds = false;
                            GamePref.sInstance.mIsShowMaxLevel = true;

                            go.transform.parent.parent.parent.parent.GetComponent<SubWeaponUpgradeButton>().InitUpgradeSystem();
                        });
                    }
                    else
                    {
                        go.transform.parent.parent.parent.parent.GetComponent<SubWeaponUpgradeButton>().InitUpgradeSystem();
                        go.transform.parent.parent.parent.parent.GetComponent<SubWeaponUpgradeButton>().SetUpgradeButtonActive(true);
                    }

                }
                else
                {
                    GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowTipe(2, 60, 2);
                }
                break;
            case "SubWeaponButton5":
                if (GamePref.sInstance.mIsHaveSubWeaponIndex5)
                {
                    GamePref.sInstance.mSBDUSTypeIndex = 4;

                    if (GamePref.sInstance.mIsMaxLevelUser
                        && GamePref.sInstance.mIsMaxLevelUserIndex == 4
                        && GamePref.sInstance.mIsMaxLevelUserShowAds)
                    {
                        DDAd.sInstance.RewardAdShow((aSuccess) =>
                        {
                            if (!aSuccess)
                                return;
                            GamePref.sInstance.mIsMaxLevelUserShowAds = false;
                            GamePref.sInstance.mIsShowMaxLevel = true;

                            go.transform.parent.parent.parent.parent.GetComponent<SubWeaponUpgradeButton>().InitUpgradeSystem();
                        });
                    }
                    else
                    {
                        go.transform.parent.parent.parent.parent.GetComponent<SubWeaponUpgradeButton>().InitUpgradeSystem();
                        go.transform.parent.parent.parent.parent.GetComponent<SubWeaponUpgradeButton>().SetUpgradeButtonActive(true);
                    }

                }
                else
                {
                    GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowTipe(2, 80, 2);
                }
                break;
            case "SubWeaponButton6":
                if (GamePref.sInstance.mIsHaveSubWeaponIndex6)
                {
                    GamePref.sInstance.mSBDUSTypeIndex = 5;

                    if (GamePref.sInstance.mIsMaxLevelUser
                        && GamePref.sInstance.mIsMaxLevelUserIndex == 5
                        && GamePref.sInstance.mIsMaxLevelUserShowAds)
                    {
                        DDAd.sInstance.RewardAdShow((aSuccess) =>
                        {
                            if (!aSuccess)
                                return;
                            GamePref.sInstance.mIsMaxLevelUserShowAds = false;
                            GamePref.sInstance.mIsShowMaxLevel = true;

                            go.transform.parent.parent.parent.parent.GetComponent<SubWeaponUpgradeButton>().InitUpgradeSystem();
                        });
                    }
                    else
                    {
                        go.transform.parent.parent.parent.parent.GetComponent<SubWeaponUpgradeButton>().InitUpgradeSystem();
                        go.transform.parent.parent.parent.parent.GetComponent<SubWeaponUpgradeButton>().SetUpgradeButtonActive(true);
                    }

                }
                else
                {
                    GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowTipe(2, 100, 2);
                }
                break;
            case "SubWeaponButton7":
                if (GamePref.sInstance.mIsHaveSubWeaponIndex7)
                {
                    GamePref.sInstance.mSBDUSTypeIndex = 6;

                    if (GamePref.sInstance.mIsMaxLevelUser
                        && GamePref.sInstance.mIsMaxLevelUserIndex == 6
                        && GamePref.sInstance.mIsMaxLevelUserShowAds)
                    {
                        DDAd.sInstance.RewardAdShow((aSuccess) =>
                        {
                            if (!aSuccess)
                                return;
                            GamePref.sInstance.mIsMaxLevelUserShowAds = false;
                            GamePref.sInstance.mIsShowMaxLevel = true;

                            go.transform.parent.parent.parent.parent.GetComponent<SubWeaponUpgradeButton>().InitUpgradeSystem();
                        });
                    }
                    else
                    {
                        go.transform.parent.parent.parent.parent.GetComponent<SubWeaponUpgradeButton>().InitUpgradeSystem();
                        go.transform.parent.parent.parent.parent.GetComponent<SubWeaponUpgradeButton>().SetUpgradeButtonActive(true);
                    }

                }
                else
                {
                    GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowTipe(2, 120, 2);
                }
                break;
            case "SubWeaponButton8":
                if (GamePref.sInstance.mIsHaveSubWeaponIndex8)
                {
                    GamePref.sInstance.mSBDUSTypeIndex = 7;

                    if (GamePref.sInstance.mIsMaxLevelUser
                        && GamePref.sInstance.mIsMaxLevelUserIndex == 7
                        && GamePref.sInstance.mIsMaxLevelUserShowAds)
                    {
                        DDAd.sInstance.RewardAdShow((aSuccess) =>
                        {
                            if (!aSuccess)
                                return;
                            GamePref.sInstance.mIsMaxLevelUserShowAds = false;
                            GamePref.sInstance.mIsShowMaxLevel = true;

                            go.transform.parent.parent.parent.parent.GetComponent<SubWeaponUpgradeButton>().InitUpgradeSystem();
                        });
                    }
                    else
                    {
                        go.transform.parent.parent.parent.parent.GetComponent<SubWeaponUpgradeButton>().InitUpgradeSystem();
                        go.transform.parent.parent.parent.parent.GetComponent<SubWeaponUpgradeButton>().SetUpgradeButtonActive(true);
                    }

                }
                else
                {
                    GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowTipe(2, 150, 2);
                }
                break;
            default:
                break;
        }

    }

    /// <summary>
    /// 开始游戏按钮
    /// </summary>
    public void OnMainSceneStartButtonClick()
    {
        // Starts a run, which costs 5 strength. There is no bounce here; when strength is short,
        // the strength scene is opened with mIsEnterGame set true instead.
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        // With fewer than 5 points, nothing is deducted. For example, a count of 4 opens the
        // strength scene, and a count of 5 starts the game with the count dropping to 0.
        if (GamePref.sInstance.mPhysicalStrengthCount < 5)
        {
            GamePref.sInstance.mIsEnterGame = true;
            var flag = false;
            for (int i = 0; i < UnityEngine.SceneManagement.SceneManager.sceneCount; i++)
            {
                if (UnityEngine.SceneManagement.SceneManager.GetSceneAt(i).name == "PhysicalStrengthScene")
                {
                    flag = true;
                    break;
                }
            }

            if (!flag)
            {
                DDLoadLevel.PushScene("PhysicalStrengthScene");
            }
        }
        else
        {
            GamePref.sInstance.mPhysicalStrengthCount -= 5;
            // The Button is disabled and not re-enabled in this handler; the root load one second
            // later replaces the scene.
            go.GetComponent<Button>().enabled = false;

            // The timer is started only when an AutoController instance exists, so the main scene
            // also works without one.
            if (AutoController.Instance != null)
            {
                AutoController.Instance.IsStartTimer();
            }

            // The max-level weapon is used in the run only once its ad has been watched (ShowAds
            // false) and only when it is the sub-weapon currently selected.
            if (GamePref.sInstance.mIsMaxLevelUser && GamePref.sInstance.mIsMaxLevelUserIndex == GamePref.sInstance.mSBDUSTypeIndex && !GamePref.sInstance.mIsMaxLevelUserShowAds)
            {
                GamePref.sInstance.mIsMaxLevelSubWeapon = true;
            }

            GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().NarrowSnakeParent();
            // A one-second delay lets NarrowSnakeParent play before the root scene switches to
            // GameScene.
            go.GetComponent<Transform>().DelayCall(1, () =>
            {
                // The max-level user timer is reset just before the load, so it counts from the
                // start of the run.
                if (GamePref.sInstance.mIsMaxLevelUser)
                {
                    GamePref.sInstance.mIsMaxLevelUserTimer = 0;
                }

                DDLoadLevel.LoadRoot("GameScene");
            });
        }

    }

    /// <summary>
    /// 广告图标按钮
    /// </summary>
    public void OnMainSceneAdsButtonClick()
    {
        // Offers a rewarded ad that grants 20 strength through MainAI.
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.GetComponent<Button>().enabled = false;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350);
            });

        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());
        GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().Hide();

        // Only a successful ad grants the 20 points; a failed one does nothing beyond the bounce
        // and sound.
        DDAd.sInstance.RewardAdShow((aSuccess) =>
        {
            if (!aSuccess)
                return;
            GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().AddPhysicalStrengthCount(20);
        });


        // Re-enabled as soon as the ad request is made, without waiting for its callback, so the
        // button accepts clicks again immediately.
        go.GetComponent<Button>().enabled = true;
    }

    /// <summary>
    /// 每日收益按钮
    /// </summary>
    public void OnMainSceneDailyIncomeButtonClick()
    {
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350);
            });

        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());

        // The income scene opens only if mDailyIncomeCoinAddSubTimes is non-zero. Both counters
        // are zeroed first, so a second click opens nothing until the counter rises again.
        if (GamePref.sInstance.mDailyIncomeCoinAddSubTimes != 0)
        {
            GamePref.sInstance.mDailyIncomeCoinAddDominanceTimes = 0;
            GamePref.sInstance.mDailyIncomeCoinAddSubTimes = 0;
            var flag = false;
            for (int i = 0; i < UnityEngine.SceneManagement.SceneManager.sceneCount; i++)
            {
                if (UnityEngine.SceneManagement.SceneManager.GetSceneAt(i).name == "DailyIncomeUpgradeScene")
                {
                    flag = true;
                    break;
                }
            }
            if (!flag)
            {
                DDLoadLevel.PushScene("DailyIncomeUpgradeScene");
            }

            // The button's state is reset only when the scene was requested; in every case the
            // upgrade system is hidden afterwards.
            go.GetComponent<DailyIncomeButton>().InitButtonState();
        }

        GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().HideUpgradeSystem();
    }
    #endregion

    #region GameScene
    /// <summary>
    /// 游戏界面设置按钮
    /// </summary>
    public void OnGameSceneSettingBuutonClick()
    {
        // Pauses a running game and opens settings. The settings exit handler swaps mGameState
        // with mHistoryGameState, which restores the state saved here.
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.GetComponent<Button>().enabled = false;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350).OnComplete(() =>
                    {
                        // Unlike the main-scene settings button, this push does not first check
                        // whether SettingScene is already loaded.
                        DDLoadLevel.PushScene("SettingScene");
                        go.GetComponent<Button>().enabled = true;
                    });
            });

        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());

        // Saves the running state before pausing. For example, PlayGame goes into history and
        // mGameState becomes PauseGame. The settings exit swap then returns mGameState to
        // PlayGame.
        GamePref.sInstance.mHistoryGameState = GamePref.sInstance.mGameState;
        GamePref.sInstance.mGameState = GamePref.GameState.PauseGame;


        // Obstacles are told to stop playing and stop moving only if they are currently moving,
        // which the pause and continue handlers mirror with start events.
        if (GamePref.sInstance.mIsObstacleMove)
        {
            DDEvent.SendEvent(GameEventType.ObstacleStopPlay_障碍停止播放, null);
            DDEvent.SendEvent(GameEventType.ObstacleStopMove_障碍停止移动, null);
        }
    }
    #endregion

    #region PauseScene
    /// <summary>
    /// 暂停界面皮肤按钮
    /// </summary>
    public void OnPauseSceneSkinButtonClick()
    {
        // Opens the skin scene from the pause menu, saving the current state so the skin scene's
        // back button can copy it back.
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;
        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());

        GamePref.sInstance.mHistoryGameState = GamePref.sInstance.mGameState;
        GamePref.sInstance.mGameState = GamePref.GameState.Skining;

        DDLoadLevel.PushScene("SkinScene");
    }

    /// <summary>
    /// 暂停界面音乐按钮
    /// </summary>
    public void OnPauseSceneAudioButtonClick()
    {
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;
        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());
        // Flips the audio flag and lets PauseAI redraw the audio button to match.
        GamePref.sInstance.mIsPlayAudio = !GamePref.sInstance.mIsPlayAudio;
        GameObject.Find("/PauseSceneCanvas/PauseAI").GetComponent<PauseAI>().ShowAudioState();

    }

    /// <summary>
    /// 暂停界面暂停按钮
    /// </summary>
    public void OnPauseScenePauseButtonClick()
    {
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;
        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());

        // Resumes into PlayGame once snake food has been created, and into StartGame otherwise;
        // the state is not read from mHistoryGameState.
        if (GamePref.sInstance.mIsCreateSnakeFood)
        {
            GamePref.sInstance.mGameState = GamePref.GameState.PlayGame;
        }
        else
        {
            GamePref.sInstance.mGameState = GamePref.GameState.StartGame;
        }

        // The overlay is popped before obstacles are restarted, and both events are sent only if
        // obstacles were moving.
        DDLoadLevel.PopScene(1);

        if (GamePref.sInstance.mIsObstacleMove)
        {
            DDEvent.SendEvent(GameEventType.ObstacleStartPlay_障碍开始播放, null);
            DDEvent.SendEvent(GameEventType.ObstacleMoveing_障碍移动, null);
        }
    }

    /// <summary>
    /// 暂停界面继续游戏按钮
    /// </summary>
    public void OnPauseSceneContinueButtonClick()
    {
        // Identical in effect to the pause button handler above: same state choice, same pop and
        // same obstacle restart.
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());

        if (GamePref.sInstance.mIsCreateSnakeFood)
        {
            GamePref.sInstance.mGameState = GamePref.GameState.PlayGame;
        }
        else
        {
            GamePref.sInstance.mGameState = GamePref.GameState.StartGame;
        }   
       
        DDLoadLevel.PopScene(1);
        if (GamePref.sInstance.mIsObstacleMove)
        {
            DDEvent.SendEvent(GameEventType.ObstacleStartPlay_障碍开始播放, null);
            DDEvent.SendEvent(GameEventType.ObstacleMoveing_障碍移动, null);
        }
    }

    /// <summary>
    /// 暂停界面重试按钮
    /// </summary>
    public void OnPauseSceneRetryButtonClcik()
    {
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());

        // Retry goes through BackHome, which reloads the root as "main" rather than restarting the
        // level.
        BackHome();
    }
    #endregion

    #region FailedScene
    /// <summary>
    /// 失败界面设置按钮
    /// </summary>
    public void OnFailedSceneSettingButtonClick()
    {
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;
        // Records the current state as history but does not change mGameState, so closing settings
        // swaps the two equal values back.
        GamePref.sInstance.mHistoryGameState = GamePref.sInstance.mGameState;

        DG.Tweening.DOTween.Kill(350, true);
        go.GetComponent<Button>().enabled = false;
        go.transform.localScale = Vector3.one;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350).OnComplete(() =>
                    {

                        // The same loaded-scene check as the main-scene settings button keeps a
                        // second SettingScene from being pushed.
                        var flag = false;
                        for (int i = 0; i < UnityEngine.SceneManagement.SceneManager.sceneCount; i++)
                        {
                            if (UnityEngine.SceneManagement.SceneManager.GetSceneAt(i).name == "SettingScene")
                            {
                                flag = true;
                                break;
                            }
                        }

                        if (!flag)
                        {
                            DDLoadLevel.PushScene("SettingScene");
                        }

                        go.GetComponent<Button>().enabled = true;
                    });
            });

        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());
    }
    /// <summary>
    /// 失败界面普通按钮
    /// </summary>
    public void OnFailedSceneNormalButtonClick()
    {
        // Hands the failed scene's normal choice to FailedAI once the press starts. The Button
        // disabled here is not re-enabled by this handler.
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.GetComponent<Button>().enabled = false;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350);
            });

        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());

        GameObject.Find("/FailedSceneCanvas/FailedAI").GetComponent<FailedAI>().NormalButtonClickAnimation();
    }

    /// <summary>
    /// 失败界面3倍解锁按钮
    /// </summary>
    public void OnFailedSceneThreeTimesButtonClick()
    {
        // The failed-screen three-times option. With mLuckyValue above 99 it opens LuckyScene
        // directly; otherwise it requires a rewarded ad.
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.GetComponent<Button>().enabled = false;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350);
            });

        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());


        // For example, a luck value of 100 skips the ad and goes to the lucky scene, and 99 shows
        // the ad.
        if (GamePref.sInstance.mLuckyValue > 99)
        {
            var flag = false;
            for (int i = 0; i < UnityEngine.SceneManagement.SceneManager.sceneCount; i++)
            {
                if (UnityEngine.SceneManagement.SceneManager.GetSceneAt(i).name == "LuckyScene")
                {
                    flag = true;
                    break;
                }
            }
            if (!flag)
            {
                // History is saved only when LuckyScene is really pushed, so the lucky scene's
                // ad-failure path can restore this state.
                GamePref.sInstance.mHistoryGameState = GamePref.sInstance.mGameState;
                DDLoadLevel.PushScene("LuckyScene");
            }
        }
        else
        {
            DDAd.sInstance.RewardAdShow((aSuccess) =>
            {
                // On ad failure FailedAI re-enables the buttons, undoing the disable above; on
                // success the three-times animation plays instead.
                if (!aSuccess)
                {
                    GameObject.Find("/FailedSceneCanvas/FailedAI").GetComponent<FailedAI>().SetButtonEnabled(true);
                    return;
                }

                GameObject.Find("/FailedSceneCanvas/FailedAI").GetComponent<FailedAI>().ThreeTimesButtonClickAnimation();
            });
        }

    }
    #endregion

    #region SuccessScene
    /// <summary>
    /// 成功界面设置按钮
    /// </summary>
    public void OnSuccessSceneSettingButtonClick()
    {
        // Same settings-opening flow as the failed screen's settings button, but it does not save
        // mGameState into history.
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.GetComponent<Button>().enabled = false;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350).OnComplete(() =>
                    {

                        var flag = false;
                        for (int i = 0; i < UnityEngine.SceneManagement.SceneManager.sceneCount; i++)
                        {
                            if (UnityEngine.SceneManagement.SceneManager.GetSceneAt(i).name == "SettingScene")
                            {
                                flag = true;
                                break;
                            }
                        }

                        if (!flag)
                        {
                            DDLoadLevel.PushScene("SettingScene");
                        }

                        go.GetComponent<Button>().enabled = true;
                    });
            });

        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());
    }
    /// <summary>
    /// 成功界面普通按钮
    /// </summary>
    public void OnSuccessSceneNormalButtonClick()
    {
        // Hands the success screen's normal choice to SuccessSceneAI; the Button disabled here is
        // not re-enabled by this handler.
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.GetComponent<Button>().enabled = false;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350);
            });

        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());

        GameObject.Find("/SuccessSceneCanvas/SuccessSceneAI").GetComponent<SuccessSceneAI>().NormalButtonClickAnimation();
    }

    /// <summary>
    /// 成功界面3倍解锁按钮
    /// </summary>
    public void OnSuccessSceneThreeTimesButtonClick()
    {
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.GetComponent<Button>().enabled = false;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350);
            });

        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());


        // With luck above 99, the next level is unlocked and mDivisionType set to -1 at once.
        // LuckyScene is pushed and the button re-enabled only after a one-second delay.
        if (GamePref.sInstance.mLuckyValue > 99)
        {
            GamePref.sInstance.MaxOpenedLevel++;
            GamePref.sInstance.mDivisionType = -1;

            // The disabled Button prevents a second click during this delay from raising
            // MaxOpenedLevel twice.
            go.GetComponent<Transform>().DelayCall(1, () =>
             {
                 var flag = false;
                 for (int i = 0; i < UnityEngine.SceneManagement.SceneManager.sceneCount; i++)
                 {
                     if (UnityEngine.SceneManagement.SceneManager.GetSceneAt(i).name == "LuckyScene")
                     {
                         flag = true;
                         break;
                     }
                 }
                 if (!flag)
                 {
                     GamePref.sInstance.mHistoryGameState = GamePref.sInstance.mGameState;
                     DDLoadLevel.PushScene("LuckyScene");
                 }
                 go.GetComponent<Button>().enabled = true;
             });

         


        }
        else
        {
            DDAd.sInstance.RewardAdShow((aSuccess) =>
            {
                // Ad failure re-enables the success screen's buttons through SuccessSceneAI,
                // mirroring the failed screen.
                if (!aSuccess)
                {
                    GameObject.Find("/SuccessSceneCanvas/SuccessSceneAI").GetComponent<SuccessSceneAI>().SetButtonEnabled(true);
                    return;
                }
                GameObject.Find("/SuccessSceneCanvas/SuccessSceneAI").GetComponent<SuccessSceneAI>().ThreeTimesButtonClickAnimation();
            });
        }

    }
    #endregion
  

    #region SkinScene
    /// <summary>
    /// 皮肤场景返回按钮
    /// </summary>
    public void OnSkinSceneBackButtonClick()
    {
        // Closes the skin scene after the bounce and copies mHistoryGameState back into
        // mGameState.
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.GetComponent<Button>().enabled = false;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350).OnComplete(() =>
                    {
                        DDLoadLevel.PopScene(1);
                        go.GetComponent<Button>().enabled = true;
                    });
            });

        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());
        // The state is restored at once, about 0.4 s before the pop in the tween callback; this is
        // a copy, not the swap used by settings.
        GamePref.sInstance.mGameState = GamePref.sInstance.mHistoryGameState;
    }

    /// <summary>
    /// 皮肤场景购买按钮
    /// </summary>
    public void OnSkinSceneBuyButtonClick()
    {
        // Selects an owned skin, or buys it when coins allow, using the clicked object's name;
        // both naming styles for each skin lead to the same branch.
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350);
            });

        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());
        switch (go.name)
        {
            case "SkinSceneBuy1":
            case "SkinSceneBuyButon1":
                // For an owned skin, the selection changes and ChangeCoin is sent even though no
                // coins moved; SkinAI.Init then redraws the scene.
                if (GamePref.sInstance.mIsHaveSkinIndex1)
                {
                    GamePref.sInstance.mSkinIndex = 1;
                    DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);

                    GameObject.Find("SkinSceneCanvas/SkinAI").GetComponent<SkinAI>().Init();
                }
                else
                {
                    // Skin 1's branch uses 0 in both the balance check and the addition, so it is
                    // granted whenever mCoin is not negative.
                    if (GamePref.sInstance.mCoin >= 0)
                    {
                        GamePref.sInstance.mCoin += 0;
                        GamePref.sInstance.mIsHaveSkinIndex1 = true;
                        GamePref.sInstance.mSkinIndex = 1;

                        DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);


                        GameObject.Find("SkinSceneCanvas/SkinAI").GetComponent<SkinAI>().Init();
                    }

                }
                break;
            case "SkinSceneBuy2":
            case "SkinSceneBuyButon2":
                if (GamePref.sInstance.mIsHaveSkinIndex2)
                {
                    GamePref.sInstance.mSkinIndex = 2;
                    DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);

                    GameObject.Find("SkinSceneCanvas/SkinAI").GetComponent<SkinAI>().Init();
                }
                else
                {
                    // Prices rise from 100 for skin 2 to 500 for skin 3, then 666 for skins 4
                    // through 14. With too few coins nothing changes, and there is no tip.
                    if (GamePref.sInstance.mCoin >= 100)
                    {
                        GamePref.sInstance.mCoin -= 100;
                        GamePref.sInstance.mIsHaveSkinIndex2 = true;
                        GamePref.sInstance.mSkinIndex = 2;

                        DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                        GameObject.Find("SkinSceneCanvas/SkinAI").GetComponent<SkinAI>().Init();
                    }

                }
                break;
            case "SkinSceneBuy3":
            case "SkinSceneBuyButon3":
                if (GamePref.sInstance.mIsHaveSkinIndex3)
                {
                    GamePref.sInstance.mSkinIndex = 3;
                    DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                    GameObject.Find("SkinSceneCanvas/SkinAI").GetComponent<SkinAI>().Init();
                }
                else
                {
                    if (GamePref.sInstance.mCoin >= 500)
                    {
                        GamePref.sInstance.mCoin -= 500;
                        GamePref.sInstance.mIsHaveSkinIndex3 = true;
                        GamePref.sInstance.mSkinIndex = 3;

                        DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                        GameObject.Find("SkinSceneCanvas/SkinAI").GetComponent<SkinAI>().Init();
                    }

                }
                break;
            case "SkinSceneBuy4":
            case "SkinSceneBuyButon4":
                if (GamePref.sInstance.mIsHaveSkinIndex4)
                {
                    GamePref.sInstance.mSkinIndex = 4;
                    DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                    GameObject.Find("SkinSceneCanvas/SkinAI").GetComponent<SkinAI>().Init();
                }
                else
                {
                    // For example, 700 coins buying skin 4 leaves 34. The skin is marked owned,
                    // selected, and the scene is redrawn.
                    if (GamePref.sInstance.mCoin >= 666)
                    {
                        GamePref.sInstance.mCoin -= 666;
                        GamePref.sInstance.mIsHaveSkinIndex4 = true;
                        GamePref.sInstance.mSkinIndex = 4;

                        DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                        GameObject.Find("SkinSceneCanvas/SkinAI").GetComponent<SkinAI>().Init();
                    }

                }
                break;
            case "SkinSceneBuy5":
            case "SkinSceneBuyButon5":
                if (GamePref.sInstance.mIsHaveSkinIndex5)
                {
                    GamePref.sInstance.mSkinIndex = 5;
                    DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                    GameObject.Find("SkinSceneCanvas/SkinAI").GetComponent<SkinAI>().Init();
                }
                else
                {
                    if (GamePref.sInstance.mCoin >= 666)
                    {
                        GamePref.sInstance.mCoin -= 666;
                        GamePref.sInstance.mIsHaveSkinIndex5 = true;
                        GamePref.sInstance.mSkinIndex = 5;

                        DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                        GameObject.Find("SkinSceneCanvas/SkinAI").GetComponent<SkinAI>().Init();
                    }

                }
                break;
            case "SkinSceneBuy6":
            case "SkinSceneBuyButon6":
                if (GamePref.sInstance.mIsHaveSkinIndex6)
                {
                    GamePref.sInstance.mSkinIndex = 6;
                    DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                    GameObject.Find("SkinSceneCanvas/SkinAI").GetComponent<SkinAI>().Init();
                }
                else
                {
                    if (GamePref.sInstance.mCoin >= 666)
                    {
                        GamePref.sInstance.mCoin -= 666;
                        GamePref.sInstance.mIsHaveSkinIndex6 = true;
                        GamePref.sInstance.mSkinIndex = 6;

                        DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                        GameObject.Find("SkinSceneCanvas/SkinAI").GetComponent<SkinAI>().Init();
                    }

                }
                break;
            case "SkinSceneBuy7":
            case "SkinSceneBuyButon7":
                if (GamePref.sInstance.mIsHaveSkinIndex7)
                {
                    GamePref.sInstance.mSkinIndex = 7;
                    DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                    GameObject.Find("SkinSceneCanvas/SkinAI").GetComponent<SkinAI>().Init();
                }
                else
                {
                    if (GamePref.sInstance.mCoin >= 666)
                    {
                        GamePref.sInstance.mCoin -= 666;
                        GamePref.sInstance.mIsHaveSkinIndex7 = true;
                        GamePref.sInstance.mSkinIndex = 7;

                        DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                        GameObject.Find("SkinSceneCanvas/SkinAI").GetComponent<SkinAI>().Init();
                    }

                }
                break;
            case "SkinSceneBuy8":
            case "SkinSceneBuyButon8":
                if (GamePref.sInstance.mIsHaveSkinIndex8)
                {
                    GamePref.sInstance.mSkinIndex = 8;
                    DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                    GameObject.Find("SkinSceneCanvas/SkinAI").GetComponent<SkinAI>().Init();
                }
                else
                {
                    if (GamePref.sInstance.mCoin >= 666)
                    {
                        GamePref.sInstance.mCoin -= 666;
                        GamePref.sInstance.mIsHaveSkinIndex8 = true;
                        GamePref.sInstance.mSkinIndex = 8;

                        DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                        GameObject.Find("SkinSceneCanvas/SkinAI").GetComponent<SkinAI>().Init();
                    }

                }
                break;
            case "SkinSceneBuy9":
            case "SkinSceneBuyButon9":
                if (GamePref.sInstance.mIsHaveSkinIndex9)
                {
                    GamePref.sInstance.mSkinIndex = 9;
                    DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                    GameObject.Find("SkinSceneCanvas/SkinAI").GetComponent<SkinAI>().Init();
                }
                else
                {
                    if (GamePref.sInstance.mCoin >= 666)
                    {
                        GamePref.sInstance.mCoin -= 666;
                        GamePref.sInstance.mIsHaveSkinIndex9 = true;
                        GamePref.sInstance.mSkinIndex = 9;

                        DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                        GameObject.Find("SkinSceneCanvas/SkinAI").GetComponent<SkinAI>().Init();
                    }

                }
                break;
            case "SkinSceneBuy10":
            case "SkinSceneBuyButon10":
                if (GamePref.sInstance.mIsHaveSkinIndex10)
                {
                    GamePref.sInstance.mSkinIndex = 10;
                    DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                    GameObject.Find("SkinSceneCanvas/SkinAI").GetComponent<SkinAI>().Init();
                }
                else
                {
                    if (GamePref.sInstance.mCoin >= 666)
                    {
                        GamePref.sInstance.mCoin -= 666;
                        GamePref.sInstance.mIsHaveSkinIndex10 = true;
                        GamePref.sInstance.mSkinIndex = 10;

                        DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                        GameObject.Find("SkinSceneCanvas/SkinAI").GetComponent<SkinAI>().Init();
                    }

                }
                break;
            case "SkinSceneBuy11":
            case "SkinSceneBuyButon11":
                if (GamePref.sInstance.mIsHaveSkinIndex11)
                {
                    GamePref.sInstance.mSkinIndex = 11;
                    DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                    GameObject.Find("SkinSceneCanvas/SkinAI").GetComponent<SkinAI>().Init();
                }
                else
                {
                    if (GamePref.sInstance.mCoin >= 666)
                    {
                        GamePref.sInstance.mCoin -= 666;
                        GamePref.sInstance.mIsHaveSkinIndex11 = true;
                        GamePref.sInstance.mSkinIndex = 11;

                        DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                        GameObject.Find("SkinSceneCanvas/SkinAI").GetComponent<SkinAI>().Init();
                    }

                }
                break;
            case "SkinSceneBuy12":
            case "SkinSceneBuyButon12":
                if (GamePref.sInstance.mIsHaveSkinIndex12)
                {
                    GamePref.sInstance.mSkinIndex = 12;
                    DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                    GameObject.Find("SkinSceneCanvas/SkinAI").GetComponent<SkinAI>().Init();
                }
                else
                {
                    if (GamePref.sInstance.mCoin >= 666)
                    {
                        GamePref.sInstance.mCoin -= 666;
                        GamePref.sInstance.mIsHaveSkinIndex12 = true;
                        GamePref.sInstance.mSkinIndex = 12;

                        DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                        GameObject.Find("SkinSceneCanvas/SkinAI").GetComponent<SkinAI>().Init();
                    }

                }
                break;
            case "SkinSceneBuy13":
            case "SkinSceneBuyButon13":
                if (GamePref.sInstance.mIsHaveSkinIndex13)
                {
                    GamePref.sInstance.mSkinIndex = 13;
                    DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                    GameObject.Find("SkinSceneCanvas/SkinAI").GetComponent<SkinAI>().Init();
                }
                else
                {
                    if (GamePref.sInstance.mCoin >= 666)
                    {
                        GamePref.sInstance.mCoin -= 666;
                        GamePref.sInstance.mIsHaveSkinIndex13 = true;
                        GamePref.sInstance.mSkinIndex = 13;

                        DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);                    
                        GameObject.Find("SkinSceneCanvas/SkinAI").GetComponent<SkinAI>().Init();
                    }

                }
                break;
            case "SkinSceneBuy14":
            case "SkinSceneBuyButon14":
                if (GamePref.sInstance.mIsHaveSkinIndex14)
                {
                    GamePref.sInstance.mSkinIndex = 14;
                    DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);                   
                    GameObject.Find("SkinSceneCanvas/SkinAI").GetComponent<SkinAI>().Init();
                }
                else
                {
                    if (GamePref.sInstance.mCoin >= 666)
                    {
                        GamePref.sInstance.mCoin -= 666;
                        GamePref.sInstance.mIsHaveSkinIndex14 = true;
                        GamePref.sInstance.mSkinIndex = 14;

                        DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                        GameObject.Find("SkinSceneCanvas/SkinAI").GetComponent<SkinAI>().Init();
                    }

                }
                break;
            default:
                break;
        }
    }
    #endregion

    #region AdsScene
    /// <summary>
    /// 广告界面确定按钮
    /// </summary>
    public void OnAdsSceneTrueButtonClick()
    {
        // Shows a rewarded ad from the ads overlay; AdsSceneAI hides the scene only when the ad
        // succeeds.
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;
        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());
        DDAd.sInstance.RewardAdShow((aSuccess) =>
        {
            if (!aSuccess)
                return;
            GameObject.Find("AdsSceneCanvas/AdsSceneAI").GetComponent<AdsSceneAI>().HideScene();
        });
    }

    /// <summary>
    /// 广告场景取消按钮
    /// </summary>
    public void OnAdsSceneFalseButtonClick()
    {
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());
        // Declining sets the state from what was saved before the overlay: None if the game was in
        // StartGame, and GameOver for any other saved state.
        if (GamePref.sInstance.mHistoryGameState == GamePref.GameState.StartGame)
        {
            GamePref.sInstance.mGameState = GamePref.GameState.None;
        }
        else
        {
            GamePref.sInstance.mGameState = GamePref.GameState.GameOver;
        }

        DDLoadLevel.PopScene(1);
    }
    #endregion

    #region SettingScene
    /// <summary>
    /// 设置界面退出按钮
    /// </summary>
    public void OnSettingSceneEixtButtonClick()
    {
        // Closes settings and swaps the current and saved states. A pause saved PlayGame and set
        // PauseGame, so the swap returns PlayGame and stores PauseGame as history.
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());

        // The pop is requested before the swap; both happen in the same call, with no tween delay
        // on this button.
        DDLoadLevel.PopScene(1);

        var temp = GamePref.sInstance.mGameState;
        GamePref.sInstance.mGameState = GamePref.sInstance.mHistoryGameState;
        GamePref.sInstance.mHistoryGameState = temp;
    }

    /// <summary>
    /// 设置界面震动开关
    /// </summary>
    public void OnSettingSceneEarthquakeDongButtonClick()
    {
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.GetComponent<Button>().enabled = false;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350);
            });

        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());

        // Toggles the vibration flag; the setting scene then redraws only its sprites.
        GamePref.sInstance.mIsEarthquakeDong = !GamePref.sInstance.mIsEarthquakeDong;

        GameObject.Find("/SettingSceneCanvas/SettingSceneAI").GetComponent<SettingSceneAI>().ChangeSettingSceneSpriteState();
        go.GetComponent<Button>().enabled = true;
    }

    /// <summary>
    /// 设置界面音乐开关
    /// </summary>
    public void OnSettingSceneAudioButtonClcik()
    {
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.GetComponent<Button>().enabled = false;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350);
            });

        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());

        // Toggles audio and then updates the setting scene's state before its sprites, in that
        // order.
        GamePref.sInstance.mIsPlayAudio = !GamePref.sInstance.mIsPlayAudio;
        GameObject.Find("/SettingSceneCanvas/SettingSceneAI").GetComponent<SettingSceneAI>().ChangeSettingSceneState();
        GameObject.Find("/SettingSceneCanvas/SettingSceneAI").GetComponent<SettingSceneAI>().ChangeSettingSceneSpriteState();
        go.GetComponent<Button>().enabled = true;
    }
    #endregion

    #region ThroughTipeScene
    /// <summary>
    /// 障碍通过提示界面关闭按钮
    /// </summary>
    public void OnThroughTipeSceneCloseButtonClick()
    {
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());

        // The tip overlay is popped and then ThroughSceneAI, found by root path, shows its finger
        // hint.
        DDLoadLevel.PopScene(1);

        GameObject.Find("/ThroughSceneCanvas/ThroughSceneAI").GetComponent<ThroughSceneAI>().ShowFingerTipe();
    }
    #endregion

    #region ShowSkinTipeScene
    /// <summary>
    /// 解锁皮肤界面NO按钮
    /// </summary>
    public void OnShowSkinTipeSceneNoButtonClick()
    {
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());

        DDLoadLevel.PopScene(1);

    }

    /// <summary>
    /// 解锁皮肤界面购买按钮
    /// </summary>
    public void OnShowSkinTipeSceneBuyButtonClick()
    {
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());

        // IsCanBuySkin picks the skin to unlock as a number from 1 to 14. That skin is marked
        // owned and selected, and the snake's look is updated through ShowSnakeType.
        switch (AutoFunction.Instance.IsCanBuySkin())
        {
            case 1:
                GamePref.sInstance.mIsHaveSkinIndex1 = true;
                GamePref.sInstance.mSkinIndex = 1;
                DDEvent.SendEvent(GameEventType.ShowSnakeType_修改蛇的皮肤类型, null);
                break;
            case 2:
                GamePref.sInstance.mIsHaveSkinIndex2 = true;
                GamePref.sInstance.mSkinIndex = 2;
                DDEvent.SendEvent(GameEventType.ShowSnakeType_修改蛇的皮肤类型, null);
                break;
            case 3:
                GamePref.sInstance.mIsHaveSkinIndex3 = true;
                GamePref.sInstance.mSkinIndex = 3;
                DDEvent.SendEvent(GameEventType.ShowSnakeType_修改蛇的皮肤类型, null);
                break;
            case 4:
                GamePref.sInstance.mIsHaveSkinIndex4 = true;
                GamePref.sInstance.mSkinIndex = 4;
                DDEvent.SendEvent(GameEventType.ShowSnakeType_修改蛇的皮肤类型, null);
                break;
            case 5:
                GamePref.sInstance.mIsHaveSkinIndex5 = true;
                GamePref.sInstance.mSkinIndex = 5;
                DDEvent.SendEvent(GameEventType.ShowSnakeType_修改蛇的皮肤类型, null);
                break;
            case 6:
                GamePref.sInstance.mIsHaveSkinIndex6 = true;
                GamePref.sInstance.mSkinIndex = 6;
                DDEvent.SendEvent(GameEventType.ShowSnakeType_修改蛇的皮肤类型, null);
                break;
            case 7:
                GamePref.sInstance.mIsHaveSkinIndex7 = true;
                GamePref.sInstance.mSkinIndex = 7;
                DDEvent.SendEvent(GameEventType.ShowSnakeType_修改蛇的皮肤类型, null);
                break;
            case 8:
                GamePref.sInstance.mIsHaveSkinIndex8 = true;
                GamePref.sInstance.mSkinIndex = 8;
                DDEvent.SendEvent(GameEventType.ShowSnakeType_修改蛇的皮肤类型, null);
                break;
            case 9:
                GamePref.sInstance.mIsHaveSkinIndex9 = true;
                GamePref.sInstance.mSkinIndex = 9;
                DDEvent.SendEvent(GameEventType.ShowSnakeType_修改蛇的皮肤类型, null);
                break;
            case 10:
                GamePref.sInstance.mIsHaveSkinIndex10 = true;
                GamePref.sInstance.mSkinIndex = 10;
                DDEvent.SendEvent(GameEventType.ShowSnakeType_修改蛇的皮肤类型, null);
                break;
            case 11:
                GamePref.sInstance.mIsHaveSkinIndex11 = true;
                GamePref.sInstance.mSkinIndex = 11;
                DDEvent.SendEvent(GameEventType.ShowSnakeType_修改蛇的皮肤类型, null);
                break;
            case 12:
                GamePref.sInstance.mIsHaveSkinIndex12 = true;
                GamePref.sInstance.mSkinIndex = 12;
                DDEvent.SendEvent(GameEventType.ShowSnakeType_修改蛇的皮肤类型, null);
                break;
            case 13:
                GamePref.sInstance.mIsHaveSkinIndex13 = true;
                GamePref.sInstance.mSkinIndex = 13;
                DDEvent.SendEvent(GameEventType.ShowSnakeType_修改蛇的皮肤类型, null);
                break;
            case 14:
                GamePref.sInstance.mIsHaveSkinIndex14 = true;
                GamePref.sInstance.mSkinIndex = 14;
                DDEvent.SendEvent(GameEventType.ShowSnakeType_修改蛇的皮肤类型, null);
                break;
            default:
                break;
        }
        // The coin deduction and ChangeCoin event follow the switch and take their amount from
        // ShowCoinNumber.
        GamePref.sInstance.mCoin -= AutoFunction.Instance.ShowCoinNumber();
        DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
        DDLoadLevel.PopScene(1);

    }
    #endregion

    #region PhysicalStrengthScene
    /// <summary>
    /// 体力场景退出按钮
    /// </summary>
    public void OnPhysicalStrengthSceneExitButtonClick()
    {
        // Closes the strength scene once the bounce has finished; the Button is not disabled
        // during it.
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;

        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                   .SetId(350).OnComplete(() =>
                   {
                       DDLoadLevel.PopScene(1);
                   });
            });

        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());
    }

    /// <summary>
    /// Grants 20 strength from a rewarded ad inside the strength scene and then closes it.
    /// </summary>
    public void OnPhysicalStrengthSceneAdsButtonClcik()
    {
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350);
            });

        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());

        DDAd.sInstance.RewardAdShow((aSuccess) =>
        {
            if (!aSuccess)
                return;
            // The Button is disabled only after a successful ad, just before the scene is popped;
            // a failed ad leaves it clickable.
            go.GetComponent<Button>().enabled = false;

            GameObject.Find("/PhysicalStrengthCanvas/PhysicalStrengthSceneAI").GetComponent<PhysicalStrengthSceneAI>().StopPhysicalStrengthSceneAdsButtonAnimation();
            GameObject.Find("/PhysicalStrengthCanvas/PhysicalStrengthSceneAI").GetComponent<PhysicalStrengthSceneAI>().AddPhysicalStrengthCount(20);
            DDLoadLevel.PopScene(1);
        });
    }
    #endregion

    #region DailyIncomeUpgradeScene
    /// <summary>
    /// 界面普通按钮
    /// </summary>
    public void OnDailyIncomeUpgradeSceneNormalButtonClick()
    {
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.GetComponent<Button>().enabled = false;

        // Coins are credited and the pending amount zeroed immediately, before any animation. For
        // example, 150 pending with 1000 coins gives 1150 at once, and a repeat call adds 0.
        GamePref.sInstance.mCoin += GamePref.sInstance.mDailyIncomeGetCoinValue;
        GamePref.sInstance.mDailyIncomeGetCoinValue = 0;

        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                   .SetId(350).OnComplete(() =>
                   {
                       // The coin effect plays after the 0.4 s bounce. After a further DelayCall
                       // of 2, the balance event, pop and re-enable follow.
                       GameObject.Find("/DailyIncomeUpgradeSceneCanvas/DailyIncomeUpgradeSceneAI").GetComponent<DailyIncomeUpgradeSceneAI>().PlayCoinEffect(go.gameObject);
                       go.GetComponent<Transform>().DelayCall(2,()=> {
                           DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                           DDLoadLevel.PopScene(1);
                           go.GetComponent<Button>().enabled = true;
                       });

                   });
            });


    }

    /// <summary>
    /// 界面3倍按钮
    /// </summary>
    public void OnDailyIncomeUpgradeSceneThreelButtonClick()
    {
        // Triples the pending daily income after a successful rewarded ad, then closes the scene
        // like the normal button.
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350);
            });
        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());
        DDAd.sInstance.RewardAdShow((aSuccess) =>
        {
            if (!aSuccess)
                return;

            go.GetComponent<Button>().enabled = false;
            // For example, 150 pending adds 450 coins; the pending amount is zeroed so it cannot
            // be claimed again.
            GamePref.sInstance.mCoin += GamePref.sInstance.mDailyIncomeGetCoinValue * 3;
            GamePref.sInstance.mDailyIncomeGetCoinValue = 0;
            GameObject.Find("/DailyIncomeUpgradeSceneCanvas/DailyIncomeUpgradeSceneAI").GetComponent<DailyIncomeUpgradeSceneAI>().PlayCoinEffect(go.gameObject);
            go.GetComponent<Transform>().DelayCall(2, () => {
                DDEvent.SendEvent(GameEventType.ChangeCoin_修改金币的个数, null);
                DDLoadLevel.PopScene(1);
            });
        });

    }
    #endregion

    #region ResurrectionScene
    /// <summary>
    /// 复活界面按钮
    /// </summary>
    public void OnResurrectionSceneButtonClick()
    {
        // Revives after a rewarded ad. The state is set to None while the ad runs and put back
        // from history if the ad fails.
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350);
            });
        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());

        // Saving into history must come before setting None, since the failure path restores
        // mGameState from that saved value.
        GamePref.sInstance.mHistoryGameState = GamePref.sInstance.mGameState;
        GamePref.sInstance.mGameState = GamePref.GameState.None;
        DDAd.sInstance.RewardAdShow((aSuccess) =>
        {
            if (!aSuccess)
            {
                GamePref.sInstance.mGameState = GamePref.sInstance.mHistoryGameState;
                return;
            }

            GameObject.Find("/ResurrectionSceneCanvas/ResurrectionSceneAI").GetComponent<ResurrectionSceneAI>().HideScene();

        });
    }
    #endregion

    #region LuckyScene
    /// <summary>
    /// 幸运界面按钮
    /// </summary>
    public void OnLuckySceneStartButtonClick()
    {
        // Starts the lucky animation after a rewarded ad. History was saved by whichever screen
        // pushed LuckyScene.
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350);
            });
        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());
        DDAd.sInstance.RewardAdShow((aSuccess) =>
        {
            if (!aSuccess)
            {
                // A failed ad copies mHistoryGameState back into mGameState, which was saved just
                // before LuckyScene was pushed.
                GamePref.sInstance.mGameState = GamePref.sInstance.mHistoryGameState;
                return;
            }

            go.GetComponent<Button>().enabled = false;
            GameObject.Find("/LuckySceneCanvas/LuckySceneAI").GetComponent<LuckySceneAI>().ShowLuckyAnimation();
        });
    }
    #endregion

    #region ShopScene
    /// <summary>
    /// 商店界面返回按钮
    /// </summary>
    public void OnShopSceneBackButtonClick()
    {
        // Closes the shop after the 0.4 s bounce; the Button stays enabled throughout.
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;


        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;

        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350).OnComplete(() =>
                    {
                        DDLoadLevel.PopScene(1);
                    });
            });
        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());
    }

    /// <summary>
    /// 左侧说明按钮
    /// </summary>
    public void OnShopSceneLeftInstructionsButtonClick()
    {
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350);
            });
        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());
        // Forwards the left instructions click to ShopSceneAI after the bounce starts.
        GameObject.Find("/ShopSceneCanvas/ShopSceneAI").GetComponent<ShopSceneAI>().LeftInstructionsButtonClick();
    }

    /// <summary>
    /// 右侧说明按钮
    /// </summary>
    public void OnShopSceneRightInstructionsButtonClick()
    {
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350);
            });

        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());
        // Forwards the right instructions click to ShopSceneAI, the counterpart of the left
        // button.
        GameObject.Find("/ShopSceneCanvas/ShopSceneAI").GetComponent<ShopSceneAI>().RightInstructionsButtonClick();
    }

    /// <summary>
    /// 蛇皮肤按钮
    /// </summary>
    public void OnShopSceneSnakeSkinButtonClick()
    {
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350);
            });

        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());
        // The skin number is taken from the clicked object's name. For example, a button named 3
        // yields 3.
        int tNumber = 1;
        // TryParse always writes its out value, and writes 0 when the name is not an integer, so
        // the initial 1 does not survive a failed parse.
        int.TryParse(go.name, out tNumber);

        GameObject.Find("/ShopSceneCanvas/ShopSceneAI").GetComponent<ShopSceneAI>().SnakeSkinButtonClick(tNumber);

    }

    /// <summary>
    /// 购买按钮
    /// </summary>
    public void OnShopSceneBuyButtonClick()
    {
        // The shop's buy logic lives in ShopSceneAI; this handler only bounces, plays the sound
        // and forwards the click.
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        DG.Tweening.DOTween.Kill(350, true);
        go.transform.localScale = Vector3.one;
        go.transform.DOScale(new Vector3(0.9f, 0.9f, 0.9f), 0.2f)
            .SetId(350).OnComplete(() =>
            {
                go.transform.DOScale(new Vector3(1f, 1f, 1f), 0.2f)
                    .SetId(350);
            });

        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());
        GameObject.Find("/ShopSceneCanvas/ShopSceneAI").GetComponent<ShopSceneAI>().BuyButtonClick();
    }
    #endregion

    #region PlotScene
    /// <summary>
    /// 剧情界面开始按钮
    /// </summary>
    public void OnPlotSceneStartButton()
    {
        // Each plot page's start button is told apart by name, and each name runs its own step of
        // the story flow.
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        if (go.name == "OneStartButton")
        {
            // The first page chains once into the next plot page with mPoltIndex 1, marking plot 2
            // as shown. MainAI.ShowHide runs every time.
            if (!GamePref.sInstance.mIsShowPlotScene2)
            {
                GamePref.sInstance.mPoltIndex = 1;
                GamePref.sInstance.mIsShowPlotScene2 = true;
                DDLoadLevel.LoadByPop("PlotScene", 1);
            }
            GameObject.Find("/MainSceneCanvas/MainAI").GetComponent<MainAI>().ShowHide();
        }
        else if (go.name == "TwoStartButton")
        {
            GameObject.Find("/PlotSceneCanvas/PlotSceneAI").GetComponent<PlotSceneAI>().OnStartButtonClick();
        }
        else if (go.name == "ThreeStartButton")
        {
          
            // Closes the plot and swaps the game state back. It then stops the snake's rotation
            // and sets the movement coefficient to 0.25.
            DDLoadLevel.PopScene(1);

            var temp = GamePref.sInstance.mGameState;
            GamePref.sInstance.mGameState = GamePref.sInstance.mHistoryGameState;
            GamePref.sInstance.mHistoryGameState = temp;

            // The GameController is looked up twice under GameSceneParent; rotation is turned off
            // on it only when one exists, but GameSceneParent itself must be present.
            if (GameObject.Find("/GameSceneCanvas/GameSceneParent").GetComponentInChildren<GameController>() != null)
            {
                GameObject.Find("/GameSceneCanvas/GameSceneParent").GetComponentInChildren<GameController>().SetIsRotate(false);
            }
            GamePref.sInstance.mMoveSpeedCoefficient = 0.25f;
            GamePref.sInstance.mIsRotate = false;
        }
        else if (go.name == "FourStartButton")
        {
            GameObject.Find("/PlotSceneCanvas/PlotSceneAI").GetComponent<PlotSceneAI>().OnStartButtonClick();
        }
        else if (go.name == "FiveStartButton")
        {
            // Replaces the plot with FailedScene and arms mIsShowUpgrade, which starts the guided
            // weapon damage upgrade in the main scene.
            DDLoadLevel.LoadByPop("FailedScene", 1);
            GamePref.sInstance.mIsShowUpgrade = true;
        }
        else if (go.name == "SixStartButton")
        {
            DDLoadLevel.PopScene(1);
        }
        else if (go.name == "SevenStartButton")
        {
            // After a winning animation, the plot is closed, the victory sound plays, and one
            // second later the state moves to GameSuccseeed and SuccessScene is pushed.
            if (GamePref.sInstance.mGameState == GamePref.GameState.SuccseeedAnimation)
            {
                DDLoadLevel.PopScene(1);

                GamePool.SpawnPlayAudio_胜利的声音(go.GetComponent<Transform>());
                GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<Transform>().DelayCall(1,()=> {
                    // History is saved inside the delayed callback, so it records the state at the
                    // moment the callback runs.
                    GamePref.sInstance.mHistoryGameState = GamePref.sInstance.mGameState;
                    GamePref.sInstance.mGameState = GamePref.GameState.GameSuccseeed;
                    DDLoadLevel.PushScene("SuccessScene");
                });
                
            }
            else if (GamePref.sInstance.mGameState == GamePref.GameState.GameOver)
            {
                var flag = false;
                for (int i = 0; i < UnityEngine.SceneManagement.SceneManager.sceneCount; i++)
                {
                    if (UnityEngine.SceneManagement.SceneManager.GetSceneAt(i).name == "FailedScene")
                    {
                        flag = true;
                        break;
                    }
                }

                if (!flag)
                {
                    DDLoadLevel.LoadByPop("FailedScene", 1);
                }
            }
        }
        else if (go.name == "EightStartButton")
        {
            DDLoadLevel.PopScene(1);
            // Closes the plot and asks GameAI to show the success result.
            GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>().ShowSuccsee();
        }
    }
    #endregion


    /// <summary>
    /// 返回主界面
    /// </summary>
    private void BackHome()
    {
        // Reloads the root with "main"; used by the pause screen's retry button.
        DDLoadLevel.LoadRoot("main");
    }

    #region Test
    /// <summary>
    /// Adjusts test tuning values by the clicked button's name. Names ending in "(1)" step by 10
    /// (or by 1 for existence time) and the others by 1 or 0.1. Any name, known or not, sends
    /// ShowTestText at the end.
    /// </summary>
    public void OnTextButtonClick()
    {
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;
        switch (go.name)
        {
            case "TestButton1":
                // Lower limit 1: a value of 2 goes to 1, and 1 stays at 1. Damage, obstacle HP and
                // bullet count have no upper limit.
                if (GamePref.sInstance.mTestDamageValue > 1)
                {
                    GamePref.sInstance.mTestDamageValue--;
                }
                else
                {
                    GamePref.sInstance.mTestDamageValue = 1;
                }
                break;
            case "TestButton2":
                GamePref.sInstance.mTestDamageValue++;
                break;
            case "TestButton3":
                if (GamePref.sInstance.mTestObstacleHp > 1)
                {
                    GamePref.sInstance.mTestObstacleHp--;
                }
                else
                {
                    GamePref.sInstance.mTestObstacleHp = 1;
                }
                break;
            case "TestButton4":
                GamePref.sInstance.mTestObstacleHp++;
                break;
            case "TestButton5":
                if (GamePref.sInstance.mTestBulletCount > 1)
                {
                    GamePref.sInstance.mTestBulletCount--;
                }
                else
                {
                    GamePref.sInstance.mTestBulletCount = 1;
                }
                break;
            case "TestButton6":
                GamePref.sInstance.mTestBulletCount++;
                break;
            case "TestButton7":
                // Emissive frequency is held between 1 and 40; at 40 a further increase keeps it
                // at 40.
                if (GamePref.sInstance.mTestEmissiveFrequency < 40)
                {
                    GamePref.sInstance.mTestEmissiveFrequency++;
                }
                else
                {
                    GamePref.sInstance.mTestEmissiveFrequency = 40;
                }
                break;
            case "TestButton8":
                if (GamePref.sInstance.mTestEmissiveFrequency > 1)
                {
                    GamePref.sInstance.mTestEmissiveFrequency--;
                }
                else
                {
                    GamePref.sInstance.mTestEmissiveFrequency = 1;
                }
                break;
            case "TestButton9":
                // Existence time steps by 0.1 down to a floor of 0.2, and has no ceiling going up.
                if (GamePref.sInstance.mTestExistenceTime > 0.2f)
                {
                    GamePref.sInstance.mTestExistenceTime -= 0.1f;
                }
                else
                {
                    GamePref.sInstance.mTestExistenceTime = 0.2f;
                }
                break;
            case "TestButton10":
                GamePref.sInstance.mTestExistenceTime += 0.1f;
                break;
            case "TestButton11":
                if (GamePref.sInstance.mTestSnakeSpeedMultiple > 1)
                {
                    GamePref.sInstance.mTestSnakeSpeedMultiple--;
                }
                else
                {
                    GamePref.sInstance.mTestSnakeSpeedMultiple = 1;
                }
                break;
            case "TestButton12":
                // Snake speed and obstacle speed multiples are both held between 1 and 20.
                if (GamePref.sInstance.mTestSnakeSpeedMultiple < 20)
                {
                    GamePref.sInstance.mTestSnakeSpeedMultiple++;
                }
                else
                {
                    GamePref.sInstance.mTestSnakeSpeedMultiple = 20;
                }
                break;
            case "TestButton13":
                if (GamePref.sInstance.mTestObstacleSpeedMultiple > 1)
                {
                    GamePref.sInstance.mTestObstacleSpeedMultiple--;
                }
                else
                {
                    GamePref.sInstance.mTestObstacleSpeedMultiple = 1;
                }
                break;
            case "TestButton14":
                if (GamePref.sInstance.mTestObstacleSpeedMultiple < 20)
                {
                    GamePref.sInstance.mTestObstacleSpeedMultiple++;
                }
                else
                {
                    GamePref.sInstance.mTestObstacleSpeedMultiple = 20;
                }
                break;


            case "TestButton1 (1)":
                if (GamePref.sInstance.mTestDamageValue > 10)
                {
                    GamePref.sInstance.mTestDamageValue -= 10;
                }
                else
                {
                    GamePref.sInstance.mTestDamageValue = 1;
                }
                break;
            case "TestButton2 (1)":
                GamePref.sInstance.mTestDamageValue += 10;
                break;
            case "TestButton3 (1)":
                if (GamePref.sInstance.mTestObstacleHp > 10)
                {
                    GamePref.sInstance.mTestObstacleHp -= 10;
                }
                else
                {
                    GamePref.sInstance.mTestObstacleHp = 1;
                }
                break;
            case "TestButton4 (1)":
                GamePref.sInstance.mTestObstacleHp += 10;
                break;
            case "TestButton5 (1)":
                if (GamePref.sInstance.mTestBulletCount > 10)
                {
                    GamePref.sInstance.mTestBulletCount -= 10;
                }
                else
                {
                    GamePref.sInstance.mTestBulletCount = 1;
                }
                break;
            case "TestButton6 (1)":
                GamePref.sInstance.mTestBulletCount += 10;

                break;
            case "TestButton7 (1)":
                // Adds 10 only below 30, otherwise snaps to 40. For example, 25 becomes 35, while
                // 30 and 35 both become 40.
                if (GamePref.sInstance.mTestEmissiveFrequency < 30)
                {
                    GamePref.sInstance.mTestEmissiveFrequency += 10;
                }
                else
                {
                    GamePref.sInstance.mTestEmissiveFrequency = 40;
                }
                break;
            case "TestButton8 (1)":
                // Subtracts 10 only above 11, otherwise snaps to 1. For example, 15 becomes 5 and
                // 11 becomes 1.
                if (GamePref.sInstance.mTestEmissiveFrequency > 11)
                {
                    GamePref.sInstance.mTestEmissiveFrequency -= 10;
                }
                else
                {
                    GamePref.sInstance.mTestEmissiveFrequency = 1;
                }
                break;
            case "TestButton9 (1)":
                // Subtracts 1 only above 1.2, otherwise snaps to 0.2. For example, 1.5 becomes 0.5
                // and 1.2 becomes 0.2.
                if (GamePref.sInstance.mTestExistenceTime > 1.2f)
                {
                    GamePref.sInstance.mTestExistenceTime -= 1;
                }
                else
                {
                    GamePref.sInstance.mTestExistenceTime = 0.2f;
                }
                break;
            case "TestButton10 (1)":
                GamePref.sInstance.mTestExistenceTime += 1;
                break;
            case "TestButton11 (1)":
                if (GamePref.sInstance.mTestSnakeSpeedMultiple > 10)
                {
                    GamePref.sInstance.mTestSnakeSpeedMultiple -= 10;
                }
                else
                {
                    GamePref.sInstance.mTestSnakeSpeedMultiple = 1;
                }
                break;
            case "TestButton12 (1)":
                // Adds 10 only below 10, otherwise snaps to 20. For example, 5 becomes 15, while
                // 10 and 15 become 20.
                if (GamePref.sInstance.mTestSnakeSpeedMultiple < 10)
                {
                    GamePref.sInstance.mTestSnakeSpeedMultiple += 10;
                }
                else
                {
                    GamePref.sInstance.mTestSnakeSpeedMultiple = 20;
                }
                break;
            case "TestButton13 (1)":
                if (GamePref.sInstance.mTestObstacleSpeedMultiple > 10)
                {
                    GamePref.sInstance.mTestObstacleSpeedMultiple -= 10;
                }
                else
                {
                    GamePref.sInstance.mTestObstacleSpeedMultiple = 1;
                }
                break;
            case "TestButton14 (1)":
                if (GamePref.sInstance.mTestObstacleSpeedMultiple < 10)
                {
                    GamePref.sInstance.mTestObstacleSpeedMultiple += 10;
                }
                else
                {
                    GamePref.sInstance.mTestObstacleSpeedMultiple = 20;
                }
                break;
            case "TestButton13 (2)":
                // Rotation count is held between 1 and 5 and steps by 1 in both directions.
                if (GamePref.sInstance.mSnakeRotateTimes > 1)
                {
                    GamePref.sInstance.mSnakeRotateTimes -= 1;
                }
                else
                {
                    GamePref.sInstance.mSnakeRotateTimes = 1;
                }
                break;
            case "TestButton14 (2)":
                if (GamePref.sInstance.mSnakeRotateTimes < 5)
                {
                    GamePref.sInstance.mSnakeRotateTimes += 1;
                }
                else
                {
                    GamePref.sInstance.mSnakeRotateTimes = 5;
                }
                break;
        }

        // Sent after every click on this handler, so the test panel text is refreshed even when a
        // value was already at its limit.
        DDEvent.SendEvent(GameEventType.ShowTestText_修改测试数据, null);
    }

    public void OnTestCloseButtonClick()
    {
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());

        // Closes the test panel with the same state choice as the pause continue button, but sends
        // only the obstacle move event, not the play event.
        if (GamePref.sInstance.mIsCreateSnakeFood)
        {
            GamePref.sInstance.mGameState = GamePref.GameState.PlayGame;
        }
        else
        {
            GamePref.sInstance.mGameState = GamePref.GameState.StartGame;
        }
        DDLoadLevel.PopScene(1);
        if (GamePref.sInstance.mIsObstacleMove)
        {
            DDEvent.SendEvent(GameEventType.ObstacleMoveing_障碍移动, null);
        }

    }

    public void OnTestChangeTestValueClick()
    {
        var go = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject;

        GamePool.SpawnPlayAudio_点击按钮的声音(go.GetComponent<Transform>());

        // Pauses like the in-game settings button, stopping obstacle movement only, then opens
        // TestScene.
        GamePref.sInstance.mHistoryGameState = GamePref.sInstance.mGameState;
        GamePref.sInstance.mGameState = GamePref.GameState.PauseGame;


        if (GamePref.sInstance.mIsObstacleMove)
        {
            DDEvent.SendEvent(GameEventType.ObstacleStopMove_障碍停止移动, null);
        }
        DDLoadLevel.PushScene("TestScene");
    }

    public void OnQuitButton()
    {
        // Deletes every PlayerPrefs key and writes that to disk before quitting, so all locally
        // saved progress is gone. Application.Quit has no effect inside the Unity editor.
        PlayerPrefs.DeleteAll();
        PlayerPrefs.Save();
        Application.Quit();
    }

    public void OnReStartButton()
    {
        // Loads GameScene as the new root directly, with no strength cost and no state changes.
        DDLoadLevel.LoadRoot("GameScene");
    }
    #endregion
}
