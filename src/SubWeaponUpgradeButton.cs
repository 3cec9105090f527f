/*
 * Drives a Unity UI panel for upgrading eight sub-weapon slots. All state lives on the shared
 * GamePref.sInstance singleton, and the static UpgradeSystem supplies costs, values and display
 * strings. InitUpgradeSystem, queued from Start, paints each slot's button and icon by ownership,
 * then fills the damage and speed rows for the slot in mSBDUSTypeIndex; any pref still at 0 is
 * computed before its text is read. InitUpgradeButtonState unlocks slots from MaxOpenedLevel,
 * fills missing costs and bobs a prompt when some owned slot is affordable.
 * OnSubWeaponUpgradeButtonClick toggles an expanded view whose pieces tween in and out under
 * DOTween id 450, while the prompt uses id 3001.
 */
using DD;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Slot k of the panel (0 to 7) maps to GamePref level fields with suffix k, and to value, cost and
/// ownership fields with suffix k+1; UpgradeSystem calls also take k+1. For example,
/// mSBDUSTypeIndex 2 reads mSBDUSLevel2, mSBSUSLevel2, mSubWeaponDamageNeedCoin3 and
/// mIsHaveSubWeaponIndex3, and passes 3 to UpgradeSystem. The same mapping repeats in every switch
/// below, so a new slot has to be added to all of them together.
/// </summary>
public class SubWeaponUpgradeButton : MonoBehaviour {
	/// <summary>
	/// Prompt shown by InitUpgradeButtonState when some owned slot can pay for an upgrade. It bobs
	/// under tween id 3001, and HideUpgradePrompte stops it and puts it back at its rest position.
	/// </summary>
	[SerializeField] GameObject mUpgradePrompte;
	/// <summary>
	/// Damage level label. InitUpgradeSystem moves it by language and fills it with "(Lv" plus the
	/// selected slot's mSBDUSLevel value, or Lv999 in the max-level display.
	/// </summary>
	[SerializeField] Text mSubWeaponDamageValueLevel;
	/// <summary>
	/// Damage value text, filled from UpgradeSystem.GetSBDUSDamageValue for the selected slot, or
	/// "MAX" in the max-level display.
	/// </summary>
	[SerializeField] Text mSubWeaponDamageValue;
	/// <summary>
	/// Cost text for the next damage upgrade. It reads "MAX" once the selected slot's damage level
	/// reaches UpgradeSystem.GetSBDUSMaxLevel().
	/// </summary>
	[SerializeField] Text mSubWeaponDamageNeedCoinNumber;
	/// <summary>
	/// Speed counterparts of the three damage texts above. They are filled through the SBSUS calls
	/// and the mSBSUSLevel fields; the max-level display shows Lv40 here.
	/// </summary>
	[SerializeField] Text mSubWeaponSpeedLevel;
	[SerializeField] Text mSubWeaponSpeedValue;
	[SerializeField] Text mSubWeaponSpeedNeedCoinNumber;

	/// <summary>
	/// One background button per slot, indexed 0 to 7. InitUpgradeSystem walks this array with the
	/// length of mSubWeaponTypeAdsButton, so both need the same length.
	/// </summary>
	[SerializeField] GameObject[] mSubWeaponTypeButton;
	/// <summary>
	/// Per-slot icons, in the same slot order as mSubWeaponTypeButton.
	/// </summary>
	[SerializeField] GameObject[] mSubWeaponIcon;
	/// <summary>
	/// Two sprites per slot: index 2k for an owned slot and 2k+1 for a slot not yet owned, so slot
	/// 3 uses 6 or 7. The array therefore needs at least twice as many entries as mSubWeaponIcon.
	/// </summary>
	[SerializeField] Sprite[] mSubWeaponIconSprites;

	/// <summary>
	/// Per-slot objects that InitUpgradeSystem hides first. Only the one at mIsMaxLevelUserIndex is
	/// switched on, and only in the non-MAX part of the max-level branch.
	/// </summary>
	[SerializeField] GameObject[] mSubWeaponTypeAdsButton;
	/// <summary>
	/// Button backgrounds by role: 0 for an owned slot, 1 for the selected slot, 2 as the reset for
	/// every slot, and 3 for the slot at mIsMaxLevelUserIndex while its ads button shows.
	/// </summary>
	[SerializeField] Sprite[] mSubWeaponTypeButtonSprites;
	/// <summary>
	/// Container that InitUpgradeSystem moves to anchored x -143.5 when the selected slot index is
	/// above 4. This file never moves it back.
	/// </summary>
	[SerializeField] GameObject mImageGroup;

	/// <summary>
	/// Upgrade buttons whose Button components SetUpgradeButtonActive enables or disables together;
	/// their GameObjects stay active.
	/// </summary>
	[SerializeField] GameObject[] mUpgradeButton;

	/// <summary>
	/// Expanded upgrade view. OnSubWeaponUpgradeButtonClick activates it before
	/// PlayAnimationGameObject runs, and it is deactivated only when text element 34 finishes
	/// fading out in StopAnimationGameObject.
	/// </summary>
	[SerializeField] GameObject mSubWeaponUpgradeImage;
	/// <summary>
	/// Localized artwork for the expanded view: entry 0 when mIsShowChinese is set, entry 1
	/// otherwise.
	/// </summary>
	[SerializeField] Sprite[] mSubWeaponUpgradeImageSprites;
	/// <summary>
	/// Whether the expanded view counts as open. Each click of OnSubWeaponUpgradeButtonClick flips
	/// it and picks play or stop; SetIsShowUpgradeImage clears it without animating.
	/// </summary>
	private bool mIsShowUpgradeImage = false;

	/// <summary>
	/// Pieces of the expanded view; at least 35 entries are indexed. Entries 0 to 28 are scaled or
	/// faded through Transform and Image, and 29 to 34 are faded through Text. Entries 1 and 3 are
	/// the damage and speed images whose alpha shows whether the selected slot can afford its next
	/// upgrade (1 when it can or is maxed, 0.5 when it cannot).
	/// </summary>
	[SerializeField] GameObject[] mAnimationGameObjects;
	/// <summary>
	/// Switched on when element 15 finishes growing in PlayAnimationGameObject, and switched off
	/// both at the start of that method and when the stop animation begins.
	/// </summary>
	[SerializeField] GameObject mChargedBolt;

	/// <summary>
	/// InitUpgradeSystem is handed to _DDDelayExtention.DelayCall with a zero delay instead of
	/// being called directly, so the panel painting goes through that helper's scheduling.
	/// </summary>
	void Start() {
		_DDDelayExtention.DelayCall(this, 0, () => { InitUpgradeSystem(); });
	}

	/// <summary>
	/// No per-frame work; the panel changes only through its public methods and the click handler.
	/// </summary>
	void Update() {
	}

	/// <summary>
	/// Refreshes slot ownership and costs, then decides whether the upgrade prompt should appear.
	/// It only ever turns the prompt on; turning it off is left to HideUpgradePrompte.
	/// </summary>
	public void InitUpgradeButtonState() {
		// Runs first so that a slot unlocked at the current MaxOpenedLevel already counts as owned
		// in the affordability test below.
		UnlockSubWeapon();

		// Fills any zero cost before the comparison, because a cost still at 0 would make any
		// non-negative coin count look affordable.
		SetNeededCoin();

		// True when at least one owned slot has enough coins for either its damage or its speed
		// upgrade. Example: owning only slot 2 with mCoin 300, damage cost 500 and speed cost 250
		// passes through the speed test. Unowned slots are skipped however cheap their costs are.
		if ((GamePref.sInstance.mIsHaveSubWeaponIndex1 &&
		    (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin1 ||
		    	GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin1)) ||
		    (GamePref.sInstance.mIsHaveSubWeaponIndex2 && (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin2 ||
		    	GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin2)) ||
		    (GamePref.sInstance.mIsHaveSubWeaponIndex3 && (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin3 ||
		    	GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin3)) ||
		    (GamePref.sInstance.mIsHaveSubWeaponIndex4 && (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin4 ||
		    	GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin4)) ||
		    (GamePref.sInstance.mIsHaveSubWeaponIndex5 && (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin5 ||
		    	GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin5)) ||
		    (GamePref.sInstance.mIsHaveSubWeaponIndex6 && (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin6 ||
		    	GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin6)) ||
		    (GamePref.sInstance.mIsHaveSubWeaponIndex7 && (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin7 ||
		    	GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin7)) ||
		    (GamePref.sInstance.mIsHaveSubWeaponIndex8 && (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin8 ||
		    	GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin8))) {
			// When nothing is affordable the prompt keeps whatever state it had before this call.
			mUpgradePrompte.SetActive(true);
			// Moves the prompt's local y to 56 (37 + 19) over 0.5 s and back, looping forever in
			// yoyo. The id 3001 is what HideUpgradePrompte kills.
			mUpgradePrompte.transform.DOLocalMoveY(37f + 19f, 0.5f).SetId(3001).SetLoops(-1, LoopType.Yoyo);
		}
	}

	/// <summary>
	/// Stops the bob, hides the prompt and restores its rest position of (82.5, 37, 0), so the next
	/// bob starts again from y 37.
	/// </summary>
	public void HideUpgradePrompte() {
		DOTween.Kill(3001);
		mUpgradePrompte.SetActive(false);
		// Needed because killing the tween leaves the prompt wherever the yoyo stopped, anywhere
		// between y 37 and 56.
		mUpgradePrompte.transform.localPosition = new Vector3(82.5f, 37f, 0f);
	}

	/// <summary>
	/// Repaints the whole panel from GamePref, in five steps: language layout, reset of every slot,
	/// ownership, the optional container shift, and the row contents for mSBDUSTypeIndex. The row
	/// fill has two variants, chosen by mIsMaxLevelUser and mIsMaxLevelUserIndex. It also sends
	/// ShowSubWeapon_显示副武器 and decides whether the upgrade buttons are enabled.
	/// </summary>
	public void InitUpgradeSystem() {
		// Chinese artwork gets its own text offsets. For example, the damage level label sits at x
		// -143 here and at x -67 otherwise, while the y offsets stay the same. SetNativeSize
		// resizes the image to match the chosen sprite.
		if (GamePref.sInstance.mIsShowChinese) {
			mSubWeaponUpgradeImage.GetComponent<Image>().sprite = mSubWeaponUpgradeImageSprites[0];
			mSubWeaponUpgradeImage.GetComponent<Image>().SetNativeSize();
			mSubWeaponDamageValueLevel.transform.localPosition = new Vector3(-143f, 1.65f, 0f);
			mSubWeaponDamageValue.transform.localPosition = new Vector3(-3f, -1.5f, 0f);
			mSubWeaponSpeedLevel.transform.localPosition = new Vector3(-143f, 9.15f, 0f);
			mSubWeaponSpeedValue.transform.localPosition = new Vector3(-3f, 6.1f, 0f);
		} else {
			mSubWeaponUpgradeImage.GetComponent<Image>().sprite = mSubWeaponUpgradeImageSprites[1];
			mSubWeaponUpgradeImage.GetComponent<Image>().SetNativeSize();
			mSubWeaponDamageValueLevel.transform.localPosition = new Vector3(-67f, 1.65f, 0f);
			mSubWeaponDamageValue.transform.localPosition = new Vector3(48.5f, -1.5f, 0f);
			mSubWeaponSpeedLevel.transform.localPosition = new Vector3(-67.15f, 9.15f, 0f);
			mSubWeaponSpeedValue.transform.localPosition = new Vector3(50.0f, 6.1f, 0f);
		}

		// Reset pass: every slot starts as not owned (sprite 2) with its ads button hidden. This
		// clears state left by an earlier call before ownership is applied.
		for (int i = 0; i < mSubWeaponTypeAdsButton.Length; i++) {
			mSubWeaponTypeAdsButton[i].SetActive(false);
			mSubWeaponTypeButton[i].GetComponent<Image>().sprite = mSubWeaponTypeButtonSprites[2];
			mSubWeaponTypeButton[i].GetComponent<Image>().SetNativeSize();
		}
		// Every icon first gets its not-owned sprite i*2+1, so slot 0 uses 1 and slot 7 uses 15.
		// The owned checks below overwrite it.
		for (int i = 0; i < mSubWeaponIcon.Length; i++) {
			mSubWeaponIcon[i].GetComponent<Image>().sprite = mSubWeaponIconSprites[i * 2 + 1];
			mSubWeaponIcon[i].GetComponent<Image>().SetNativeSize();
		}
		// Each owned slot switches to background 0 and to its owned icon 2k. For example,
		// mIsHaveSubWeaponIndex4 gives button 3 and icon sprite 6. The selected-slot branches
		// below then override the background of the selected slot with sprite 1.
		if (GamePref.sInstance.mIsHaveSubWeaponIndex1) {
			mSubWeaponTypeButton[0].GetComponent<Image>().sprite = mSubWeaponTypeButtonSprites[0];
			mSubWeaponTypeButton[0].GetComponent<Image>().SetNativeSize();
			mSubWeaponIcon[0].GetComponent<Image>().sprite = mSubWeaponIconSprites[0];
			mSubWeaponIcon[0].GetComponent<Image>().SetNativeSize();
		}
		if (GamePref.sInstance.mIsHaveSubWeaponIndex2) {
			mSubWeaponTypeButton[1].GetComponent<Image>().sprite = mSubWeaponTypeButtonSprites[0];
			mSubWeaponTypeButton[1].GetComponent<Image>().SetNativeSize();
			mSubWeaponIcon[1].GetComponent<Image>().sprite = mSubWeaponIconSprites[2];
			mSubWeaponIcon[1].GetComponent<Image>().SetNativeSize();
		}
		if (GamePref.sInstance.mIsHaveSubWeaponIndex3) {
			mSubWeaponTypeButton[2].GetComponent<Image>().sprite = mSubWeaponTypeButtonSprites[0];
			mSubWeaponTypeButton[2].GetComponent<Image>().SetNativeSize();
			mSubWeaponIcon[2].GetComponent<Image>().sprite = mSubWeaponIconSprites[4];
			mSubWeaponIcon[2].GetComponent<Image>().SetNativeSize();
		}
		if (GamePref.sInstance.mIsHaveSubWeaponIndex4) {
			mSubWeaponTypeButton[3].GetComponent<Image>().sprite = mSubWeaponTypeButtonSprites[0];
			mSubWeaponTypeButton[3].GetComponent<Image>().SetNativeSize();
			mSubWeaponIcon[3].GetComponent<Image>().sprite = mSubWeaponIconSprites[6];
			mSubWeaponIcon[3].GetComponent<Image>().SetNativeSize();
		}
		if (GamePref.sInstance.mIsHaveSubWeaponIndex5) {
			mSubWeaponTypeButton[4].GetComponent<Image>().sprite = mSubWeaponTypeButtonSprites[0];
			mSubWeaponTypeButton[4].GetComponent<Image>().SetNativeSize();
			mSubWeaponIcon[4].GetComponent<Image>().sprite = mSubWeaponIconSprites[8];
			mSubWeaponIcon[4].GetComponent<Image>().SetNativeSize();
		}
		if (GamePref.sInstance.mIsHaveSubWeaponIndex6) {
			mSubWeaponTypeButton[5].GetComponent<Image>().sprite = mSubWeaponTypeButtonSprites[0];
			mSubWeaponTypeButton[5].GetComponent<Image>().SetNativeSize();
			mSubWeaponIcon[5].GetComponent<Image>().sprite = mSubWeaponIconSprites[10];
			mSubWeaponIcon[5].GetComponent<Image>().SetNativeSize();
		}
		if (GamePref.sInstance.mIsHaveSubWeaponIndex7) {
			mSubWeaponTypeButton[6].GetComponent<Image>().sprite = mSubWeaponTypeButtonSprites[0];
			mSubWeaponTypeButton[6].GetComponent<Image>().SetNativeSize();
			mSubWeaponIcon[6].GetComponent<Image>().sprite = mSubWeaponIconSprites[12];
			mSubWeaponIcon[6].GetComponent<Image>().SetNativeSize();
		}
		if (GamePref.sInstance.mIsHaveSubWeaponIndex8) {
			mSubWeaponTypeButton[7].GetComponent<Image>().sprite = mSubWeaponTypeButtonSprites[0];
			mSubWeaponTypeButton[7].GetComponent<Image>().SetNativeSize();
			mSubWeaponIcon[7].GetComponent<Image>().sprite = mSubWeaponIconSprites[14];
			mSubWeaponIcon[7].GetComponent<Image>().SetNativeSize();
		}

		// An index above 4 means slot 5, 6 or 7 is selected. For 4 or below, including -1, the
		// group keeps its current anchored position.
		if (GamePref.sInstance.mSBDUSTypeIndex > 4) {
			mImageGroup.GetComponent<RectTransform>().anchoredPosition = new Vector2(-143.5f, 0f);
		}

		//满级
		if (GamePref.sInstance.mIsMaxLevelUser && GamePref.sInstance.mIsMaxLevelUserIndex != -1) {
			// MAX display: the selected slot is the max-level slot and mIsShowMaxLevel is set.
			// Every value and cost reads MAX, the levels read Lv999 and Lv40, that slot's ads
			// button is hidden, and the upgrade buttons are disabled. Button 0 is the one given
			// the selected background here, whatever the slot index.
			if (GamePref.sInstance.mSBDUSTypeIndex == GamePref.sInstance.mIsMaxLevelUserIndex && GamePref.sInstance.mIsShowMaxLevel) {
				mSubWeaponTypeButton[0].GetComponent<Image>().sprite = mSubWeaponTypeButtonSprites[1];
				mSubWeaponTypeButton[0].GetComponent<Image>().SetNativeSize();
				mSubWeaponDamageValueLevel.text = "(Lv" + 999 + ")";
				mSubWeaponDamageValue.text = "MAX";
				mSubWeaponDamageNeedCoinNumber.text = "MAX";
				mSubWeaponSpeedLevel.text = "(Lv" + 40 + ")";
				mSubWeaponSpeedValue.text = "MAX";
				mSubWeaponSpeedNeedCoinNumber.text = "MAX";
				// Sent with a null payload after the texts are written, so listeners see the
				// filled rows.
				DDEvent.SendEvent(GameEventType.ShowSubWeapon_显示副武器, null);
				mSubWeaponTypeAdsButton[GamePref.sInstance.mIsMaxLevelUserIndex].SetActive(false);
				// Keeps upgrades unavailable while MAX is shown; the other paths re-enable the
				// buttons when a slot is selected.
				SetUpgradeButtonActive(false);
			} else {
				// Max-level user whose MAX display is not active: fills the rows exactly as the
				// regular branch does, then marks the max-level slot with its ads button and
				// background 3.
				switch(GamePref.sInstance.mSBDUSTypeIndex) {
					case 0:
									mSubWeaponTypeButton[0].GetComponent<Image>().sprite = mSubWeaponTypeButtonSprites[1];
									mSubWeaponTypeButton[0].GetComponent<Image>().SetNativeSize();
									mSubWeaponDamageValueLevel.text = "(Lv" + GamePref.sInstance.mSBDUSLevel0 + ")";
									// A stored value of 0 means not computed yet.
									// UpgradeSystem.SetSBDUSDamageValue(1) is called to fill it
									// before GetSBDUSDamageValue(1) returns the display string.
									if (GamePref.sInstance.mSubWeaponDamageValue1 == 0) {
										UpgradeSystem.SetSBDUSDamageValue(1);
									}
									mSubWeaponDamageValue.text = UpgradeSystem.GetSBDUSDamageValue(1);
									// The cost is filled the same way, because the affordability
									// check below compares mCoin with this pref.
									if (GamePref.sInstance.mSubWeaponDamageNeedCoin1 == 0) {
										UpgradeSystem.SetSBDUSNeededCoin(1);
									}
									// Below the shared max level, the cost is shown and image 1 is
									// fully opaque or half transparent depending on affordability;
									// for example, mCoin 80 against a cost of 100 gives alpha 0.5.
									// At the max level, the text reads MAX at full alpha.
									if (GamePref.sInstance.mSBDUSLevel0 < UpgradeSystem.GetSBDUSMaxLevel()) {
										mSubWeaponDamageNeedCoinNumber.text = UpgradeSystem.GetSBDUSNeededCoinValue(1);
										if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin1) {
											mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
										} else {
											mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
										}
									} else {
										mSubWeaponDamageNeedCoinNumber.text = "MAX";
										mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
									}
									// The speed row repeats the damage steps with the SBSUS calls,
									// mSBSUSLevel0, mSubWeaponSpeedNeedCoin1 and image 3.
									mSubWeaponSpeedLevel.text = "(Lv" + GamePref.sInstance.mSBSUSLevel0 + ")";
									if (GamePref.sInstance.mSubWeaponSpeedValue1 == 0) {
										UpgradeSystem.SetSBSUSSpeedValue(1);
									}
									mSubWeaponSpeedValue.text = UpgradeSystem.GetSBSUSSpeedValue(1);
									if (GamePref.sInstance.mSubWeaponSpeedNeedCoin1 == 0) {
										UpgradeSystem.SetSBSUSNeededCoin(1);
									}
									if (GamePref.sInstance.mSBSUSLevel0 < UpgradeSystem.GetSBSUSMaxLevel()) {
										mSubWeaponSpeedNeedCoinNumber.text = UpgradeSystem.GetSBSUSNeededCoin(1);
										if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin1) {
											mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
										} else {
											mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
										}
									} else {
										mSubWeaponSpeedNeedCoinNumber.text = "MAX";
										mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
									}
									break;
								// Slot 1: level suffix 1, value and cost suffix 2, UpgradeSystem
								// argument 2.
								case 1:
									mSubWeaponTypeButton[1].GetComponent<Image>().sprite = mSubWeaponTypeButtonSprites[1];
									mSubWeaponTypeButton[1].GetComponent<Image>().SetNativeSize();
									mSubWeaponDamageValueLevel.text = "(Lv" + GamePref.sInstance.mSBDUSLevel1 + ")";
									if (GamePref.sInstance.mSubWeaponDamageValue2 == 0) {
										UpgradeSystem.SetSBDUSDamageValue(2);
									}
									mSubWeaponDamageValue.text = UpgradeSystem.GetSBDUSDamageValue(2);
									if (GamePref.sInstance.mSubWeaponDamageNeedCoin2 == 0) {
										UpgradeSystem.SetSBDUSNeededCoin(2);
									}
									if (GamePref.sInstance.mSBDUSLevel1 < UpgradeSystem.GetSBDUSMaxLevel()) {
										mSubWeaponDamageNeedCoinNumber.text = UpgradeSystem.GetSBDUSNeededCoinValue(2);
										if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin2) {
											mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
										} else {
											mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
										}
									} else {
										mSubWeaponDamageNeedCoinNumber.text = "MAX";
										mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
									}
									mSubWeaponSpeedLevel.text = "(Lv" + GamePref.sInstance.mSBSUSLevel1 + ")";
									if (GamePref.sInstance.mSubWeaponSpeedValue2 == 0) {
										UpgradeSystem.SetSBSUSSpeedValue(2);
									}
									mSubWeaponSpeedValue.text = UpgradeSystem.GetSBSUSSpeedValue(2);
									if (GamePref.sInstance.mSubWeaponSpeedNeedCoin2 == 0) {
										UpgradeSystem.SetSBSUSNeededCoin(2);
									}
									if (GamePref.sInstance.mSBSUSLevel1 < UpgradeSystem.GetSBSUSMaxLevel()) {
										mSubWeaponSpeedNeedCoinNumber.text = UpgradeSystem.GetSBSUSNeededCoin(2);
										if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin2) {
											mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
										} else {
											mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
										}
									} else {
										mSubWeaponSpeedNeedCoinNumber.text = "MAX";
										mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
									}
									break;
								// Slot 2: level suffix 2, value and cost suffix 3, UpgradeSystem
								// argument 3.
								case 2:
									mSubWeaponTypeButton[2].GetComponent<Image>().sprite = mSubWeaponTypeButtonSprites[1];
									mSubWeaponTypeButton[2].GetComponent<Image>().SetNativeSize();
									mSubWeaponDamageValueLevel.text = "(Lv" + GamePref.sInstance.mSBDUSLevel2 + ")";
									if (GamePref.sInstance.mSubWeaponDamageValue3 == 0) {
										UpgradeSystem.SetSBDUSDamageValue(3);
									}
									mSubWeaponDamageValue.text = UpgradeSystem.GetSBDUSDamageValue(3);
									if (GamePref.sInstance.mSubWeaponDamageNeedCoin3 == 0) {
										UpgradeSystem.SetSBDUSNeededCoin(3);
									}
									if (GamePref.sInstance.mSBDUSLevel2 < UpgradeSystem.GetSBDUSMaxLevel()) {
										mSubWeaponDamageNeedCoinNumber.text = UpgradeSystem.GetSBDUSNeededCoinValue(3);
										if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin3) {
											mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
										} else {
											mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
										}
									} else {
										mSubWeaponDamageNeedCoinNumber.text = "MAX";
										mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
									}
									mSubWeaponSpeedLevel.text = "(Lv" + GamePref.sInstance.mSBSUSLevel2 + ")";
									if (GamePref.sInstance.mSubWeaponSpeedValue3 == 0) {
										UpgradeSystem.SetSBSUSSpeedValue(3);
									}
									mSubWeaponSpeedValue.text = UpgradeSystem.GetSBSUSSpeedValue(3);
									if (GamePref.sInstance.mSubWeaponSpeedNeedCoin3 == 0) {
										UpgradeSystem.SetSBSUSNeededCoin(3);
									}
									if (GamePref.sInstance.mSBSUSLevel2 < UpgradeSystem.GetSBSUSMaxLevel()) {
										mSubWeaponSpeedNeedCoinNumber.text = UpgradeSystem.GetSBSUSNeededCoin(3);
										if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin3) {
											mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
										} else {
											mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
										}
									} else {
										mSubWeaponSpeedNeedCoinNumber.text = "MAX";
										mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
									}
									break;
								// Slot 3: level suffix 3, value and cost suffix 4, UpgradeSystem
								// argument 4.
								case 3:
									mSubWeaponTypeButton[3].GetComponent<Image>().sprite = mSubWeaponTypeButtonSprites[1];
									mSubWeaponTypeButton[3].GetComponent<Image>().SetNativeSize();
									mSubWeaponDamageValueLevel.text = "(Lv" + GamePref.sInstance.mSBDUSLevel3 + ")";
									if (GamePref.sInstance.mSubWeaponDamageValue4 == 0) {
										UpgradeSystem.SetSBDUSDamageValue(4);
									}
									mSubWeaponDamageValue.text = UpgradeSystem.GetSBDUSDamageValue(4);
									if (GamePref.sInstance.mSubWeaponDamageNeedCoin4 == 0) {
										UpgradeSystem.SetSBDUSNeededCoin(4);
									}
									if (GamePref.sInstance.mSBDUSLevel3 < UpgradeSystem.GetSBDUSMaxLevel()) {
										mSubWeaponDamageNeedCoinNumber.text = UpgradeSystem.GetSBDUSNeededCoinValue(4);
										if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin4) {
											mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
										} else {
											mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
										}
									} else {
										mSubWeaponDamageNeedCoinNumber.text = "MAX";
										mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
									}
									mSubWeaponSpeedLevel.text = "(Lv" + GamePref.sInstance.mSBSUSLevel3 + ")";
									if (GamePref.sInstance.mSubWeaponSpeedValue4 == 0) {
										UpgradeSystem.SetSBSUSSpeedValue(4);
									}
									mSubWeaponSpeedValue.text = UpgradeSystem.GetSBSUSSpeedValue(4);
									if (GamePref.sInstance.mSubWeaponSpeedNeedCoin4 == 0) {
										UpgradeSystem.SetSBSUSNeededCoin(4);
									}
									if (GamePref.sInstance.mSBSUSLevel3 < UpgradeSystem.GetSBSUSMaxLevel()) {
										mSubWeaponSpeedNeedCoinNumber.text = UpgradeSystem.GetSBSUSNeededCoin(4);
										if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin4) {
											mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
										} else {
											mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
										}
									} else {
										mSubWeaponSpeedNeedCoinNumber.text = "MAX";
										mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
									}
									break;
								// Slot 4: level suffix 4, value and cost suffix 5, UpgradeSystem
								// argument 5.
								case 4:
									mSubWeaponTypeButton[4].GetComponent<Image>().sprite = mSubWeaponTypeButtonSprites[1];
									mSubWeaponTypeButton[4].GetComponent<Image>().SetNativeSize();
									mSubWeaponDamageValueLevel.text = "(Lv" + GamePref.sInstance.mSBDUSLevel4 + ")";
									if (GamePref.sInstance.mSubWeaponDamageValue5 == 0) {
										UpgradeSystem.SetSBDUSDamageValue(5);
									}
									mSubWeaponDamageValue.text = UpgradeSystem.GetSBDUSDamageValue(5);
									if (GamePref.sInstance.mSubWeaponDamageNeedCoin5 == 0) {
										UpgradeSystem.SetSBDUSNeededCoin(5);
									}
									if (GamePref.sInstance.mSBDUSLevel4 < UpgradeSystem.GetSBDUSMaxLevel()) {
										mSubWeaponDamageNeedCoinNumber.text = UpgradeSystem.GetSBDUSNeededCoinValue(5);
										if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin5) {
											mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
										} else {
											mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
										}
									} else {
										mSubWeaponDamageNeedCoinNumber.text = "MAX";
										mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
									}
									mSubWeaponSpeedLevel.text = "(Lv" + GamePref.sInstance.mSBSUSLevel4 + ")";
									if (GamePref.sInstance.mSubWeaponSpeedValue5 == 0) {
										UpgradeSystem.SetSBSUSSpeedValue(5);
									}
									mSubWeaponSpeedValue.text = UpgradeSystem.GetSBSUSSpeedValue(5);
									if (GamePref.sInstance.mSubWeaponSpeedNeedCoin5 == 0) {
										UpgradeSystem.SetSBSUSNeededCoin(5);
									}
									if (GamePref.sInstance.mSBSUSLevel4 < UpgradeSystem.GetSBSUSMaxLevel()) {
										mSubWeaponSpeedNeedCoinNumber.text = UpgradeSystem.GetSBSUSNeededCoin(5);
										if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin5) {
											mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
										} else {
											mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
										}
									} else {
										mSubWeaponSpeedNeedCoinNumber.text = "MAX";
										mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
									}
									break;
								// Slot 5: level suffix 5, value and cost suffix 6, UpgradeSystem
								// argument 6.
								case 5:
									mSubWeaponTypeButton[5].GetComponent<Image>().sprite = mSubWeaponTypeButtonSprites[1];
									mSubWeaponTypeButton[5].GetComponent<Image>().SetNativeSize();
									mSubWeaponDamageValueLevel.text = "(Lv" + GamePref.sInstance.mSBDUSLevel5 + ")";
									if (GamePref.sInstance.mSubWeaponDamageValue6 == 0) {
										UpgradeSystem.SetSBDUSDamageValue(6);
									}
									mSubWeaponDamageValue.text = UpgradeSystem.GetSBDUSDamageValue(6);
									if (GamePref.sInstance.mSubWeaponDamageNeedCoin6 == 0) {
										UpgradeSystem.SetSBDUSNeededCoin(6);
									}
									if (GamePref.sInstance.mSBDUSLevel5 < UpgradeSystem.GetSBDUSMaxLevel()) {
										mSubWeaponDamageNeedCoinNumber.text = UpgradeSystem.GetSBDUSNeededCoinValue(6);
										if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin6) {
											mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
										} else {
											mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
										}
									} else {
										mSubWeaponDamageNeedCoinNumber.text = "MAX";
										mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
									}
									mSubWeaponSpeedLevel.text = "(Lv" + GamePref.sInstance.mSBSUSLevel5 + ")";
									if (GamePref.sInstance.mSubWeaponSpeedValue6 == 0) {
										UpgradeSystem.SetSBSUSSpeedValue(6);
									}
									mSubWeaponSpeedValue.text = UpgradeSystem.GetSBSUSSpeedValue(6);
									if (GamePref.sInstance.mSubWeaponSpeedNeedCoin6 == 0) {
										UpgradeSystem.SetSBSUSNeededCoin(6);
									}
									if (GamePref.sInstance.mSBSUSLevel5 < UpgradeSystem.GetSBSUSMaxLevel()) {
										mSubWeaponSpeedNeedCoinNumber.text = UpgradeSystem.GetSBSUSNeededCoin(6);
										if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin6) {
											mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
										} else {
											mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
										}
									} else {
										mSubWeaponSpeedNeedCoinNumber.text = "MAX";
										mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
									}
									break;
								// Slot 6: level suffix 6, value and cost suffix 7, UpgradeSystem
								// argument 7.
								case 6:
									mSubWeaponTypeButton[6].GetComponent<Image>().sprite = mSubWeaponTypeButtonSprites[1];
									mSubWeaponTypeButton[6].GetComponent<Image>().SetNativeSize();
									mSubWeaponDamageValueLevel.text = "(Lv" + GamePref.sInstance.mSBDUSLevel6 + ")";
									if (GamePref.sInstance.mSubWeaponDamageValue7 == 0) {
										UpgradeSystem.SetSBDUSDamageValue(7);
									}
									mSubWeaponDamageValue.text = UpgradeSystem.GetSBDUSDamageValue(7);
									if (GamePref.sInstance.mSubWeaponDamageNeedCoin7 == 0) {
										UpgradeSystem.SetSBDUSNeededCoin(7);
									}
									if (GamePref.sInstance.mSBDUSLevel6 < UpgradeSystem.GetSBDUSMaxLevel()) {
										mSubWeaponDamageNeedCoinNumber.text = UpgradeSystem.GetSBDUSNeededCoinValue(7);
										if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin7) {
											mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
										} else {
											mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
										}
									} else {
										mSubWeaponDamageNeedCoinNumber.text = "MAX";
										mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
									}
									mSubWeaponSpeedLevel.text = "(Lv" + GamePref.sInstance.mSBSUSLevel6 + ")";
									if (GamePref.sInstance.mSubWeaponSpeedValue7 == 0) {
										UpgradeSystem.SetSBSUSSpeedValue(7);
									}
									mSubWeaponSpeedValue.text = UpgradeSystem.GetSBSUSSpeedValue(7);
									if (GamePref.sInstance.mSubWeaponSpeedNeedCoin7 == 0) {
										UpgradeSystem.SetSBSUSNeededCoin(7);
									}
									if (GamePref.sInstance.mSBSUSLevel6 < UpgradeSystem.GetSBSUSMaxLevel()) {
										mSubWeaponSpeedNeedCoinNumber.text = UpgradeSystem.GetSBSUSNeededCoin(7);
										if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin7) {
											mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
										} else {
											mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
										}
									} else {
										mSubWeaponSpeedNeedCoinNumber.text = "MAX";
										mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
									}
									break;
								// Slot 7: level suffix 7, value and cost suffix 8, UpgradeSystem
								// argument 8.
								case 7:
									mSubWeaponTypeButton[7].GetComponent<Image>().sprite = mSubWeaponTypeButtonSprites[1];
									mSubWeaponTypeButton[7].GetComponent<Image>().SetNativeSize();
									mSubWeaponDamageValueLevel.text = "(Lv" + GamePref.sInstance.mSBDUSLevel7 + ")";
									if (GamePref.sInstance.mSubWeaponDamageValue8 == 0) {
										UpgradeSystem.SetSBDUSDamageValue(8);
									}
									mSubWeaponDamageValue.text = UpgradeSystem.GetSBDUSDamageValue(8);
									if (GamePref.sInstance.mSubWeaponDamageNeedCoin8 == 0) {
										UpgradeSystem.SetSBDUSNeededCoin(8);
									}
									if (GamePref.sInstance.mSBDUSLevel7 < UpgradeSystem.GetSBDUSMaxLevel()) {
										mSubWeaponDamageNeedCoinNumber.text = UpgradeSystem.GetSBDUSNeededCoinValue(8);
										if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin8) {
											mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
										} else {
											mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
										}
									} else {
										mSubWeaponDamageNeedCoinNumber.text = "MAX";
										mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
									}
									mSubWeaponSpeedLevel.text = "(Lv" + GamePref.sInstance.mSBSUSLevel7 + ")";
									if (GamePref.sInstance.mSubWeaponSpeedValue8 == 0) {
										UpgradeSystem.SetSBSUSSpeedValue(8);
									}
									mSubWeaponSpeedValue.text = UpgradeSystem.GetSBSUSSpeedValue(8);
									if (GamePref.sInstance.mSubWeaponSpeedNeedCoin8 == 0) {
										UpgradeSystem.SetSBSUSNeededCoin(8);
									}
									if (GamePref.sInstance.mSBSUSLevel7 < UpgradeSystem.GetSBSUSMaxLevel()) {
										mSubWeaponSpeedNeedCoinNumber.text = UpgradeSystem.GetSBSUSNeededCoin(8);
										if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin8) {
											mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
										} else {
											mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
										}
									} else {
										mSubWeaponSpeedNeedCoinNumber.text = "MAX";
										mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
									}
									break;
								// Any other index, including -1 for no selection, leaves the texts
								// and the images 1 and 3 as they were.
								default:
									break;
					}
				// Sent even when no slot is selected, after any row update.
				DDEvent.SendEvent(GameEventType.ShowSubWeapon_显示副武器, null);
				// The outer test already required mIsMaxLevelUser, so this always runs in this
				// branch. Background 3 is set without SetNativeSize, so that image keeps the size
				// from its previous sprite.
				if (GamePref.sInstance.mIsMaxLevelUser) {
					mSubWeaponTypeAdsButton[GamePref.sInstance.mIsMaxLevelUserIndex].SetActive(true);
					mSubWeaponTypeButton[GamePref.sInstance.mIsMaxLevelUserIndex].GetComponent<Image>().sprite = mSubWeaponTypeButtonSprites[3];
				}
				// -1 marks no selected slot. The buttons are enabled only when a slot is selected
				// and are otherwise left as they were.
				if (GamePref.sInstance.mSBDUSTypeIndex != -1) {
					SetUpgradeButtonActive(true);
				}
			}
		} else { //不满级
			// Regular display. Case k fills the rows from mSBDUSLevel k and mSBSUSLevel k, the
			// GamePref values and costs with suffix k+1, and UpgradeSystem calls with k+1, then
			// highlights button k with sprite 1.
			switch(GamePref.sInstance.mSBDUSTypeIndex) {
				case 0:
					// Sprite 1 replaces the owned or not-owned background set above, marking slot
					// 0 as selected.
					mSubWeaponTypeButton[0].GetComponent<Image>().sprite = mSubWeaponTypeButtonSprites[1];
					mSubWeaponTypeButton[0].GetComponent<Image>().SetNativeSize();
					mSubWeaponDamageValueLevel.text = "(Lv" + GamePref.sInstance.mSBDUSLevel0 + ")";
					if (GamePref.sInstance.mSubWeaponDamageValue1 == 0) {
						UpgradeSystem.SetSBDUSDamageValue(1);
					}
					mSubWeaponDamageValue.text = UpgradeSystem.GetSBDUSDamageValue(1);
					// Filled here as well as in SetNeededCoin, because this method can run without
					// InitUpgradeButtonState having filled the costs first.
					if (GamePref.sInstance.mSubWeaponDamageNeedCoin1 == 0) {
						UpgradeSystem.SetSBDUSNeededCoin(1);
					}
					// GetSBDUSMaxLevel takes no slot argument, so all slots share one damage level
					// cap; at or above it the cost reads MAX.
					if (GamePref.sInstance.mSBDUSLevel0 < UpgradeSystem.GetSBDUSMaxLevel()) {
						mSubWeaponDamageNeedCoinNumber.text = UpgradeSystem.GetSBDUSNeededCoinValue(1);
						if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin1) {
							mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
						} else {
							mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
						}
					} else {
						mSubWeaponDamageNeedCoinNumber.text = "MAX";
						mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
					}
					mSubWeaponSpeedLevel.text = "(Lv" + GamePref.sInstance.mSBSUSLevel0 + ")";
					// Same lazy fill for the speed value: a 0 pref is computed through
					// SetSBSUSSpeedValue(1) before its text is read.
					if (GamePref.sInstance.mSubWeaponSpeedValue1 == 0) {
						UpgradeSystem.SetSBSUSSpeedValue(1);
					}
					mSubWeaponSpeedValue.text = UpgradeSystem.GetSBSUSSpeedValue(1);
					if (GamePref.sInstance.mSubWeaponSpeedNeedCoin1 == 0) {
						UpgradeSystem.SetSBSUSNeededCoin(1);
					}
					// The speed cap comes from GetSBSUSMaxLevel, separate from the damage cap;
					// image 3 follows the same alpha rule as image 1.
					if (GamePref.sInstance.mSBSUSLevel0 < UpgradeSystem.GetSBSUSMaxLevel()) {
						mSubWeaponSpeedNeedCoinNumber.text = UpgradeSystem.GetSBSUSNeededCoin(1);
						if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin1) {
							mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
						} else {
							mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
						}
					} else {
						mSubWeaponSpeedNeedCoinNumber.text = "MAX";
						mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
					}
					break;
				// Slot 1 selected: reads mSBDUSLevel1 and mSBSUSLevel1 with the suffix-2 prefs.
				case 1:
					mSubWeaponTypeButton[1].GetComponent<Image>().sprite = mSubWeaponTypeButtonSprites[1];
					mSubWeaponTypeButton[1].GetComponent<Image>().SetNativeSize();
					mSubWeaponDamageValueLevel.text = "(Lv" + GamePref.sInstance.mSBDUSLevel1 + ")";
					if (GamePref.sInstance.mSubWeaponDamageValue2 == 0) {
						UpgradeSystem.SetSBDUSDamageValue(2);
					}
					mSubWeaponDamageValue.text = UpgradeSystem.GetSBDUSDamageValue(2);
					if (GamePref.sInstance.mSubWeaponDamageNeedCoin2 == 0) {
						UpgradeSystem.SetSBDUSNeededCoin(2);
					}
					if (GamePref.sInstance.mSBDUSLevel1 < UpgradeSystem.GetSBDUSMaxLevel()) {
						mSubWeaponDamageNeedCoinNumber.text = UpgradeSystem.GetSBDUSNeededCoinValue(2);
						if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin2) {
							mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
						} else {
							mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
						}
					} else {
						mSubWeaponDamageNeedCoinNumber.text = "MAX";
						mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
					}
					mSubWeaponSpeedLevel.text = "(Lv" + GamePref.sInstance.mSBSUSLevel1 + ")";
					if (GamePref.sInstance.mSubWeaponSpeedValue2 == 0) {
						UpgradeSystem.SetSBSUSSpeedValue(2);
					}
					mSubWeaponSpeedValue.text = UpgradeSystem.GetSBSUSSpeedValue(2);
					if (GamePref.sInstance.mSubWeaponSpeedNeedCoin2 == 0) {
						UpgradeSystem.SetSBSUSNeededCoin(2);
					}
					if (GamePref.sInstance.mSBSUSLevel1 < UpgradeSystem.GetSBSUSMaxLevel()) {
						mSubWeaponSpeedNeedCoinNumber.text = UpgradeSystem.GetSBSUSNeededCoin(2);
						if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin2) {
							mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
						} else {
							mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
						}
					} else {
						mSubWeaponSpeedNeedCoinNumber.text = "MAX";
						mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
					}
					break;
				// Slot 2 selected: reads mSBDUSLevel2 and mSBSUSLevel2 with the suffix-3 prefs.
				case 2:
					mSubWeaponTypeButton[2].GetComponent<Image>().sprite = mSubWeaponTypeButtonSprites[1];
					mSubWeaponTypeButton[2].GetComponent<Image>().SetNativeSize();
					mSubWeaponDamageValueLevel.text = "(Lv" + GamePref.sInstance.mSBDUSLevel2 + ")";
					if (GamePref.sInstance.mSubWeaponDamageValue3 == 0) {
						UpgradeSystem.SetSBDUSDamageValue(3);
					}
					mSubWeaponDamageValue.text = UpgradeSystem.GetSBDUSDamageValue(3);
					if (GamePref.sInstance.mSubWeaponDamageNeedCoin3 == 0) {
						UpgradeSystem.SetSBDUSNeededCoin(3);
					}
					if (GamePref.sInstance.mSBDUSLevel2 < UpgradeSystem.GetSBDUSMaxLevel()) {
						mSubWeaponDamageNeedCoinNumber.text = UpgradeSystem.GetSBDUSNeededCoinValue(3);
						if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin3) {
							mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
						} else {
							mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
						}
					} else {
						mSubWeaponDamageNeedCoinNumber.text = "MAX";
						mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
					}
					mSubWeaponSpeedLevel.text = "(Lv" + GamePref.sInstance.mSBSUSLevel2 + ")";
					if (GamePref.sInstance.mSubWeaponSpeedValue3 == 0) {
						UpgradeSystem.SetSBSUSSpeedValue(3);
					}
					mSubWeaponSpeedValue.text = UpgradeSystem.GetSBSUSSpeedValue(3);
					if (GamePref.sInstance.mSubWeaponSpeedNeedCoin3 == 0) {
						UpgradeSystem.SetSBSUSNeededCoin(3);
					}
					if (GamePref.sInstance.mSBSUSLevel2 < UpgradeSystem.GetSBSUSMaxLevel()) {
						mSubWeaponSpeedNeedCoinNumber.text = UpgradeSystem.GetSBSUSNeededCoin(3);
						if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin3) {
							mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
						} else {
							mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
						}
					} else {
						mSubWeaponSpeedNeedCoinNumber.text = "MAX";
						mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
					}
					break;
				// Slot 3 selected: reads mSBDUSLevel3 and mSBSUSLevel3 with the suffix-4 prefs.
				case 3:
					mSubWeaponTypeButton[3].GetComponent<Image>().sprite = mSubWeaponTypeButtonSprites[1];
					mSubWeaponTypeButton[3].GetComponent<Image>().SetNativeSize();
					mSubWeaponDamageValueLevel.text = "(Lv" + GamePref.sInstance.mSBDUSLevel3 + ")";
					if (GamePref.sInstance.mSubWeaponDamageValue4 == 0) {
						UpgradeSystem.SetSBDUSDamageValue(4);
					}
					mSubWeaponDamageValue.text = UpgradeSystem.GetSBDUSDamageValue(4);
					if (GamePref.sInstance.mSubWeaponDamageNeedCoin4 == 0) {
						UpgradeSystem.SetSBDUSNeededCoin(4);
					}
					if (GamePref.sInstance.mSBDUSLevel3 < UpgradeSystem.GetSBDUSMaxLevel()) {
						mSubWeaponDamageNeedCoinNumber.text = UpgradeSystem.GetSBDUSNeededCoinValue(4);
						if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin4) {
							mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
						} else {
							mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
						}
					} else {
						mSubWeaponDamageNeedCoinNumber.text = "MAX";
						mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
					}
					mSubWeaponSpeedLevel.text = "(Lv" + GamePref.sInstance.mSBSUSLevel3 + ")";
					if (GamePref.sInstance.mSubWeaponSpeedValue4 == 0) {
						UpgradeSystem.SetSBSUSSpeedValue(4);
					}
					mSubWeaponSpeedValue.text = UpgradeSystem.GetSBSUSSpeedValue(4);
					if (GamePref.sInstance.mSubWeaponSpeedNeedCoin4 == 0) {
						UpgradeSystem.SetSBSUSNeededCoin(4);
					}
					if (GamePref.sInstance.mSBSUSLevel3 < UpgradeSystem.GetSBSUSMaxLevel()) {
						mSubWeaponSpeedNeedCoinNumber.text = UpgradeSystem.GetSBSUSNeededCoin(4);
						if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin4) {
							mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
						} else {
							mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
						}
					} else {
						mSubWeaponSpeedNeedCoinNumber.text = "MAX";
						mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
					}
					break;
				// Slot 4 selected: reads mSBDUSLevel4 and mSBSUSLevel4 with the suffix-5 prefs.
				case 4:
					mSubWeaponTypeButton[4].GetComponent<Image>().sprite = mSubWeaponTypeButtonSprites[1];
					mSubWeaponTypeButton[4].GetComponent<Image>().SetNativeSize();
					mSubWeaponDamageValueLevel.text = "(Lv" + GamePref.sInstance.mSBDUSLevel4 + ")";
					if (GamePref.sInstance.mSubWeaponDamageValue5 == 0) {
						UpgradeSystem.SetSBDUSDamageValue(5);
					}
					mSubWeaponDamageValue.text = UpgradeSystem.GetSBDUSDamageValue(5);
					if (GamePref.sInstance.mSubWeaponDamageNeedCoin5 == 0) {
						UpgradeSystem.SetSBDUSNeededCoin(5);
					}
					if (GamePref.sInstance.mSBDUSLevel4 < UpgradeSystem.GetSBDUSMaxLevel()) {
						mSubWeaponDamageNeedCoinNumber.text = UpgradeSystem.GetSBDUSNeededCoinValue(5);
						if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin5) {
							mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
						} else {
							mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
						}
					} else {
						mSubWeaponDamageNeedCoinNumber.text = "MAX";
						mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
					}
					mSubWeaponSpeedLevel.text = "(Lv" + GamePref.sInstance.mSBSUSLevel4 + ")";
					if (GamePref.sInstance.mSubWeaponSpeedValue5 == 0) {
						UpgradeSystem.SetSBSUSSpeedValue(5);
					}
					mSubWeaponSpeedValue.text = UpgradeSystem.GetSBSUSSpeedValue(5);
					if (GamePref.sInstance.mSubWeaponSpeedNeedCoin5 == 0) {
						UpgradeSystem.SetSBSUSNeededCoin(5);
					}
					if (GamePref.sInstance.mSBSUSLevel4 < UpgradeSystem.GetSBSUSMaxLevel()) {
						mSubWeaponSpeedNeedCoinNumber.text = UpgradeSystem.GetSBSUSNeededCoin(5);
						if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin5) {
							mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
						} else {
							mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
						}
					} else {
						mSubWeaponSpeedNeedCoinNumber.text = "MAX";
						mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
					}
					break;
				// Slot 5 selected: reads mSBDUSLevel5 and mSBSUSLevel5 with the suffix-6 prefs.
				case 5:
					mSubWeaponTypeButton[5].GetComponent<Image>().sprite = mSubWeaponTypeButtonSprites[1];
					mSubWeaponTypeButton[5].GetComponent<Image>().SetNativeSize();
					mSubWeaponDamageValueLevel.text = "(Lv" + GamePref.sInstance.mSBDUSLevel5 + ")";
					if (GamePref.sInstance.mSubWeaponDamageValue6 == 0) {
						UpgradeSystem.SetSBDUSDamageValue(6);
					}
					mSubWeaponDamageValue.text = UpgradeSystem.GetSBDUSDamageValue(6);
					if (GamePref.sInstance.mSubWeaponDamageNeedCoin6 == 0) {
						UpgradeSystem.SetSBDUSNeededCoin(6);
					}
					if (GamePref.sInstance.mSBDUSLevel5 < UpgradeSystem.GetSBDUSMaxLevel()) {
						mSubWeaponDamageNeedCoinNumber.text = UpgradeSystem.GetSBDUSNeededCoinValue(6);
						if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin6) {
							mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
						} else {
							mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
						}
					} else {
						mSubWeaponDamageNeedCoinNumber.text = "MAX";
						mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
					}
					mSubWeaponSpeedLevel.text = "(Lv" + GamePref.sInstance.mSBSUSLevel5 + ")";
					if (GamePref.sInstance.mSubWeaponSpeedValue6 == 0) {
						UpgradeSystem.SetSBSUSSpeedValue(6);
					}
					mSubWeaponSpeedValue.text = UpgradeSystem.GetSBSUSSpeedValue(6);
					if (GamePref.sInstance.mSubWeaponSpeedNeedCoin6 == 0) {
						UpgradeSystem.SetSBSUSNeededCoin(6);
					}
					if (GamePref.sInstance.mSBSUSLevel5 < UpgradeSystem.GetSBSUSMaxLevel()) {
						mSubWeaponSpeedNeedCoinNumber.text = UpgradeSystem.GetSBSUSNeededCoin(6);
						if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin6) {
							mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
						} else {
							mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
						}
					} else {
						mSubWeaponSpeedNeedCoinNumber.text = "MAX";
						mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
					}
					break;
				// Slot 6 selected: reads mSBDUSLevel6 and mSBSUSLevel6 with the suffix-7 prefs.
				case 6:
					mSubWeaponTypeButton[6].GetComponent<Image>().sprite = mSubWeaponTypeButtonSprites[1];
					mSubWeaponTypeButton[6].GetComponent<Image>().SetNativeSize();
					mSubWeaponDamageValueLevel.text = "(Lv" + GamePref.sInstance.mSBDUSLevel6 + ")";
					if (GamePref.sInstance.mSubWeaponDamageValue7 == 0) {
						UpgradeSystem.SetSBDUSDamageValue(7);
					}
					mSubWeaponDamageValue.text = UpgradeSystem.GetSBDUSDamageValue(7);
					if (GamePref.sInstance.mSubWeaponDamageNeedCoin7 == 0) {
						UpgradeSystem.SetSBDUSNeededCoin(7);
					}
					if (GamePref.sInstance.mSBDUSLevel6 < UpgradeSystem.GetSBDUSMaxLevel()) {
						mSubWeaponDamageNeedCoinNumber.text = UpgradeSystem.GetSBDUSNeededCoinValue(7);
						if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin7) {
							mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
						} else {
							mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
						}
					} else {
						mSubWeaponDamageNeedCoinNumber.text = "MAX";
						mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
					}
					mSubWeaponSpeedLevel.text = "(Lv" + GamePref.sInstance.mSBSUSLevel6 + ")";
					if (GamePref.sInstance.mSubWeaponSpeedValue7 == 0) {
						UpgradeSystem.SetSBSUSSpeedValue(7);
					}
					mSubWeaponSpeedValue.text = UpgradeSystem.GetSBSUSSpeedValue(7);
					if (GamePref.sInstance.mSubWeaponSpeedNeedCoin7 == 0) {
						UpgradeSystem.SetSBSUSNeededCoin(7);
					}
					if (GamePref.sInstance.mSBSUSLevel6 < UpgradeSystem.GetSBSUSMaxLevel()) {
						mSubWeaponSpeedNeedCoinNumber.text = UpgradeSystem.GetSBSUSNeededCoin(7);
						if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin7) {
							mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
						} else {
							mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
						}
					} else {
						mSubWeaponSpeedNeedCoinNumber.text = "MAX";
						mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
					}
					break;
				// Slot 7 selected: reads mSBDUSLevel7 and mSBSUSLevel7 with the suffix-8 prefs.
				case 7:
					mSubWeaponTypeButton[7].GetComponent<Image>().sprite = mSubWeaponTypeButtonSprites[1];
					mSubWeaponTypeButton[7].GetComponent<Image>().SetNativeSize();
					mSubWeaponDamageValueLevel.text = "(Lv" + GamePref.sInstance.mSBDUSLevel7 + ")";
					if (GamePref.sInstance.mSubWeaponDamageValue8 == 0) {
						UpgradeSystem.SetSBDUSDamageValue(8);
					}
					mSubWeaponDamageValue.text = UpgradeSystem.GetSBDUSDamageValue(8);
					if (GamePref.sInstance.mSubWeaponDamageNeedCoin8 == 0) {
						UpgradeSystem.SetSBDUSNeededCoin(8);
					}
					if (GamePref.sInstance.mSBDUSLevel7 < UpgradeSystem.GetSBDUSMaxLevel()) {
						mSubWeaponDamageNeedCoinNumber.text = UpgradeSystem.GetSBDUSNeededCoinValue(8);
						if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin8) {
							mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
						} else {
							mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
						}
					} else {
						mSubWeaponDamageNeedCoinNumber.text = "MAX";
						mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
					}
					mSubWeaponSpeedLevel.text = "(Lv" + GamePref.sInstance.mSBSUSLevel7 + ")";
					if (GamePref.sInstance.mSubWeaponSpeedValue8 == 0) {
						UpgradeSystem.SetSBSUSSpeedValue(8);
					}
					mSubWeaponSpeedValue.text = UpgradeSystem.GetSBSUSSpeedValue(8);
					if (GamePref.sInstance.mSubWeaponSpeedNeedCoin8 == 0) {
						UpgradeSystem.SetSBSUSNeededCoin(8);
					}
					if (GamePref.sInstance.mSBSUSLevel7 < UpgradeSystem.GetSBSUSMaxLevel()) {
						mSubWeaponSpeedNeedCoinNumber.text = UpgradeSystem.GetSBSUSNeededCoin(8);
						if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin8) {
							mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
						} else {
							mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
						}
					} else {
						mSubWeaponSpeedNeedCoinNumber.text = "MAX";
						mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
					}
					break;
				// No selection, or an index outside 0 to 7: no button is highlighted and the rows
				// keep their previous text.
				default:
					break;
			}
			// Sent on this path too, so listeners get the same event whether or not the max-level
			// branch was taken.
			DDEvent.SendEvent(GameEventType.ShowSubWeapon_显示副武器, null);

			// With -1 the upgrade buttons stay in whatever state an earlier call left them.
			if (GamePref.sInstance.mSBDUSTypeIndex != -1) {
				SetUpgradeButtonActive(true);
			}
		}
	}

	/// <summary>
	/// Toggles only the Button components, so the upgrade buttons stay visible but stop taking
	/// clicks when aActive is false.
	/// </summary>
	public void SetUpgradeButtonActive(bool aActive) {
		for (int i = 0; i < mUpgradeButton.Length; i++) {
			mUpgradeButton[i].GetComponent<Button>().enabled = aActive;
		}
	}

	/// <summary>
	/// Unlocks a slot only when MaxOpenedLevel equals one of the listed values exactly; for example
	/// 22 unlocks nothing. It also raises mIsShowNewWeaponTipe when a slot becomes newly owned.
	/// </summary>
	private void UnlockSubWeapon () {
		switch (GamePref.sInstance.MaxOpenedLevel) {
			// Level 6 grants slot 1 only while no slot is selected (mSBDUSTypeIndex -1). In that
			// case the tip flag is raised whether or not slot 1 was already owned.
			case 6:
				if (GamePref.sInstance.mSBDUSTypeIndex == -1) {
					GamePref.sInstance.mIsHaveSubWeaponIndex1 = true;
					GamePref.sInstance.mIsShowNewWeaponTipe = true;
				}
				break;
			// From level 21 on, each case raises the tip only if the slot was not yet owned, then
			// sets ownership, so repeated calls at the same level do not raise the tip again.
			case 21:
				if (!GamePref.sInstance.mIsHaveSubWeaponIndex2) {
					GamePref.sInstance.mIsShowNewWeaponTipe = true;
				}
				GamePref.sInstance.mIsHaveSubWeaponIndex2 = true;
				break;
			case 41:
				if (!GamePref.sInstance.mIsHaveSubWeaponIndex3) {
					GamePref.sInstance.mIsShowNewWeaponTipe = true;
				}
				GamePref.sInstance.mIsHaveSubWeaponIndex3 = true;
				break;
			case 61:
				if (!GamePref.sInstance.mIsHaveSubWeaponIndex4) {
					GamePref.sInstance.mIsShowNewWeaponTipe = true;
				}
				GamePref.sInstance.mIsHaveSubWeaponIndex4 = true;
				break;
			case 81:
				if (!GamePref.sInstance.mIsHaveSubWeaponIndex5) {
					GamePref.sInstance.mIsShowNewWeaponTipe = true;
				}
				GamePref.sInstance.mIsHaveSubWeaponIndex5 = true;
				break;
			case 101:
				if (!GamePref.sInstance.mIsHaveSubWeaponIndex6) {
					GamePref.sInstance.mIsShowNewWeaponTipe = true;
				}
				GamePref.sInstance.mIsHaveSubWeaponIndex6 = true;
				break;
			case 121:
				if (!GamePref.sInstance.mIsHaveSubWeaponIndex7) {
					GamePref.sInstance.mIsShowNewWeaponTipe = true;
				}
				GamePref.sInstance.mIsHaveSubWeaponIndex7 = true;
				break;
			case 151:
				if (!GamePref.sInstance.mIsHaveSubWeaponIndex8) {
					GamePref.sInstance.mIsShowNewWeaponTipe = true;
				}
				GamePref.sInstance.mIsHaveSubWeaponIndex8 = true;
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// Opens the expanded view in two passes. The first pass snaps every piece to its hidden start
	/// state: element 0 at y 164, the scale pieces at 0, and images and texts at alpha 0. The
	/// second pass tweens each piece to its shown state over 0.5 s under id 450, so
	/// StopAnimationGameObject can kill everything at once.
	/// </summary>
	private void PlayAnimationGameObject() {
		// Kills any running open or close tweens first, so a quick second click cannot leave two
		// tweens driving the same piece.
		DOTween.Kill(450);
		mChargedBolt.SetActive(false);
		mAnimationGameObjects[0].transform.localPosition = new Vector3(0f, 164f, 0f);
		// Indices 6, 9, ..., 27 and 7, 10, ..., 28 are scale pieces and start at scale 0. Every
		// other index from 0 to 28 (0 to 5, 8, 11, ..., 26) fades through its Image and starts
		// transparent.
		for (int i = 0; i < 29; i++) {
			if (i == 6 || i == 9 || i == 12 || i == 15 || i == 18 || i == 21 || i == 24 || i == 27 ||
				i == 7 || i == 10 || i == 13 || i == 16 || i == 19 || i == 22 || i == 25 || i == 28) {
				mAnimationGameObjects[i].transform.localScale = new Vector3(0f, 0f, 0f);
			} else {
				mAnimationGameObjects[i].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
			}
		}
		// Texts 29 to 34 start transparent. 31 and 34 use a pale tint with blue 200/255; the rest
		// use red 1, green 233/255 and blue 113/255.
		for (int i = 29; i < 35; i++) {
			if (i == 31 || i == 34) {
				mAnimationGameObjects[i].GetComponent<Text>().color = new Color(1f, 1f, 200f/255f, 0f);
			} else {
				mAnimationGameObjects[i].GetComponent<Text>().color = new Color(1f, 233f/255f, 113f/255f, 0f);
			}
		}
		// Element 0 slides from y 164 to 184 while the rest fade and grow.
		mAnimationGameObjects[0].transform.DOLocalMoveY(184f, 0.5f).SetId(450);

		// Each scale piece has its own target size, for example 157 for 12 and 12000 for 24. The
		// pieces 7, 10, ..., 28 all grow to 120.
		for (int i = 0; i < 29; i++) {
			if (i == 6) {
				// Once element 6 reaches 13, it loops forever between (13,13,13) and (16,10,13).
				// The loop carries id 450 so that Kill(450) in either method ends it.
				mAnimationGameObjects[i].transform.DOScale(new Vector3(13f, 13f, 13f), 0.5f).SetId(450).OnComplete(() => {
					mAnimationGameObjects[6].transform.DOScale(new Vector3(16f , 10f, 13f), 0.5f).SetId(450).SetLoops(-1, LoopType.Yoyo);
				});
			} else if (i == 9) {
				mAnimationGameObjects[i].transform.DOScale(new Vector3(35f, 35f, 35f), 0.5f).SetId(450);
			} else if (i == 12) {
				mAnimationGameObjects[i].transform.DOScale(new Vector3(157f, 157f, 157f), 0.5f).SetId(450);
			} else if (i == 15) {
				// mChargedBolt appears only after element 15 has finished growing, not at the
				// start of the tween.
				mAnimationGameObjects[i].transform.DOScale(new Vector3(80f, 80f, 80f), 0.5f).SetId(450).OnComplete(() => {
					mChargedBolt.SetActive(true);
				});
			} else if (i == 18) {
				mAnimationGameObjects[i].transform.DOScale(new Vector3(80f, 80f, 80f), 0.5f).SetId(450);
			} else if (i == 21) {
				// For 21, 24 and 27, the parent's ButtonAnimation is enabled on completion.
				// StopAnimationGameObject disables it on the parents of all eight scale pieces.
				mAnimationGameObjects[i].transform.DOScale(new Vector3(50f, 50f, 50f), 0.5f).SetId(450).OnComplete(() => {
					mAnimationGameObjects[21].transform.parent.GetComponent<ButtonAnimation>().enabled = true;
				});
			} else if (i == 24) {
				mAnimationGameObjects[i].transform.DOScale(new Vector3(12000f, 12000f, 12000f), 0.5f).SetId(450).OnComplete(() => {
					mAnimationGameObjects[24].transform.parent.GetComponent<ButtonAnimation>().enabled = true;
				});
			} else if (i == 27) {
				mAnimationGameObjects[i].transform.DOScale(new Vector3(700f, 700f, 700f), 0.5f).SetId(450).OnComplete(() => {
					mAnimationGameObjects[27].transform.parent.GetComponent<ButtonAnimation>().enabled = true;
				});
			} else if (i == 7 || i == 10 || i == 13 || i == 16 || i == 19 || i == 22 || i == 25 || i == 28) {
				mAnimationGameObjects[i].transform.DOScale(new Vector3(120f, 120f, 120f), 0.5f).SetId(450);
			} else {
				// Fading images return to full alpha, except images 1 and 3, which get the same
				// affordability alpha that InitUpgradeSystem uses for the selected slot. The cases
				// map slot k to the suffix-(k+1) cost prefs.
				switch(GamePref.sInstance.mSBDUSTypeIndex) {
					case 0:
						// Example for slot 0: mSBDUSLevel0 below the cap and mCoin under
						// mSubWeaponDamageNeedCoin1 fades image 1 only up to 0.5.
						if (i == 1) {
							if (GamePref.sInstance.mSBDUSLevel0 < UpgradeSystem.GetSBDUSMaxLevel()) {
								if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin1) {
									mAnimationGameObjects[1].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
								} else {
									mAnimationGameObjects[1].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0.5f), 0.5f).SetId(450);
								}
							} else {
								mAnimationGameObjects[1].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
							}
						} else if (i == 3) {
							if (GamePref.sInstance.mSBSUSLevel0 < UpgradeSystem.GetSBSUSMaxLevel()) {
								if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin1) {
									mAnimationGameObjects[3].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
								} else {
									mAnimationGameObjects[3].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0.5f), 0.5f).SetId(450);
								}
							} else {
								mAnimationGameObjects[3].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
							}
						} else {
							mAnimationGameObjects[i].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
						}
						break;
					case 1:
						if (i == 1) {
							if (GamePref.sInstance.mSBDUSLevel1 < UpgradeSystem.GetSBDUSMaxLevel()) {
								if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin2) {
									mAnimationGameObjects[1].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
								} else {
									mAnimationGameObjects[1].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0.5f), 0.5f).SetId(450);
								}
							} else {
								mAnimationGameObjects[1].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
							}
						} else if (i == 3) {
							if (GamePref.sInstance.mSBSUSLevel1 < UpgradeSystem.GetSBSUSMaxLevel()) {
								if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin2) {
									mAnimationGameObjects[3].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
								} else {
									mAnimationGameObjects[3].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0.5f), 0.5f).SetId(450);
								}
							} else {
								mAnimationGameObjects[3].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
							}
						} else {
							mAnimationGameObjects[i].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
						}
						break;
					case 2:
						if (i == 1) {
							if (GamePref.sInstance.mSBDUSLevel2 < UpgradeSystem.GetSBDUSMaxLevel()) {
								if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin3) {
									mAnimationGameObjects[1].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
								} else {
									mAnimationGameObjects[1].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0.5f), 0.5f).SetId(450);
								}
							} else {
								mAnimationGameObjects[1].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
							}
						} else if (i == 3) {
							if (GamePref.sInstance.mSBSUSLevel2 < UpgradeSystem.GetSBSUSMaxLevel()) {
								if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin3) {
									mAnimationGameObjects[3].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
								} else {
									mAnimationGameObjects[3].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0.5f), 0.5f).SetId(450);
								}
							} else {
								mAnimationGameObjects[3].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
							}
						} else {
							mAnimationGameObjects[i].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
						}
						break;
					case 3:
						if (i == 1) {
							if (GamePref.sInstance.mSBDUSLevel3 < UpgradeSystem.GetSBDUSMaxLevel()) {
								if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin4) {
									mAnimationGameObjects[1].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
								} else {
									mAnimationGameObjects[1].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0.5f), 0.5f).SetId(450);
								}
							} else {
								mAnimationGameObjects[1].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
							}
						} else if (i == 3) {
							if (GamePref.sInstance.mSBSUSLevel3 < UpgradeSystem.GetSBSUSMaxLevel()) {
								if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin4) {
									mAnimationGameObjects[3].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
								} else {
									mAnimationGameObjects[3].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0.5f), 0.5f).SetId(450);
								}
							} else {
								mAnimationGameObjects[3].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
							}
						} else {
							mAnimationGameObjects[i].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
						}
						break;
					case 4:
						if (i == 1) {
							if (GamePref.sInstance.mSBDUSLevel4 < UpgradeSystem.GetSBDUSMaxLevel()) {
								if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin5) {
									mAnimationGameObjects[1].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
								} else {
									mAnimationGameObjects[1].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0.5f), 0.5f).SetId(450);
								}
							} else {
								mAnimationGameObjects[1].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
							}
						} else if (i == 3) {
							if (GamePref.sInstance.mSBSUSLevel4 < UpgradeSystem.GetSBSUSMaxLevel()) {
								if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin5) {
									mAnimationGameObjects[3].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
								} else {
									mAnimationGameObjects[3].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0.5f), 0.5f).SetId(450);
								}
							} else {
								mAnimationGameObjects[3].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
							}
						} else {
							mAnimationGameObjects[i].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
						}
						break;
					case 5:
						if (i == 1) {
							if (GamePref.sInstance.mSBDUSLevel5 < UpgradeSystem.GetSBDUSMaxLevel()) {
								if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin6) {
									mAnimationGameObjects[1].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
								} else {
									mAnimationGameObjects[1].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0.5f), 0.5f).SetId(450);
								}
							} else {
								mAnimationGameObjects[1].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
							}
						} else if (i == 3) {
							if (GamePref.sInstance.mSBSUSLevel5 < UpgradeSystem.GetSBSUSMaxLevel()) {
								if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin6) {
									mAnimationGameObjects[3].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
								} else {
									mAnimationGameObjects[3].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0.5f), 0.5f).SetId(450);
								}
							} else {
								mAnimationGameObjects[3].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
							}
						} else {
							mAnimationGameObjects[i].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
						}
						break;
					case 6:
						if (i == 1) {
							if (GamePref.sInstance.mSBDUSLevel6 < UpgradeSystem.GetSBDUSMaxLevel()) {
								if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin7) {
									mAnimationGameObjects[1].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
								} else {
									mAnimationGameObjects[1].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0.5f), 0.5f).SetId(450);
								}
							} else {
								mAnimationGameObjects[1].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
							}
						} else if (i == 3) {
							if (GamePref.sInstance.mSBSUSLevel6 < UpgradeSystem.GetSBSUSMaxLevel()) {
								if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin7) {
									mAnimationGameObjects[3].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
								} else {
									mAnimationGameObjects[3].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0.5f), 0.5f).SetId(450);
								}
							} else {
								mAnimationGameObjects[3].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
							}
						} else {
							mAnimationGameObjects[i].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
						}
						break;
					case 7:
						if (i == 1) {
							if (GamePref.sInstance.mSBDUSLevel7 < UpgradeSystem.GetSBDUSMaxLevel()) {
								if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin8) {
									mAnimationGameObjects[1].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
								} else {
									mAnimationGameObjects[1].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0.5f), 0.5f).SetId(450);
								}
							} else {
								mAnimationGameObjects[1].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
							}
						} else if (i == 3) {
							if (GamePref.sInstance.mSBSUSLevel7 < UpgradeSystem.GetSBSUSMaxLevel()) {
								if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin8) {
									mAnimationGameObjects[3].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
								} else {
									mAnimationGameObjects[3].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0.5f), 0.5f).SetId(450);
								}
							} else {
								mAnimationGameObjects[3].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
							}
						} else {
							mAnimationGameObjects[i].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
						}
						break;
					// With no slot selected, every fading image, including 1 and 3, goes to full
					// alpha.
					default:
						mAnimationGameObjects[i].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 1f), 0.5f).SetId(450);
						break;
				}
			}
		}
		// Texts fade in to their tints at full alpha over the same 0.5 s.
		for (int i = 29; i < 35; i++) {
			if (i == 31 || i == 34) {
				mAnimationGameObjects[i].GetComponent<Text>().DOColor(new Color(1f, 1f, 200f/255f, 1f), 0.5f).SetId(450);
			} else {
				mAnimationGameObjects[i].GetComponent<Text>().DOColor(new Color(1f, 233f/255f, 113f/255f, 1f), 0.5f).SetId(450);
			}
		}
	}

	/// <summary>
	/// Closes the expanded view. It first kills id 450 and snaps every piece to the end state of
	/// PlayAnimationGameObject, so the close always starts from the fully shown layout even if the
	/// open was interrupted midway. It then tweens everything back to the hidden state over 0.5 s.
	/// Text 34's completion deactivates mSubWeaponUpgradeImage.
	/// </summary>
	private void StopAnimationGameObject() {
		DOTween.Kill(450);
		// Same y as the end of the open tween, so the slide back to 164 always covers the full
		// distance.
		mAnimationGameObjects[0].transform.localPosition = new Vector3(0f, 184f, 0f);
		for (int i = 0; i < 29; i++) {
			if (i == 6) {
				mAnimationGameObjects[i].transform.localScale = new Vector3(13f, 13f, 13f);
			} else if (i == 9) {
				mAnimationGameObjects[i].transform.localScale = new Vector3(35f, 35f, 35f);
			} else if (i == 12) {
				mAnimationGameObjects[i].transform.localScale = new Vector3(157f, 157f, 157f);
			} else if (i == 15) {
				// Snapping 15 to its full size also switches mChargedBolt on, matching the open
				// end state. The second pass switches it off again right away.
				mAnimationGameObjects[i].transform.localScale = new Vector3(80f, 80f, 80f);
				mChargedBolt.SetActive(true);
			} else if (i == 18) {
				mAnimationGameObjects[i].transform.localScale = new Vector3(80f, 80f, 80f);
			} else if (i == 21) {
				mAnimationGameObjects[i].transform.localScale = new Vector3(50f, 50f, 50f);
			} else if (i == 24) {
				mAnimationGameObjects[i].transform.localScale = new Vector3(12000f, 12000f, 12000f);
			} else if (i == 27) {
				mAnimationGameObjects[i].transform.localScale = new Vector3(700f, 700f, 700f);
			} else if (i == 7 || i == 10 || i == 13 || i == 16 || i == 19 || i == 22 || i == 25 || i == 28) {
				mAnimationGameObjects[i].transform.localScale = new Vector3(120f, 120f, 120f);
			} else {
				// Images 1 and 3 are reset to their affordability alpha for the selected slot;
				// other fading images go to full alpha.
				switch(GamePref.sInstance.mSBDUSTypeIndex) {
					case 0:
						if (i == 1) {
							if (GamePref.sInstance.mSBDUSLevel0 < UpgradeSystem.GetSBDUSMaxLevel()) {
								if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin1) {
									mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
								} else {
									mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
								}
							} else {
								mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
							}
						} else if (i == 3) {
							if (GamePref.sInstance.mSBSUSLevel0 < UpgradeSystem.GetSBSUSMaxLevel()) {
								if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin1) {
									mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
								} else {
									mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
								}
							} else {
								mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
							}
						} else {
							mAnimationGameObjects[i].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
						}
						break;
					case 1:
						if (i == 1) {
							if (GamePref.sInstance.mSBDUSLevel1 < UpgradeSystem.GetSBDUSMaxLevel()) {
								if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin2) {
									mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
								} else {
									mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
								}
							} else {
								mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
							}
						} else if (i == 3) {
							if (GamePref.sInstance.mSBSUSLevel1 < UpgradeSystem.GetSBSUSMaxLevel()) {
								if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin2) {
									mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
								} else {
									mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
								}
							} else {
								mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
							}
						} else {
							mAnimationGameObjects[i].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
						}
						break;
					case 2:
						if (i == 1) {
							if (GamePref.sInstance.mSBDUSLevel2 < UpgradeSystem.GetSBDUSMaxLevel()) {
								if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin3) {
									mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
								} else {
									mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
								}
							} else {
								mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
							}
						} else if (i == 3) {
							if (GamePref.sInstance.mSBSUSLevel2 < UpgradeSystem.GetSBSUSMaxLevel()) {
								if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin3) {
									mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
								} else {
									mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
								}
							} else {
								mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
							}
						} else {
							mAnimationGameObjects[i].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
						}
						break;
					case 3:
						if (i == 1) {
							if (GamePref.sInstance.mSBDUSLevel3 < UpgradeSystem.GetSBDUSMaxLevel()) {
								if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin4) {
									mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
								} else {
									mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
								}
							} else {
								mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
							}
						} else if (i == 3) {
							if (GamePref.sInstance.mSBSUSLevel3 < UpgradeSystem.GetSBSUSMaxLevel()) {
								if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin4) {
									mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
								} else {
									mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
								}
							} else {
								mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
							}
						} else {
							mAnimationGameObjects[i].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
						}
						break;
					case 4:
						if (i == 1) {
							if (GamePref.sInstance.mSBDUSLevel4 < UpgradeSystem.GetSBDUSMaxLevel()) {
								if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin5) {
									mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
								} else {
									mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
								}
							} else {
								mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
							}
						} else if (i == 3) {
							if (GamePref.sInstance.mSBSUSLevel4 < UpgradeSystem.GetSBSUSMaxLevel()) {
								if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin5) {
									mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
								} else {
									mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
								}
							} else {
								mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
							}
						} else {
							mAnimationGameObjects[i].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
						}
						break;
					case 5:
						if (i == 1) {
							if (GamePref.sInstance.mSBDUSLevel5 < UpgradeSystem.GetSBDUSMaxLevel()) {
								if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin6) {
									mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
								} else {
									mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
								}
							} else {
								mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
							}
						} else if (i == 3) {
							if (GamePref.sInstance.mSBSUSLevel5 < UpgradeSystem.GetSBSUSMaxLevel()) {
								if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin6) {
									mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
								} else {
									mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
								}
							} else {
								mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
							}
						} else {
							mAnimationGameObjects[i].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
						}
						break;
					case 6:
						if (i == 1) {
							if (GamePref.sInstance.mSBDUSLevel6 < UpgradeSystem.GetSBDUSMaxLevel()) {
								if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin7) {
									mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
								} else {
									mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
								}
							} else {
								mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
							}
						} else if (i == 3) {
							if (GamePref.sInstance.mSBSUSLevel6 < UpgradeSystem.GetSBSUSMaxLevel()) {
								if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin7) {
									mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
								} else {
									mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
								}
							} else {
								mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
							}
						} else {
							mAnimationGameObjects[i].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
						}
						break;
					case 7:
						if (i == 1) {
							if (GamePref.sInstance.mSBDUSLevel7 < UpgradeSystem.GetSBDUSMaxLevel()) {
								if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponDamageNeedCoin8) {
									mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
								} else {
									mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
								}
							} else {
								mAnimationGameObjects[1].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
							}
						} else if (i == 3) {
							if (GamePref.sInstance.mSBSUSLevel7 < UpgradeSystem.GetSBSUSMaxLevel()) {
								if (GamePref.sInstance.mCoin >= GamePref.sInstance.mSubWeaponSpeedNeedCoin8) {
									mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
								} else {
									mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
								}
							} else {
								mAnimationGameObjects[3].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
							}
						} else {
							mAnimationGameObjects[i].GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
						}
						break;
					// With no slot selected, the fading images keep whatever alpha they had when
					// the kill happened, and fade out from there.
					default:
						break;
				}
			}
		}
		// Texts snap to full alpha in their tints before fading out.
		for (int i = 29; i < 35; i++) {
			if (i == 31 || i == 34) {
				mAnimationGameObjects[i].GetComponent<Text>().color = new Color(1f, 1f, 200f/255f, 1f);
			} else {
				mAnimationGameObjects[i].GetComponent<Text>().color = new Color(1f, 233f/255f, 113f/255f, 1f);
			}
		}
		// Slides element 0 back down to its start y of 164.
		mAnimationGameObjects[0].transform.DOLocalMoveY(164f, 0.5f).SetId(450);

		// Every scale piece shrinks to 0. On completion, the eight sized pieces disable the
		// ButtonAnimation on their parent.
		for (int i = 0; i < 29; i++) {
			if (i == 6) {
				mAnimationGameObjects[i].transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetId(450).OnComplete(() => {
					mAnimationGameObjects[6].transform.parent.GetComponent<ButtonAnimation>().enabled = false;
				});
			} else if (i == 9) {
				mAnimationGameObjects[i].transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetId(450).OnComplete(() => {
					mAnimationGameObjects[9].transform.parent.GetComponent<ButtonAnimation>().enabled = false;
				});
			} else if (i == 12) {
				mAnimationGameObjects[i].transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetId(450).OnComplete(() => {
					mAnimationGameObjects[12].transform.parent.GetComponent<ButtonAnimation>().enabled = false;
				});
			} else if (i == 15) {
				// The bolt is hidden at once rather than on completion, so it does not linger
				// while element 15 shrinks.
				mChargedBolt.SetActive(false);
				mAnimationGameObjects[i].transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetId(450).OnComplete(() => {
					mAnimationGameObjects[15].transform.parent.GetComponent<ButtonAnimation>().enabled = false;
				});
			} else if (i == 18) {
				mAnimationGameObjects[i].transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetId(450).OnComplete(() => {
					mAnimationGameObjects[18].transform.parent.GetComponent<ButtonAnimation>().enabled = false;
				});
			} else if (i == 21) {
				mAnimationGameObjects[i].transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetId(450).OnComplete(() => {
					mAnimationGameObjects[21].transform.parent.GetComponent<ButtonAnimation>().enabled = false;
				});
			} else if (i == 24) {
				mAnimationGameObjects[i].transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetId(450).OnComplete(() => {
					mAnimationGameObjects[24].transform.parent.GetComponent<ButtonAnimation>().enabled = false;
				});
			} else if (i == 27) {
				mAnimationGameObjects[i].transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetId(450).OnComplete(() => {
					mAnimationGameObjects[27].transform.parent.GetComponent<ButtonAnimation>().enabled = false;
				});
			} else if (i == 7 || i == 10 || i == 13 || i == 16 || i == 19 || i == 22 || i == 25 || i == 28) {
				mAnimationGameObjects[i].transform.DOScale(new Vector3(0f, 0f, 0f), 0.5f).SetId(450);
			} else {
				// Fading images, including 1 and 3, go to alpha 0 regardless of affordability.
				mAnimationGameObjects[i].GetComponent<Image>().DOColor(new Color(1f, 1f, 1f, 0f), 0.5f).SetId(450);
			}
		}
		for (int i = 29; i < 35; i++) {
			if (i == 31) {
				mAnimationGameObjects[i].GetComponent<Text>().DOColor(new Color(1f, 1f, 200f/255f, 0f), 0.5f);
			} else if (i == 34) {
				// The view object is deactivated only after this fade, so the 0.5 s close stays
				// visible. This is the only place in this file where mSubWeaponUpgradeImage is
				// switched off.
				mAnimationGameObjects[i].GetComponent<Text>().DOColor(new Color(1f, 1f, 200f/255f, 0f), 0.5f).SetId(450).OnComplete(() => {
					mSubWeaponUpgradeImage.SetActive(false);
				});
			} else {
				mAnimationGameObjects[i].GetComponent<Text>().DOColor(new Color(1f, 233f/255f, 113f/255f, 0f), 0.5f).SetId(450);
			}
		}
	}

	/// <summary>
	/// Toggle handler for the expanded view: the first click opens it and the next closes it. The
	/// flag flips before the animation starts, so a click during a running animation reverses it
	/// instead of waiting for it to end.
	/// </summary>
	public void OnSubWeaponUpgradeButtonClick() {
		if (!mIsShowUpgradeImage) {
			mIsShowUpgradeImage = true;
			// The view must be active before its pieces start tweening, or the open animation
			// would run on a hidden object.
			mSubWeaponUpgradeImage.SetActive(true);
			PlayAnimationGameObject();
		} else {
			mIsShowUpgradeImage = false;
			// The view stays active until StopAnimationGameObject's final fade completes.
			StopAnimationGameObject();
		}
	}

	/// <summary>
	/// Clears the open flag without animating, so the next click runs PlayAnimationGameObject
	/// again. This is for callers that close or hide the view themselves.
	/// </summary>
	public void SetIsShowUpgradeImage() {
		mIsShowUpgradeImage = false;
	}

	/// <summary>
	/// Fills every slot's damage and speed cost that is still 0 through UpgradeSystem, with slot
	/// arguments 1 to 8. Costs that are already nonzero are left untouched, so repeated calls
	/// recompute nothing.
	/// </summary>
	private void SetNeededCoin() {
		if (GamePref.sInstance.mSubWeaponDamageNeedCoin1 == 0) {
			UpgradeSystem.SetSBDUSNeededCoin(1);
		}
		if (GamePref.sInstance.mSubWeaponSpeedNeedCoin1 == 0) {
			UpgradeSystem.SetSBSUSNeededCoin(1);
		}
		if (GamePref.sInstance.mSubWeaponDamageNeedCoin2 == 0) {
			UpgradeSystem.SetSBDUSNeededCoin(2);
		}
		if (GamePref.sInstance.mSubWeaponSpeedNeedCoin2 == 0) {
			UpgradeSystem.SetSBSUSNeededCoin(2);
		}
		if (GamePref.sInstance.mSubWeaponDamageNeedCoin3 == 0) {
			UpgradeSystem.SetSBDUSNeededCoin(3);
		}
		if (GamePref.sInstance.mSubWeaponSpeedNeedCoin3 == 0) {
			UpgradeSystem.SetSBSUSNeededCoin(3);
		}
		if (GamePref.sInstance.mSubWeaponDamageNeedCoin4 == 0) {
			UpgradeSystem.SetSBDUSNeededCoin(4);
		}
		if (GamePref.sInstance.mSubWeaponSpeedNeedCoin4 == 0) {
			UpgradeSystem.SetSBSUSNeededCoin(4);
		}
		if (GamePref.sInstance.mSubWeaponDamageNeedCoin5 == 0) {
			UpgradeSystem.SetSBDUSNeededCoin(5);
		}
		if (GamePref.sInstance.mSubWeaponSpeedNeedCoin5 == 0) {
			UpgradeSystem.SetSBSUSNeededCoin(5);
		}
		if (GamePref.sInstance.mSubWeaponDamageNeedCoin6 == 0) {
			UpgradeSystem.SetSBDUSNeededCoin(6);
		}
		if (GamePref.sInstance.mSubWeaponSpeedNeedCoin6 == 0) {
			UpgradeSystem.SetSBSUSNeededCoin(6);
		}
		if (GamePref.sInstance.mSubWeaponDamageNeedCoin7 == 0) {
			UpgradeSystem.SetSBDUSNeededCoin(7);
		}
		if (GamePref.sInstance.mSubWeaponSpeedNeedCoin7 == 0) {
			UpgradeSystem.SetSBSUSNeededCoin(7);
		}
		if (GamePref.sInstance.mSubWeaponDamageNeedCoin8 == 0) {
			UpgradeSystem.SetSBDUSNeededCoin(8);
		}
		if (GamePref.sInstance.mSubWeaponSpeedNeedCoin8 == 0) {
			UpgradeSystem.SetSBSUSNeededCoin(8);
		}
	}

	/// <summary>
	/// Returns the parent object of the first slot button, which is presumably the container that
	/// holds the slot buttons.
	/// </summary>
	public GameObject GetTarget() {
		return mSubWeaponTypeButton[0].transform.parent.gameObject;
	}
}
