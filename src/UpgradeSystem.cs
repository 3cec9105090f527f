/*
 * Works out the numbers behind a set of coin-bought upgrades and formats them for display:
 * main-weapon damage and speed, coin rewards, daily income, and per-sub-weapon damage and speed.
 * Every Set method reads a level from GamePref.sInstance and may write a new value or price back
 * into the same object. Most Set methods keep a running total, so each call adds a fresh random
 * step taken from the band the stored level falls in, and a stored total of 0 is replaced by a
 * starting constant instead. Calling one of these twice for the same level therefore adds two
 * steps. The string getters only read stored values and pass them through BigValueShowRule, while
 * the float getters are straight-line formulas of a level argument over the static constants at
 * the end of the class; random steps use UnityEngine.Random.Range with int bounds, whose upper
 * bound is never returned.
 */
using UnityEngine;

public class UpgradeSystem {

    private int mBETUSMaxLevel = 100;
    private int mETGCUSMaxLevel = 100;
    private int mSBETUSMaxLevel = 100;

    public UpgradeSystem() {
	}

    #region BDUSSettingArea    
    /// <summary>
    /// Setting damage rule for basic damage upgrade function
    /// 基礎傷害升級功能的設定傷害規則
    /// </summary>
    public static void SetBDUSDamageValue() {
        int mBDUSCurrentLevel = GamePref.sInstance.mBDUSLevel;
        // The new damage is the stored damage plus a random step sized by the level band, so while
        // the stored value is nonzero each call only makes it larger. The stored damage also acts
        // as a flag: 0 means no damage has been set yet, and that case is handled before any level
        // band is considered.
        float mBDUSCurrentValue = GamePref.sInstance.mWeaponCurrentDamageValue;
        
        // Levels above mBDUSMaxLevel (999) leave the stored damage untouched. The bands are tested
        // in order and the first matching range wins. A level of 0 or below with a nonzero stored
        // damage matches no numbered band, so it drops through to the last branch.
        if (mBDUSCurrentLevel <= mBDUSMaxLevel) {
            // A stored damage of 0 gets a starting value instead of an increment, whatever the
            // level. Random.Range(0, 2) returns 0 or 1, which acts as a coin flip. Heads gives 2;
            // tails gives 1 plus Random.Range(2, 4), which is 3 or 4. So the start is 2 half the
            // time and 3 or 4 a quarter of the time each.
            if (mBDUSCurrentValue == 0) {
                int mTempNumber = Random.Range(0, 2);
                if (mTempNumber == 0) {
                    GamePref.sInstance.mWeaponCurrentDamageValue = 2;
                } else {
                    GamePref.sInstance.mWeaponCurrentDamageValue = 1 + Random.Range(2, 4);
                }
            } else if (mBDUSCurrentLevel >= 1 && mBDUSCurrentLevel <= 15) {
                // Levels 1 to 15 repeat the same coin flip on top of the stored damage: half the
                // time +1, otherwise +2 or +3. For example, damage 10 at level 5 becomes 11, 12 or
                // 13, with 11 the most likely result.
                int mTempNumber = Random.Range(0, 2);
                if (mTempNumber == 0) {
                    GamePref.sInstance.mWeaponCurrentDamageValue = mBDUSCurrentValue + 1;
                } else {
                    GamePref.sInstance.mWeaponCurrentDamageValue = mBDUSCurrentValue + Random.Range(2, 4);
                }
            } else if (mBDUSCurrentLevel >= 16 && mBDUSCurrentLevel <= 38) {
                // From level 16 the step is a single draw, and the upper bound is exclusive, so
                // Random.Range(1, 4) adds 1, 2 or 3. Levels 39 to 60 then add 4 to 10 per call.
                GamePref.sInstance.mWeaponCurrentDamageValue = mBDUSCurrentValue + Random.Range(1, 4);
            } else if (mBDUSCurrentLevel >= 39 && mBDUSCurrentLevel <= 60) {
                GamePref.sInstance.mWeaponCurrentDamageValue = mBDUSCurrentValue + Random.Range(4, 11);
            } else if (mBDUSCurrentLevel >= 61 && mBDUSCurrentLevel <= 73) {
                // The remaining bands keep widening. Levels 61 to 73 add 11..20, 74 to 80 add
                // 21..30, 81 to 86 add 31..40, 87 to 90 add 41..50 and 91 to 100 add 51..60. Each
                // further ten levels add ten more at both ends, up to 81..90.
                GamePref.sInstance.mWeaponCurrentDamageValue = mBDUSCurrentValue + Random.Range(11, 21);
            } else if (mBDUSCurrentLevel >= 74 && mBDUSCurrentLevel <= 80) {
                GamePref.sInstance.mWeaponCurrentDamageValue = mBDUSCurrentValue + Random.Range(21, 31);
            } else if (mBDUSCurrentLevel >= 81 && mBDUSCurrentLevel <= 86) {
                GamePref.sInstance.mWeaponCurrentDamageValue = mBDUSCurrentValue + Random.Range(31, 41);
            } else if (mBDUSCurrentLevel >= 87 && mBDUSCurrentLevel <= 90) {
                GamePref.sInstance.mWeaponCurrentDamageValue = mBDUSCurrentValue + Random.Range(41, 51);
            } else if (mBDUSCurrentLevel >= 91 && mBDUSCurrentLevel <= 100) {
                GamePref.sInstance.mWeaponCurrentDamageValue = mBDUSCurrentValue + Random.Range(51, 61);
            } else if (mBDUSCurrentLevel >= 101 && mBDUSCurrentLevel <= 110) {
                GamePref.sInstance.mWeaponCurrentDamageValue = mBDUSCurrentValue + Random.Range(61, 71);
            } else if (mBDUSCurrentLevel >= 111 && mBDUSCurrentLevel <= 120) {
                GamePref.sInstance.mWeaponCurrentDamageValue = mBDUSCurrentValue + Random.Range(71, 81);
            } else if (mBDUSCurrentLevel >= 121 && mBDUSCurrentLevel < 130) {
                // This band covers 121 to 129 only, because its test uses < 130. Level 130 moves
                // to the next branch, where the step jumps from at most 90 to 100..998.
                GamePref.sInstance.mWeaponCurrentDamageValue = mBDUSCurrentValue + Random.Range(81, 91);
            } else if (mBDUSCurrentLevel >= 130 && mBDUSCurrentLevel <= 149) {
                GamePref.sInstance.mWeaponCurrentDamageValue = mBDUSCurrentValue + Random.Range(100, 999);
            } else if (mBDUSCurrentLevel >= 150 && mBDUSCurrentLevel <= 193) {
                // Levels 150 to 193 add 1000 to 9998 per call. Damage grows by orders of magnitude
                // here compared with the +1 to +3 steps of the early levels.
                GamePref.sInstance.mWeaponCurrentDamageValue = mBDUSCurrentValue + Random.Range(1000, 9999);
            } else {
                // Reached by levels 194 to 999, and by any nonzero damage whose level is below 1.
                // Each call adds 10000 to 99998.
                GamePref.sInstance.mWeaponCurrentDamageValue = mBDUSCurrentValue + Random.Range(10000, 99999);
            }
        }
    }

    /// <summary>
    /// Get value for basic damage upgrade function
    /// 獲取基礎傷害升級功能的傷害值
    /// </summary>
    public static string GetBDUSDamageValue() {
        // Only reads: the stored main-weapon damage is formatted by BigValueShowRule, so 12,340
        // shows as 12.3K. The text reflects the last SetBDUSDamageValue call and changes no state.
        string mResultString = string.Empty;
        mResultString = BigValueShowRule(GamePref.sInstance.mWeaponCurrentDamageValue);
        return mResultString;
    }

    /// <summary>
    /// Setting needed coin rule for basic damage upgrade function
    /// 設置基礎損壞升級功能的所需要金幣
    /// </summary>
    public static void SetBDUSNeededCoin() {
        // Applies the same pattern as the damage rule to the price of the next damage upgrade. The
        // stored price grows by a random step chosen by level band, and the first level of several
        // bands adds a one-off bonus. A stored price of 0 is reset to mBDUSMinNeedCoin (236).
        int mBDUSSCurrentLevel = GamePref.sInstance.mBDUSLevel;
        float mBDUSCurrentCoin = GamePref.sInstance.mWeaponDamageNeedCoin;

        // Above level 999 the price is frozen. The zero check comes first inside this test, so a
        // fresh price starts at 236 at any allowed level.
        if (mBDUSSCurrentLevel <= mBDUSMaxLevel) {
            if (mBDUSCurrentCoin == 0) {
                GamePref.sInstance.mWeaponDamageNeedCoin = mBDUSMinNeedCoin;
            } else if (mBDUSSCurrentLevel >= 1 && mBDUSSCurrentLevel <= 15) {
                // Levels 1 to 15 add 200 to 299 per upgrade. Starting from 236, the price after
                // one call is between 436 and 535.
                GamePref.sInstance.mWeaponDamageNeedCoin = mBDUSCurrentCoin + Random.Range(200, 300);
            } else if (mBDUSSCurrentLevel >= 16 && mBDUSSCurrentLevel < 30) {
                if (mBDUSSCurrentLevel == 16) {
                    // Level 16 alone adds a 5000 bonus on top of the 301..998 step.
                    GamePref.sInstance.mWeaponDamageNeedCoin = mBDUSCurrentCoin + Random.Range(301, 999) + 5000;
                } else {
                    // Levels 17 to 29 add only the 301..998 step. This band stops at 29 because
                    // level 30 opens the first band with a computed bonus.
                    GamePref.sInstance.mWeaponDamageNeedCoin = mBDUSCurrentCoin + Random.Range(301, 999);
                }
            } else if (mBDUSSCurrentLevel >= 30 && mBDUSSCurrentLevel <= 39) {
                if (mBDUSSCurrentLevel == 30) {
                    // At the first level of each ten-level band from 30, the bonus is 10000 times
                    // (level - 20) / 10, using integer division. Level 30 gives a coefficient of
                    // 1, so +10000; level 40 gives 2, so +20000. Levels 50, 60 and 70 add 30000,
                    // 40000 and 50000.
                    int mTempCoefficient = (mBDUSSCurrentLevel - 20) / 10;
                    GamePref.sInstance.mWeaponDamageNeedCoin = mBDUSCurrentCoin + Random.Range(1000, 2000) + 10000 * mTempCoefficient;
                } else {
                    // Other levels 31 to 39 add 1000..1999 without a bonus. The 40s, 50s, 60s and
                    // 70s use steps of 2000..4999, 5000..9998, 10000..11999 and 10000..19999.
                    GamePref.sInstance.mWeaponDamageNeedCoin = mBDUSCurrentCoin + Random.Range(1000, 2000);
                }
            } else if (mBDUSSCurrentLevel >= 40 && mBDUSSCurrentLevel <= 49) {
                if (mBDUSSCurrentLevel == 40) {
                    int mTempCoefficient = (mBDUSSCurrentLevel - 20) / 10;
                    GamePref.sInstance.mWeaponDamageNeedCoin = mBDUSCurrentCoin + Random.Range(2000, 5000) + 10000 * mTempCoefficient;
                } else {
                    GamePref.sInstance.mWeaponDamageNeedCoin = mBDUSCurrentCoin + Random.Range(2000, 5000);
                }
            } else if (mBDUSSCurrentLevel >= 50 && mBDUSSCurrentLevel <= 59) {
                if (mBDUSSCurrentLevel == 50) {
                    int mTempCoefficient = (mBDUSSCurrentLevel - 20) / 10;
                    GamePref.sInstance.mWeaponDamageNeedCoin = mBDUSCurrentCoin + Random.Range(5000, 9999) + 10000 * mTempCoefficient;
                } else {
                    GamePref.sInstance.mWeaponDamageNeedCoin = mBDUSCurrentCoin + Random.Range(5000, 9999);
                }
            } else if (mBDUSSCurrentLevel >= 60 && mBDUSSCurrentLevel <= 69) {
                if (mBDUSSCurrentLevel == 60) {
                    int mTempCoefficient = (mBDUSSCurrentLevel - 20) / 10;
                    GamePref.sInstance.mWeaponDamageNeedCoin = mBDUSCurrentCoin + Random.Range(10000, 12000) + 10000 * mTempCoefficient;
                } else {
                    GamePref.sInstance.mWeaponDamageNeedCoin = mBDUSCurrentCoin + Random.Range(10000, 12000);
                }
            } else if (mBDUSSCurrentLevel >= 70 && mBDUSSCurrentLevel <= 79) {
                if (mBDUSSCurrentLevel == 70) {
                    int mTempCoefficient = (mBDUSSCurrentLevel - 20) / 10;
                    GamePref.sInstance.mWeaponDamageNeedCoin = mBDUSCurrentCoin + Random.Range(10000, 20000) + 10000 * mTempCoefficient;
                } else {
                    GamePref.sInstance.mWeaponDamageNeedCoin = mBDUSCurrentCoin + Random.Range(10000, 20000);
                }
            } else if (mBDUSSCurrentLevel % 10 == 0) {
                // Levels from 80 up have no named band. Multiples of ten take the same bonus
                // formula, so level 80 adds 60000, level 100 adds 80000 and level 200 adds 180000,
                // each on top of a 10000..19999 step.
                int mTempCoefficient = (mBDUSSCurrentLevel - 20) / 10;
                GamePref.sInstance.mWeaponDamageNeedCoin = mBDUSCurrentCoin + Random.Range(10000, 20000) + 10000 * mTempCoefficient;
            } else {
                // Other levels from 80 up add 10000 to 19999 per call, with no bonus.
                GamePref.sInstance.mWeaponDamageNeedCoin = mBDUSCurrentCoin + Random.Range(10000, 20000);
            }
        }
    }

    /// <summary>
    /// Get needed coin for basic damage upgrade function
    /// 為基礎傷害升級功能設置獲得的需要金幣
    /// </summary>
    public static string GetGetBDUSNeededCoinValue() {
        // Formats mWeaponDamageNeedCoin as left by the last SetBDUSNeededCoin call; a price of
        // 236000 would show as 236K.
        string mResultString = string.Empty;
        mResultString = BigValueShowRule(GamePref.sInstance.mWeaponDamageNeedCoin);
        return mResultString;
    }

    /// <summary>
    /// Get max level for basic damage upgrade function
    /// 為基礎傷害升級功能設置獲得的最大級別
    /// </summary>
    public static int GetBDUSMaxLevel() {
        // Returns the static cap of 999. Both main-weapon damage rules stop changing values above
        // this level.
        return mBDUSMaxLevel;
    }
    #endregion

    #region BSUSSettingArea
    /// <summary>
    /// Get value for basic speed upgrade function
    /// 為基礎速度升級功能設置獲得的速度
    /// </summary>
    /// <param name="mLevel">Level</param>
    public static float GetBSUSSpeedValue(int mLevel) {

        // Speed is not stored or accumulated; it is a pure function of the level passed in. Levels
        // above mBSUSMaxLevel (220) are clamped to it, so the result tops out at 5 + 219 = 224.
        // There is no lower clamp, so level 0 gives 4.
        if(mLevel > mBSUSMaxLevel) {
            mLevel = mBSUSMaxLevel;
        }
        // With mBSUSMinValue at 5, each level adds exactly 1: level 1 gives 5 and level 10 gives
        // 14.
        return mBSUSMinValue + (mLevel - 1);
    }

    /// <summary>
    /// Setting needed coin rule for basic speed upgrade function
    /// 設置基礎速度升級功能所需要的金幣
    /// </summary>
    public static void SetBSUSNeededCoin() {
        // Reads the speed-upgrade level and the stored speed price. There is no outer level check
        // here. Instead, the zero test runs first at any level, and each band carries its own <=
        // mBSUSMaxLevel test. Once the level passes 220, a nonzero price therefore matches no
        // branch and stays as it is.
        int mBSUSCurrentLevel = GamePref.sInstance.mBSUSLevel;
        float mBSUSCurrentCoin = GamePref.sInstance.mWeaponSpeedNeedCoin;

        if (mBSUSCurrentCoin == 0) {
            // A stored price of 0 is reset to mBSUSMinNeedCoin (78), even when the level is above
            // 220.
            GamePref.sInstance.mWeaponSpeedNeedCoin = mBSUSMinNeedCoin;
        } else if (mBSUSCurrentLevel >= 1 && mBSUSCurrentLevel <= 15 && mBSUSCurrentLevel <= mBSUSMaxLevel) {
            // Levels 1 to 15 add 80 to 149 per upgrade. For example, 78 becomes 158 to 227 on the
            // first priced call.
            GamePref.sInstance.mWeaponSpeedNeedCoin = mBSUSCurrentCoin + Random.Range(80, 150);
        } else if (mBSUSCurrentLevel >= 16 && mBSUSCurrentLevel < 30 && mBSUSCurrentLevel <= mBSUSMaxLevel) {
            if (mBSUSCurrentLevel == 16) {
                // Level 16 adds a flat 1600 on top of the 151..299 step.
                GamePref.sInstance.mWeaponSpeedNeedCoin = mBSUSCurrentCoin + Random.Range(151, 300) + 1600;
            } else {
                // Levels 17 to 29 add 151..299, with no bonus.
                GamePref.sInstance.mWeaponSpeedNeedCoin = mBSUSCurrentCoin + Random.Range(151, 300);
            }
        } else if (mBSUSCurrentLevel >= 30 && mBSUSCurrentLevel <= 39 && mBSUSCurrentLevel <= mBSUSMaxLevel) {
            if (mBSUSCurrentLevel == 30) {
                // The bonus at each band start from level 30 doubles 1600 once for each unit of
                // (level - 20) / 10. Level 30 runs the loop once for 3200 and level 40 twice for
                // 6400. Levels 50, 60 and 70 give 12800, 25600 and 51200; levels 80, 90, 100 and
                // 110 give 102400, 204800, 409600 and 819200.
                int mTempCoefficient = (mBSUSCurrentLevel - 20) / 10;
                float mTempCoefficient2 = 1600;
                // The loop computes 1600 times 2 to the power of the coefficient by repeated
                // doubling in a float. The same loop is repeated in every later band start.
                for (int i = 0; i < mTempCoefficient; i++) {
                    mTempCoefficient2 *= 2;
                }
                GamePref.sInstance.mWeaponSpeedNeedCoin = mBSUSCurrentCoin + Random.Range(301, 600) + mTempCoefficient2;
            } else {
                // Levels 31 to 39 add 301..599. Each later band of ten raises the step: 601..1999
                // in the 40s, 2000..2999 in the 50s, then 1000 more per band, reaching 8000..8999
                // in the 110s.
                GamePref.sInstance.mWeaponSpeedNeedCoin = mBSUSCurrentCoin + Random.Range(301, 600);
            }
        } else if (mBSUSCurrentLevel >= 40 && mBSUSCurrentLevel <= 49 && mBSUSCurrentLevel <= mBSUSMaxLevel) {
            if (mBSUSCurrentLevel == 40) {
                int mTempCoefficient = (mBSUSCurrentLevel - 20) / 10;
                float mTempCoefficient2 = 1600;
                for (int i = 0; i < mTempCoefficient; i++) {
                    mTempCoefficient2 *= 2;
                }
                GamePref.sInstance.mWeaponSpeedNeedCoin = mBSUSCurrentCoin + Random.Range(601, 2000) + mTempCoefficient2;
            } else {
                GamePref.sInstance.mWeaponSpeedNeedCoin = mBSUSCurrentCoin + Random.Range(601, 2000);
            }
        } else if (mBSUSCurrentLevel >= 50 && mBSUSCurrentLevel <= 59 && mBSUSCurrentLevel <= mBSUSMaxLevel) {
            if (mBSUSCurrentLevel == 50) {
                int mTempCoefficient = (mBSUSCurrentLevel - 20) / 10;
                float mTempCoefficient2 = 1600;
                for (int i = 0; i < mTempCoefficient; i++) {
                    mTempCoefficient2 *= 2;
                }
                GamePref.sInstance.mWeaponSpeedNeedCoin = mBSUSCurrentCoin + Random.Range(2000, 3000) + mTempCoefficient2;
            } else {
                GamePref.sInstance.mWeaponSpeedNeedCoin = mBSUSCurrentCoin + Random.Range(2000, 3000);
            }
        } else if (mBSUSCurrentLevel >= 60 && mBSUSCurrentLevel <= 69 && mBSUSCurrentLevel <= mBSUSMaxLevel) {
            if (mBSUSCurrentLevel == 60) {
                int mTempCoefficient = (mBSUSCurrentLevel - 20) / 10;
                float mTempCoefficient2 = 1600;
                for (int i = 0; i < mTempCoefficient; i++) {
                    mTempCoefficient2 *= 2;
                }
                GamePref.sInstance.mWeaponSpeedNeedCoin = mBSUSCurrentCoin + Random.Range(3000, 4000) + mTempCoefficient2;
            } else {
                GamePref.sInstance.mWeaponSpeedNeedCoin = mBSUSCurrentCoin + Random.Range(3000, 4000);
            }
        } else if (mBSUSCurrentLevel >= 70 && mBSUSCurrentLevel <= 79 && mBSUSCurrentLevel <= mBSUSMaxLevel) {
            if (mBSUSCurrentLevel == 70) {
                int mTempCoefficient = (mBSUSCurrentLevel - 20) / 10;
                float mTempCoefficient2 = 1600;
                for (int i = 0; i < mTempCoefficient; i++) {
                    mTempCoefficient2 *= 2;
                }
                GamePref.sInstance.mWeaponSpeedNeedCoin = mBSUSCurrentCoin + Random.Range(4000, 5000) + mTempCoefficient2;
            } else {
                GamePref.sInstance.mWeaponSpeedNeedCoin = mBSUSCurrentCoin + Random.Range(4000, 5000);
            }
        } else if (mBSUSCurrentLevel >= 80 && mBSUSCurrentLevel <= 89 && mBSUSCurrentLevel <= mBSUSMaxLevel) {
            if (mBSUSCurrentLevel == 80) {
                int mTempCoefficient = (mBSUSCurrentLevel - 20) / 10;
                float mTempCoefficient2 = 1600;
                for (int i = 0; i < mTempCoefficient; i++) {
                    mTempCoefficient2 *= 2;
                }
                GamePref.sInstance.mWeaponSpeedNeedCoin = mBSUSCurrentCoin + Random.Range(5000, 6000) + mTempCoefficient2;
            } else {
                GamePref.sInstance.mWeaponSpeedNeedCoin = mBSUSCurrentCoin + Random.Range(5000, 6000);
            }
        } else if (mBSUSCurrentLevel >= 90 && mBSUSCurrentLevel <= 99 && mBSUSCurrentLevel <= mBSUSMaxLevel) {
            if (mBSUSCurrentLevel == 90) {
                int mTempCoefficient = (mBSUSCurrentLevel - 20) / 10;
                float mTempCoefficient2 = 1600;
                for (int i = 0; i < mTempCoefficient; i++) {
                    mTempCoefficient2 *= 2;
                }
                GamePref.sInstance.mWeaponSpeedNeedCoin = mBSUSCurrentCoin + Random.Range(6000, 7000) + mTempCoefficient2;
            } else {
                GamePref.sInstance.mWeaponSpeedNeedCoin = mBSUSCurrentCoin + Random.Range(6000, 7000);
            }
        } else if (mBSUSCurrentLevel >= 100 && mBSUSCurrentLevel <= 109 && mBSUSCurrentLevel <= mBSUSMaxLevel) {
            if (mBSUSCurrentLevel == 100) {
                int mTempCoefficient = (mBSUSCurrentLevel - 20) / 10;
                float mTempCoefficient2 = 1600;
                for (int i = 0; i < mTempCoefficient; i++) {
                    mTempCoefficient2 *= 2;
                }
                GamePref.sInstance.mWeaponSpeedNeedCoin = mBSUSCurrentCoin + Random.Range(7000, 8000) + mTempCoefficient2;
            } else {
                GamePref.sInstance.mWeaponSpeedNeedCoin = mBSUSCurrentCoin + Random.Range(7000, 8000);
            }
        } else if (mBSUSCurrentLevel >= 110 && mBSUSCurrentLevel <= 119 && mBSUSCurrentLevel <= mBSUSMaxLevel) {
            if (mBSUSCurrentLevel == 110) {
                int mTempCoefficient = (mBSUSCurrentLevel - 20) / 10;
                float mTempCoefficient2 = 1600;
                for (int i = 0; i < mTempCoefficient; i++) {
                    mTempCoefficient2 *= 2;
                }
                GamePref.sInstance.mWeaponSpeedNeedCoin = mBSUSCurrentCoin + Random.Range(8000, 9000) + mTempCoefficient2;
            } else {
                GamePref.sInstance.mWeaponSpeedNeedCoin = mBSUSCurrentCoin + Random.Range(8000, 9000);
            }
        } else if (mBSUSCurrentLevel <= mBSUSMaxLevel) {
            // Reached by levels 120 to 220, and by levels below 1 that already have a nonzero
            // price. Multiples of ten keep the doubling bonus, which grows fast. Level 120 has
            // coefficient 10, for a bonus of 1,638,400. Level 220 has coefficient 20, for 1600 ×
            // 2^20 = 1,677,721,600, far above the 5000..8999 step.
            if (mBSUSCurrentLevel % 10 == 0) {
                int mTempCoefficient = (mBSUSCurrentLevel - 20) / 10;
                float mTempCoefficient2 = 1600;
                for (int i = 0; i < mTempCoefficient; i++) {
                    mTempCoefficient2 *= 2;
                }
                GamePref.sInstance.mWeaponSpeedNeedCoin = mBSUSCurrentCoin + Random.Range(5000, 9000) + mTempCoefficient2;
            } else {
                // Non-multiples of ten in this range add 5000 to 8999 per call.
                GamePref.sInstance.mWeaponSpeedNeedCoin = mBSUSCurrentCoin + Random.Range(5000, 9000);
            }
        }
    }

    /// <summary>
    /// Get needed coin for basic speed upgrade function
    /// 設置獲得基本速度升級功能所需要的硬幣
    /// </summary>
    public static string GetBSUSNeededCoinValue() {
        // Formats mWeaponSpeedNeedCoin as left by the last SetBSUSNeededCoin call; for example,
        // 1,638,400 shows as 1.6M.
        string mResultString = string.Empty;
        mResultString = BigValueShowRule(GamePref.sInstance.mWeaponSpeedNeedCoin);
        return mResultString;
    }

    /// <summary>
    /// 獲得最大的基本速度升級功能
    /// Get max level for basic speed upgrade function
    /// </summary>
    public static int GetBSUSMaxLevel() {
        // Returns 220. This is both the clamp used by GetBSUSSpeedValue and the limit checked in
        // every band of the speed price rule.
        return mBSUSMaxLevel;
    }
    #endregion

    #region BETUSSettingArea
    /// <summary>
    /// Get needed coin for basic energy time upgrade function
    /// 為基礎能量時間升級功能設置獲得的需要金幣
    /// </summary>
    public static float GetBETUSNeededCoin(int mLevel) {
        // Linear price with no randomness and no stored state: 10 + level × 0.1. Level 0 costs 10
        // and level 50 costs 15. No level cap is applied here.
        return mBETUSMinCoin + (mLevel * mBETUSCoinCoefficient);
    }

    /// <summary>
    /// 獲得基本能量時間升級功能的時間值
    /// Get time value for basic energy time upgrade function
    /// </summary>
    public static float GetBETUSTimeValue(int mLevel) {
        // Time grows by 0.1 per level from a base of 0.1, so level 9 gives about 1.0. Because the
        // arithmetic is float, results land near, not exactly on, tenths.
        return mBETUSMinTime + (mLevel * mBETUSTimeCoefficient);
    }

    /// <summary>
    /// 獲得基礎能量時間升級功能的最大時間
    /// Get max time for basic energy time upgrade function
    /// </summary>
    public static float GetBETUSMaxTime() {
        // Returns the constant 1. The limit is only reported here; GetBETUSTimeValue does not
        // clamp to it, so a caller that needs the cap must compare the two.
        return mBETUSMaxTime;
    }
    #endregion

    #region RGCUSSettingArea
    /// <summary>
    /// Setting reward coin rule for RGCUS 
    /// 設置獎勵硬幣rgcus規則
    /// </summary>
    public static void SetRGCUSRewardCoin() {
        // Not cumulative: mObstacleCoinValue is overwritten with mRGCUSMinRewardCoin (6) times the
        // current level. Level 10 stores 60 and level 0 stores 0. Repeated calls at one level give
        // the same value. Levels above 999 leave the last value in place.
        int mRGCUSCurrentLevel = GamePref.sInstance.mRGCUSLevel;
        if (mRGCUSCurrentLevel <= mRGCUSMaxLevel) {
            GamePref.sInstance.mObstacleCoinValue = mRGCUSMinRewardCoin * mRGCUSCurrentLevel;
        }
    }

    /// <summary>
    /// 獲取RGCUS的獎勵硬幣值
    /// Get reward coin value for RGCUS
    /// </summary>
    public static string GetRGCUSRewardCoinValue() {
        // Formats mObstacleCoinValue, which is set from level alone, so the text depends only on
        // the level at the last SetRGCUSRewardCoin call.
        string mResultString = string.Empty;
        mResultString = BigValueShowRule(GamePref.sInstance.mObstacleCoinValue);
        return mResultString;
    }

    /// <summary>
    /// Setting needed coin rule for RGCUS 
    /// 設置rgcus的需要硬幣規則
    /// </summary>
    public static void SetRGCUSNeedCoin() {
        // Price rule for the same track, kept in mObstacleNeedCoin. Each ten-level band adds a
        // random step. The last level of each band (10, 30, 40 and so on up to 190) also adds a
        // flat bonus, so the price jumps when a band ends rather than when one starts.
        int mRGCUSCurrentLevel = GamePref.sInstance.mRGCUSLevel;
        float mRGCUSCurrentCoin = GamePref.sInstance.mObstacleNeedCoin;
        if (mRGCUSCurrentLevel <= mRGCUSMaxLevel) {
            if (mRGCUSCurrentCoin == 0) {
                // A price of 0 is reset to mGCDIUSMinNeedCoin (235), the daily-income constant, so
                // changing that field moves this track's starting price too. mRGCUSMinNeedCoin is
                // not read by this method.
                GamePref.sInstance.mObstacleNeedCoin = mGCDIUSMinNeedCoin;
            } else if (mRGCUSCurrentLevel >= 1 && mRGCUSCurrentLevel <= 10) {
                if (mRGCUSCurrentLevel == 10) {
                    // Levels 1 to 9 add 200..299, and level 10 adds 3000 more. For example, a
                    // stored 2000 with a roll of 250 at level 10 becomes 2000 + 250 + 3000 = 5250.
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(200, 300) + 3000;
                } else {
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(200, 300);
                }
            } else if (mRGCUSCurrentLevel >= 11 && mRGCUSCurrentLevel <= 30) {
                if (mRGCUSCurrentLevel == 30) {
                    // Levels 11 to 30 form one band of twenty levels with 300..999 steps; only
                    // level 30 gets the 10000 bonus.
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(300, 1000) + 10000;
                } else {
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(300, 1000);
                }
            } else if (mRGCUSCurrentLevel >= 31 && mRGCUSCurrentLevel <= 40) {
                if (mRGCUSCurrentLevel == 40) {
                    // Band-end bonuses keep rising: 15000 at level 40, 25000 at 50 and 40000 at
                    // 60. The steps in those bands are 1000..1999, 2000..4999 and 5000..9999.
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(1000, 2000) + 15000;
                } else {
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(1000, 2000);
                }
            } else if (mRGCUSCurrentLevel >= 41 && mRGCUSCurrentLevel <= 50) {
                if (mRGCUSCurrentLevel == 50) {
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(2000, 5000) + 25000;
                } else {
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(2000, 5000);
                }
            } else if (mRGCUSCurrentLevel >= 51 && mRGCUSCurrentLevel <= 60) {
                if (mRGCUSCurrentLevel == 60) {
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(5000, 10000) + 40000;
                } else {
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(5000, 10000);
                }
            } else if (mRGCUSCurrentLevel >= 61 && mRGCUSCurrentLevel <= 70) {
                if (mRGCUSCurrentLevel == 70) {
                    // From level 61 the steps exceed 10000. The band-end bonus is 100000 at levels
                    // 70, 80 and 90. The steps are 10000..11999, 12000..14999 and 15000..19999.
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(10000, 12000) + 100000;
                } else {
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(10000, 12000);
                }
            } else if (mRGCUSCurrentLevel >= 71 && mRGCUSCurrentLevel <= 80) {
                if (mRGCUSCurrentLevel == 80) {
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(12000, 15000) + 100000;
                } else {
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(12000, 15000);
                }
            } else if (mRGCUSCurrentLevel >= 81 && mRGCUSCurrentLevel <= 90) {
                if (mRGCUSCurrentLevel == 90) {
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(15000, 20000) + 100000;
                } else {
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(15000, 20000);
                }
            } else if (mRGCUSCurrentLevel >= 91 && mRGCUSCurrentLevel <= 100) {
                if (mRGCUSCurrentLevel == 100) {
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(20000, 30000) + 200000;
                } else {
                    // From level 91 the step is 20000..29999 in every band, including the final
                    // branches. Only the bonus changes: 200000 at levels 100 to 140, 300000 at 160
                    // to 190, and 400000 for later multiples of ten.
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(20000, 30000);
                }
            } else if (mRGCUSCurrentLevel >= 101 && mRGCUSCurrentLevel <= 110) {
                if (mRGCUSCurrentLevel == 110) {
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(20000, 30000) + 200000;
                } else {
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(20000, 30000);
                }
            } else if (mRGCUSCurrentLevel >= 111 && mRGCUSCurrentLevel <= 120) {
                if (mRGCUSCurrentLevel == 120) {
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(20000, 30000) + 200000;
                } else {
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(20000, 30000);
                }
            } else if (mRGCUSCurrentLevel >= 121 && mRGCUSCurrentLevel <= 130) {
                if (mRGCUSCurrentLevel == 130) {
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(20000, 30000) + 200000;
                } else {
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(20000, 30000);
                }
            } else if (mRGCUSCurrentLevel >= 131 && mRGCUSCurrentLevel <= 140) {
                if (mRGCUSCurrentLevel == 140) {
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(20000, 30000) + 200000;
                } else {
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(20000, 30000);
                }
            } else if (mRGCUSCurrentLevel >= 151 && mRGCUSCurrentLevel <= 160) {
                if (mRGCUSCurrentLevel == 160) {
                    // The bands skip levels 141 to 150, so those levels reach the trailing % 10
                    // test. Levels 141 to 149 add 20000..29999, and level 150 gets the same 400000
                    // bonus as levels from 200 up.
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(20000, 30000) + 300000;
                } else {
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(20000, 30000);
                }
            } else if (mRGCUSCurrentLevel >= 161 && mRGCUSCurrentLevel <= 170) {
                if (mRGCUSCurrentLevel == 170) {
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(20000, 30000) + 300000;
                } else {
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(20000, 30000);
                }
            } else if (mRGCUSCurrentLevel >= 171 && mRGCUSCurrentLevel <= 180) {
                if (mRGCUSCurrentLevel == 180) {
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(20000, 30000) + 300000;
                } else {
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(20000, 30000);
                }
            } else if (mRGCUSCurrentLevel >= 181 && mRGCUSCurrentLevel <= 190) {
                if (mRGCUSCurrentLevel == 190) {
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(20000, 30000) + 300000;
                } else {
                    GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(20000, 30000);
                }
            } else if (mRGCUSCurrentLevel % 10 == 0) {
                // Past level 190, every multiple of ten adds 400000 on top of the step. A level
                // below 1 with a nonzero price also reaches this test, and level 0 passes it.
                GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(20000, 30000) + 400000;
            } else {
                // Every other level from 191 up, and levels 141 to 149, add 20000..29999.
                GamePref.sInstance.mObstacleNeedCoin = mRGCUSCurrentCoin + Random.Range(20000, 30000);
            }
        }
    }

    /// <summary>
    /// 獲取RGCUS的所需硬幣規則
    /// Get needed coin rule for RGCUS 
    /// </summary>
    public static string GetRGCUSNeedCoinValue() {
        // Formats mObstacleNeedCoin; because band-end bonuses are large, the text can jump from,
        // for example, 90K to 290K across a single level.
        string mResultString = string.Empty;
        mResultString = BigValueShowRule(GamePref.sInstance.mObstacleNeedCoin);
        return mResultString;
    }

    /// <summary>
    /// RGCUS最大等級
    /// Max level for RGCUS
    /// </summary>
    public static int GetRGCUSMaxLevel() {
        // Returns 999. Both the reward rule and the price rule of this track stop changing values
        // above it.
        return mRGCUSMaxLevel;
    }
    #endregion

    #region GCUSSettingArea
    /// <summary>
    /// 設置GCUS的蛇身金幣值
    /// Setting snake coin value rule for GCUS
    /// </summary>
    public static void SetGCUSSnakeCoinValue() {
        // Overwrites mSnakeBodyCoinValue with mGCUSMinSnakeCoin (7) times the level, so level 1
        // gives 7 and level 20 gives 140. The rule is not cumulative, so a second call at the same
        // level changes nothing. Levels above 999 keep the last value.
        int mGCUSCurrentLevel = GamePref.sInstance.mGCUSLevel;
        if (mGCUSCurrentLevel <= mGCUSMaxLevel) {
            GamePref.sInstance.mSnakeBodyCoinValue = mGCUSMinSnakeCoin * mGCUSCurrentLevel;
        }
    }

    /// <summary>
    ///  獲取GCUS的蛇身金幣值
    ///  Get snake coin value for GCUS
    /// </summary>
    public static string GetGCUSSnakeCoinValue() {
        // Formats mSnakeBodyCoinValue, which tracks only the level at the last
        // SetGCUSSnakeCoinValue call.
        string mResultString = string.Empty;
        mResultString = BigValueShowRule(GamePref.sInstance.mSnakeBodyCoinValue);
        return mResultString;
    }

    /// <summary>
    /// Setting needed coin rule for GCUS
    /// 設置GCUS的所需硬幣規則
    /// </summary>
    public static void SetGCUSNeedCoin() {
        // Uses the same bands and band-end bonuses as SetRGCUSNeedCoin, but doubles the sum of the
        // stored price, the step and any bonus on every call. Starting from 235, a call at level 1
        // rolling 250 gives (235 + 250) × 2 = 970. A call at level 2 rolling 200 then gives (970 +
        // 200) × 2 = 2340.
        int mGCUSCurrentLevel = GamePref.sInstance.mGCUSLevel;
        float mGCUSCurrentCoin = GamePref.sInstance.mSnakeBodyNeedCoin;
        if (mGCUSCurrentLevel <= mGCUSMaxLevel) {
            if (mGCUSCurrentCoin == 0) {
                // A price of 0 resets to mGCUSMinNeedCoin (235) without doubling.
                GamePref.sInstance.mSnakeBodyNeedCoin = mGCUSMinNeedCoin;
            } else if (mGCUSCurrentLevel >= 1 && mGCUSCurrentLevel <= 10) {
                if (mGCUSCurrentLevel == 10) {
                    // Because every call doubles the running total, the price grows roughly as 235
                    // × 2^n after n priced upgrades. Float tops out near 3.4e38, and that product
                    // passes it after about 120 doublings; float arithmetic then yields positive
                    // infinity rather than throwing.
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(200, 300) + 3000) * 2;
                } else {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(200, 300)) * 2;
                }
            } else if (mGCUSCurrentLevel >= 11 && mGCUSCurrentLevel <= 30) {
                if (mGCUSCurrentLevel == 30) {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(300, 1000) + 10000) * 2;
                } else {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(300, 1000)) * 2;
                }
            } else if (mGCUSCurrentLevel >= 31 && mGCUSCurrentLevel <= 40) {
                if (mGCUSCurrentLevel == 40) {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(1000, 2000) + 15000) * 2;
                } else {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(1000, 2000)) * 2;
                }
            } else if (mGCUSCurrentLevel >= 41 && mGCUSCurrentLevel <= 50) {
                if (mGCUSCurrentLevel == 50) {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(2000, 5000) + 25000) * 2;
                } else {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(2000, 5000)) * 2;
                }
            } else if (mGCUSCurrentLevel >= 51 && mGCUSCurrentLevel <= 60) {
                if (mGCUSCurrentLevel == 60) {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(5000, 10000) + 40000) * 2;
                } else {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(5000, 10000)) * 2;
                }
            } else if (mGCUSCurrentLevel >= 61 && mGCUSCurrentLevel <= 70) {
                if (mGCUSCurrentLevel == 70) {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(10000, 12000) + 100000) * 2;
                } else {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(10000, 12000)) * 2;
                }
            } else if (mGCUSCurrentLevel >= 71 && mGCUSCurrentLevel <= 80) {
                if (mGCUSCurrentLevel == 80) {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(12000, 15000) + 100000) * 2;
                } else {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(12000, 15000)) * 2;
                }
            } else if (mGCUSCurrentLevel >= 81 && mGCUSCurrentLevel <= 90) {
                if (mGCUSCurrentLevel == 90) {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(15000, 20000) + 100000) * 2;
                } else {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(15000, 20000)) * 2;
                }
            } else if (mGCUSCurrentLevel >= 91 && mGCUSCurrentLevel <= 100) {
                if (mGCUSCurrentLevel == 100) {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(20000, 30000) + 200000) * 2;
                } else {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(20000, 30000)) * 2;
                }
            } else if (mGCUSCurrentLevel >= 101 && mGCUSCurrentLevel <= 110) {
                if (mGCUSCurrentLevel == 110) {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(20000, 30000) + 200000) * 2;
                } else {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(20000, 30000)) * 2;
                }
            } else if (mGCUSCurrentLevel >= 111 && mGCUSCurrentLevel <= 120) {
                if (mGCUSCurrentLevel == 120) {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(20000, 30000) + 200000) * 2;
                } else {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(20000, 30000)) * 2;
                }
            } else if (mGCUSCurrentLevel >= 121 && mGCUSCurrentLevel <= 130) {
                if (mGCUSCurrentLevel == 130) {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(20000, 30000) + 200000) * 2;
                } else {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(20000, 30000)) * 2;
                }
            } else if (mGCUSCurrentLevel >= 131 && mGCUSCurrentLevel <= 140) {
                if (mGCUSCurrentLevel == 140) {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(20000, 30000) + 200000) * 2;
                } else {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(20000, 30000)) * 2;
                }
            } else if (mGCUSCurrentLevel >= 151 && mGCUSCurrentLevel <= 160) {
                if (mGCUSCurrentLevel == 160) {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(20000, 30000) + 300000) * 2;
                } else {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(20000, 30000)) * 2;
                }
            } else if (mGCUSCurrentLevel >= 161 && mGCUSCurrentLevel <= 170) {
                if (mGCUSCurrentLevel == 170) {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(20000, 30000) + 300000) * 2;
                } else {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(20000, 30000)) * 2;
                }
            } else if (mGCUSCurrentLevel >= 171 && mGCUSCurrentLevel <= 180) {
                if (mGCUSCurrentLevel == 180) {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(20000, 30000) + 300000) * 2;
                } else {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(20000, 30000)) * 2;
                }
            } else if (mGCUSCurrentLevel >= 181 && mGCUSCurrentLevel <= 190) {
                if (mGCUSCurrentLevel == 190) {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(20000, 30000) + 300000) * 2;
                } else {
                    GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(20000, 30000)) * 2;
                }
            } else if (mGCUSCurrentLevel % 10 == 0) {
                // As in SetRGCUSNeedCoin, levels 141 to 150 and levels past 190 end up in these
                // last two branches. Multiples of ten add 400000 before the doubling, and other
                // levels add only the step before it.
                GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(20000, 30000) + 400000) * 2;
            } else {
                GamePref.sInstance.mSnakeBodyNeedCoin = (mGCUSCurrentCoin + Random.Range(20000, 30000)) * 2;
            }
        }
    }

    /// <summary>
    /// Get needed coin for GCUS
    /// 獲得GCUS所需要的硬幣
    /// </summary>
    public static string GetGCUSNeedCoinValue() {
        // Formats mSnakeBodyNeedCoin; after 20 priced upgrades the doubling alone puts it well
        // into the M range.
        string mResultString = string.Empty;
        mResultString = BigValueShowRule(GamePref.sInstance.mSnakeBodyNeedCoin);
        return mResultString;
    }

    /// <summary>
    /// Get max level for GCUS
    /// 獲得GCUS的最大值
    /// </summary>
    public static int GetGCUSMaxLevel() {
        // Returns 999. Both snake-coin rules compare the stored level against this cap.
        return mGCUSMaxLevel;
    }
    #endregion

    #region ETGCUSSettingArea
    /// <summary>
    /// 獲取eatcoin光環功能的吃金幣值
    /// Get eat coin value for EatCoin Aura Function
    /// </summary>
    public static float GetETGCUSEatCoin(int mLevel) {
        // Linear and stateless: 1 + level × 0.1. Level 10 gives about 2, and level 990 gives about
        // 100, the value GetETGCUSMaxEatCoin reports. No cap is applied here.
        return mETGCUSMinEatCoin + (mLevel * mETGCUSEatCoinCoefficient);
    }

    /// <summary>
    /// 獲取eatcoin光環功能的所需硬幣規則
    /// Get needed coin rule for EatCoin Aura Function
    /// </summary>
    public static float GetETGCUSNeedCoin(int mLevel) {
        // The price follows the same shape: 10 + level × 0.1, so level 100 costs about 20.
        return mETGCUSMinNeedCoin + (mLevel * mETGCUSNeedCoinCoefficient);
    }

    /// <summary>
    /// 獲取EatCoin光環功能的最大價值
    /// Get max value for EatCoin Aura Function
    /// </summary>
    public static float GetETGCUSMaxEatCoin() {
        // Returns the constant 100; like the energy-time limit, it is reported, not enforced, by
        // this class.
        return mETGCUSMaxEatCoin;
    }
    #endregion

    #region GCDIUSSettingArea
    /// <summary>
    /// Setting coin rule for GCDIUS 
    /// 為GCDIUS提供的硬幣規則
    /// </summary>
    public static void SetDailyIncomeCoinValue() {
        // Overwrites mDailyIncomeCoinValue with mGCDIUSMinCoinValue (12) times the level, so level
        // 5 gives 60. Above level 999 the last value stays.
        int mGCDIUSCurrentLevel = GamePref.sInstance.mGCDIUSLevel;
        if (mGCDIUSCurrentLevel <= mGCDIUSMaxLevel) {
            GamePref.sInstance.mDailyIncomeCoinValue = mGCDIUSMinCoinValue * mGCDIUSCurrentLevel;
        }
    }

    /// <summary>
    /// 從 GCDIUS 獲取值
    /// Get value from GCDIUS 
    /// </summary>
    public static string GetDailyIncomeCoinValue() {
        // Formats the daily income value; level 100 would show 1200 as 1.2K.
        string mResultString = string.Empty;
        mResultString = BigValueShowRule(GamePref.sInstance.mDailyIncomeCoinValue);
        return mResultString;
    }

    /// <summary>
    /// Setting needed coin rule for GCDIUS 
    /// 為GCDIUS提供的所需硬幣規則
    /// </summary>
    public static void SetGCDIUSNeedCoin() {
        // Uses the same bands, bonuses and step sizes as SetRGCUSNeedCoin, applied to
        // mDailyIncomeNeedCoin with no doubling. A price of 0 resets to mGCDIUSMinNeedCoin (235).
        int mGCDIUSCurrentLevel = GamePref.sInstance.mGCDIUSLevel;
        float mGCDIUSCurrentCoin = GamePref.sInstance.mDailyIncomeNeedCoin;
        if (mGCDIUSCurrentLevel <= mGCDIUSMaxLevel) {
            if (mGCDIUSCurrentCoin == 0) {
                GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSMinNeedCoin;
            } else if (mGCDIUSCurrentLevel >= 1 && mGCDIUSCurrentLevel <= 10) {
                if (mGCDIUSCurrentLevel == 10) {
                    // At level 10 a stored 2000 with a roll of 299 becomes 2000 + 299 + 3000 =
                    // 5299. Levels 1 to 9 add just the step.
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(200, 300) + 3000;
                } else {
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(200, 300);
                }
            } else if (mGCDIUSCurrentLevel >= 11 && mGCDIUSCurrentLevel <= 30) {
                if (mGCDIUSCurrentLevel == 30) {
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(300, 1000) + 10000;
                } else {
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(300, 1000);
                }
            } else if (mGCDIUSCurrentLevel >= 31 && mGCDIUSCurrentLevel <= 40) {
                if (mGCDIUSCurrentLevel == 40) {
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(1000, 2000) + 15000;
                } else {
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(1000, 2000);
                }
            } else if (mGCDIUSCurrentLevel >= 41 && mGCDIUSCurrentLevel <= 50) {
                if (mGCDIUSCurrentLevel == 50) {
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(2000, 5000) + 25000;
                } else {
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(2000, 5000);
                }
            } else if (mGCDIUSCurrentLevel >= 51 && mGCDIUSCurrentLevel <= 60) {
                if (mGCDIUSCurrentLevel == 60) {
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(5000, 10000) + 40000;
                } else {
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(5000, 10000);
                }
            } else if (mGCDIUSCurrentLevel >= 61 && mGCDIUSCurrentLevel <= 70) {
                if (mGCDIUSCurrentLevel == 70) {
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(10000, 12000) + 100000;
                } else {
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(10000, 12000);
                }
            } else if (mGCDIUSCurrentLevel >= 71 && mGCDIUSCurrentLevel <= 80) {
                if (mGCDIUSCurrentLevel == 80) {
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(12000, 15000) + 100000;
                } else {
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(12000, 15000);
                }
            } else if (mGCDIUSCurrentLevel >= 81 && mGCDIUSCurrentLevel <= 90) {
                if (mGCDIUSCurrentLevel == 90) {
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(15000, 20000) + 100000;
                } else {
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(15000, 20000);
                }
            } else if (mGCDIUSCurrentLevel >= 91 && mGCDIUSCurrentLevel <= 100) {
                if (mGCDIUSCurrentLevel == 100) {
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(20000, 30000) + 200000;
                } else {
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(20000, 30000);
                }
            } else if (mGCDIUSCurrentLevel >= 101 && mGCDIUSCurrentLevel <= 110) {
                if (mGCDIUSCurrentLevel == 110) {
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(20000, 30000) + 200000;
                } else {
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(20000, 30000);
                }
            } else if (mGCDIUSCurrentLevel >= 111 && mGCDIUSCurrentLevel <= 120) {
                if (mGCDIUSCurrentLevel == 120) {
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(20000, 30000) + 200000;
                } else {
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(20000, 30000);
                }
            } else if (mGCDIUSCurrentLevel >= 121 && mGCDIUSCurrentLevel <= 130) {
                if (mGCDIUSCurrentLevel == 130) {
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(20000, 30000) + 200000;
                } else {
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(20000, 30000);
                }
            } else if (mGCDIUSCurrentLevel >= 131 && mGCDIUSCurrentLevel <= 140) {
                if (mGCDIUSCurrentLevel == 140) {
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(20000, 30000) + 200000;
                } else {
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(20000, 30000);
                }
            } else if (mGCDIUSCurrentLevel >= 151 && mGCDIUSCurrentLevel <= 160) {
                if (mGCDIUSCurrentLevel == 160) {
                    // Levels 141 to 150 are not listed here either. They fall to the trailing % 10
                    // test, exactly as in the reward-coin price rule.
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(20000, 30000) + 300000;
                } else {
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(20000, 30000);
                }
            } else if (mGCDIUSCurrentLevel >= 161 && mGCDIUSCurrentLevel <= 170) {
                if (mGCDIUSCurrentLevel == 170) {
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(20000, 30000) + 300000;
                } else {
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(20000, 30000);
                }
            } else if (mGCDIUSCurrentLevel >= 171 && mGCDIUSCurrentLevel <= 180) {
                if (mGCDIUSCurrentLevel == 180) {
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(20000, 30000) + 300000;
                } else {
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(20000, 30000);
                }
            } else if (mGCDIUSCurrentLevel >= 181 && mGCDIUSCurrentLevel <= 190) {
                if (mGCDIUSCurrentLevel == 190) {
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(20000, 30000) + 300000;
                } else {
                    GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(20000, 30000);
                }
            } else if (mGCDIUSCurrentLevel % 10 == 0) {
                // From level 191, multiples of ten add 400000, and so do levels 150 and 0, which
                // also reach this test.
                GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(20000, 30000) + 400000;
            } else {
                GamePref.sInstance.mDailyIncomeNeedCoin = mGCDIUSCurrentCoin + Random.Range(20000, 30000);
            }
        }
    }

    /// <summary>
    /// Get needed coin rule for GCDIUS 
    /// 獲取GCDIUS的硬幣需求規則
    /// </summary>
    public static string GetGCDIUSNeedCoinValue() {
        // Formats mDailyIncomeNeedCoin as left by the last SetGCDIUSNeedCoin call.
        string mResultString = string.Empty;
        mResultString = BigValueShowRule(GamePref.sInstance.mDailyIncomeNeedCoin);
        return mResultString;
    }

    /// <summary>
    /// Get max level for GCDIUS
    /// 獲取GCDIUS的最大等級
    /// </summary>
    public static int GetGCDIUSMaxLevel() {
        // Returns 999, the cap shared by the daily income value and its price.
        return mGCDIUSMaxLevel;
    }
    #endregion

    #region SBDUSSettingArea
    /// <summary>
    /// Setting damage for sub weapon damage upgrade function
    /// 設置子武器傷害升級功能的傷害值
    /// </summary>
    /// <param name="mSubWeaponType">Sub weapon type</param>
    public static void SetSBDUSDamageValue(int mSubWeaponType) {
        // The locals start at 0. A type outside 1 to 8 therefore runs the rule with level 0 and
        // damage 0 and computes a start value. The second switch then has no matching case, so
        // nothing is written.
        int mSBDUSCurrentLevel = 0;
        float mSBDUSCurrentValue = 0;
        float mSBDUSMinValue = 0;
        float mSBDUSReuslt = 0;

        // Get basic value
        // 獲取基本值
        switch (mSubWeaponType) {
            // Each sub-weapon type has its own level, damage and starting value. The level fields
            // are numbered one lower than the type: type 1 reads mSBDUSLevel0, and type 8 reads
            // mSBDUSLevel7.
            case 1: {
                    mSBDUSCurrentLevel = GamePref.sInstance.mSBDUSLevel0;
                    mSBDUSCurrentValue = GamePref.sInstance.mSubWeaponDamageValue1;
                    mSBDUSMinValue = mSBDUSMinDamageValue1;
                    break;
                }

            case 2: {
                    mSBDUSCurrentLevel = GamePref.sInstance.mSBDUSLevel1;
                    mSBDUSCurrentValue = GamePref.sInstance.mSubWeaponDamageValue2;
                    mSBDUSMinValue = mSBDUSMinDamageValue2;
                    break;
                }

            case 3: {
                    mSBDUSCurrentLevel = GamePref.sInstance.mSBDUSLevel2;
                    mSBDUSCurrentValue = GamePref.sInstance.mSubWeaponDamageValue3;
                    mSBDUSMinValue = mSBDUSMinDamageValue3;
                    break;
                }

            case 4: {
                    mSBDUSCurrentLevel = GamePref.sInstance.mSBDUSLevel3;
                    mSBDUSCurrentValue = GamePref.sInstance.mSubWeaponDamageValue4;
                    mSBDUSMinValue = mSBDUSMinDamageValue4;
                    break;
                }

            case 5: {
                    mSBDUSCurrentLevel = GamePref.sInstance.mSBDUSLevel4;
                    mSBDUSCurrentValue = GamePref.sInstance.mSubWeaponDamageValue5;
                    mSBDUSMinValue = mSBDUSMinDamageValue5;
                    break;
                }

            case 6: {
                    mSBDUSCurrentLevel = GamePref.sInstance.mSBDUSLevel5;
                    mSBDUSCurrentValue = GamePref.sInstance.mSubWeaponDamageValue6;
                    mSBDUSMinValue = mSBDUSMinDamageValue6;
                    break;
                }

            case 7: {
                    mSBDUSCurrentLevel = GamePref.sInstance.mSBDUSLevel6;
                    mSBDUSCurrentValue = GamePref.sInstance.mSubWeaponDamageValue7;
                    mSBDUSMinValue = mSBDUSMinDamageValue7;
                    break;
                }

            case 8: {
                    mSBDUSCurrentLevel = GamePref.sInstance.mSBDUSLevel7;
                    mSBDUSCurrentValue = GamePref.sInstance.mSubWeaponDamageValue8;
                    mSBDUSMinValue = mSBDUSMinDamageValue8;
                    break;
                }
        }

        // Setting Value --> check condition 
        // 設置值 - >檢查條件
        if (mSBDUSCurrentLevel <= mSBDUSMaxLevel) {
            // Setting value rule
            // 設置值規則
            if (mSBDUSCurrentValue == 0) {
                // A stored damage of 0 starts the sub-weapon at its base value (17 for every type)
                // plus 1..10, giving 18 to 27.
                mSBDUSReuslt = mSBDUSMinValue + Random.Range(1, 11);
            } else if (mSBDUSCurrentLevel >= 1 && mSBDUSCurrentLevel <= 10) {
                // Levels 1 to 10 then add 1..10 per call. Later ten-level bands widen the step: 11
                // to 20 add 11..29, 21 to 30 add 30..59, and 31 to 40 add 60..99.
                mSBDUSReuslt = mSBDUSCurrentValue + Random.Range(1, 11);
            } else if (mSBDUSCurrentLevel >= 11 && mSBDUSCurrentLevel <= 20) {
                mSBDUSReuslt = mSBDUSCurrentValue + Random.Range(11, 30);
            } else if (mSBDUSCurrentLevel >= 21 && mSBDUSCurrentLevel <= 30) {
                mSBDUSReuslt = mSBDUSCurrentValue + Random.Range(30, 60);
            } else if (mSBDUSCurrentLevel >= 31 && mSBDUSCurrentLevel <= 40) {
                mSBDUSReuslt = mSBDUSCurrentValue + Random.Range(60, 100);
            } else if (mSBDUSCurrentLevel >= 41 && mSBDUSCurrentLevel <= 50) {
                // Bands keep growing ten levels at a time. Levels 41 to 50 add 100..299, 51 to 60
                // add 300..499, 61 to 70 add 500..899, 71 to 80 add 900..1599, and 81 to 90 add
                // 1600..2499.
                mSBDUSReuslt = mSBDUSCurrentValue + Random.Range(100, 300);
            } else if (mSBDUSCurrentLevel >= 51 && mSBDUSCurrentLevel <= 60) {
                mSBDUSReuslt = mSBDUSCurrentValue + Random.Range(300, 500);
            } else if (mSBDUSCurrentLevel >= 61 && mSBDUSCurrentLevel <= 70) {
                mSBDUSReuslt = mSBDUSCurrentValue + Random.Range(500, 900);
            } else if (mSBDUSCurrentLevel >= 71 && mSBDUSCurrentLevel <= 80) {
                mSBDUSReuslt = mSBDUSCurrentValue + Random.Range(900, 1600);
            } else if (mSBDUSCurrentLevel >= 81 && mSBDUSCurrentLevel <= 90) {
                mSBDUSReuslt = mSBDUSCurrentValue + Random.Range(1600, 2500);
            } else if (mSBDUSCurrentLevel >= 91 && mSBDUSCurrentLevel <= 100) {
                mSBDUSReuslt = mSBDUSCurrentValue + Random.Range(2600, 4600);
            } else if (mSBDUSCurrentLevel >= 101 && mSBDUSCurrentLevel <= 110) {
                // Levels 101 to 110 add 4600..7999, and 111 to 120 add 8000..13999. Then 121 to
                // 130 add 14000..23999, 131 to 140 add 24000..39999, and 141 to 150 add
                // 40000..99999.
                mSBDUSReuslt = mSBDUSCurrentValue + Random.Range(4600, 8000);
            } else if (mSBDUSCurrentLevel >= 111 && mSBDUSCurrentLevel <= 120) {
                mSBDUSReuslt = mSBDUSCurrentValue + Random.Range(8000, 14000);
            } else if (mSBDUSCurrentLevel >= 121 && mSBDUSCurrentLevel <= 130) {
                mSBDUSReuslt = mSBDUSCurrentValue + Random.Range(14000, 24000);
            } else if (mSBDUSCurrentLevel >= 131 && mSBDUSCurrentLevel <= 140) {
                mSBDUSReuslt = mSBDUSCurrentValue + Random.Range(24000, 40000);
            } else if (mSBDUSCurrentLevel >= 141 && mSBDUSCurrentLevel <= 150) {
                mSBDUSReuslt = mSBDUSCurrentValue + Random.Range(40000, 100000);
            } else if (mSBDUSCurrentLevel >= 151 && mSBDUSCurrentLevel <= 160) {
                // Levels 151 to 190 move in steps of 100000 or more. The ranges are
                // 100000..199999, 200000..299999 and 300000..399999, then 400000..599999 for
                // levels 181 to 190.
                mSBDUSReuslt = mSBDUSCurrentValue + Random.Range(100000, 200000);
            } else if (mSBDUSCurrentLevel >= 161 && mSBDUSCurrentLevel <= 170) {
                mSBDUSReuslt = mSBDUSCurrentValue + Random.Range(200000, 300000);
            } else if (mSBDUSCurrentLevel >= 171 && mSBDUSCurrentLevel <= 180) {
                mSBDUSReuslt = mSBDUSCurrentValue + Random.Range(300000, 400000);
            } else if (mSBDUSCurrentLevel >= 181 && mSBDUSCurrentLevel <= 190) {
                mSBDUSReuslt = mSBDUSCurrentValue + Random.Range(400000, 600000);
            } else if (mSBDUSCurrentLevel >= 191 && mSBDUSCurrentLevel <= 200) {
                // Levels 191 to 200 add 700000..999999 per call.
                mSBDUSReuslt = mSBDUSCurrentValue + Random.Range(700000, 1000000);
            } else {
                // Levels 201 to 999 add 1,000,000 to 1,999,999 per call. Nonzero damage at a level
                // below 1 also lands here.
                mSBDUSReuslt = mSBDUSCurrentValue + Random.Range(1000000, 2000000);
            }

            // Set value in GamerPref
            // 在GamerPref中設置值
            switch (mSubWeaponType) {
                // The result goes back to the field of the same type. This switch mirrors the
                // first one, so a new type has to be added to both for its value to be read and
                // stored.
                case 1: {
                        GamePref.sInstance.mSubWeaponDamageValue1 = mSBDUSReuslt;
                        break;
                    }

                case 2: {
                        GamePref.sInstance.mSubWeaponDamageValue2 = mSBDUSReuslt;
                        break;
                    }

                case 3: {
                        GamePref.sInstance.mSubWeaponDamageValue3 = mSBDUSReuslt;
                        break;
                    }

                case 4: {
                        GamePref.sInstance.mSubWeaponDamageValue4 = mSBDUSReuslt;
                        break;
                    }

                case 5: {
                        GamePref.sInstance.mSubWeaponDamageValue5 = mSBDUSReuslt;
                        break;
                    }

                case 6: {
                        GamePref.sInstance.mSubWeaponDamageValue6 = mSBDUSReuslt;
                        break;
                    }

                case 7: {
                        GamePref.sInstance.mSubWeaponDamageValue7 = mSBDUSReuslt;
                        break;
                    }

                case 8: {
                        GamePref.sInstance.mSubWeaponDamageValue8 = mSBDUSReuslt;
                        break;
                    }
            }
        }
    }

    /// <summary>
    /// Get damage for sub weapon damage upgrade function
    /// 獲得子武器傷害升級功能的傷害值
    /// </summary>
    /// <param name="mSubWeaponType">Sub weapon type</param>
    public static string GetSBDUSDamageValue(int mSubWeaponType) {
        // Each type formats its own stored damage. A type outside 1 to 8 leaves the result as
        // string.Empty.
        string mResultString = string.Empty;

        switch (mSubWeaponType) {
            case 1: {
                    mResultString = BigValueShowRule(GamePref.sInstance.mSubWeaponDamageValue1);
                    break;
                }

            case 2: {
                    mResultString = BigValueShowRule(GamePref.sInstance.mSubWeaponDamageValue2);
                    break;
                }

            case 3: {
                    mResultString = BigValueShowRule(GamePref.sInstance.mSubWeaponDamageValue3);
                    break;
                }

            case 4: {
                    mResultString = BigValueShowRule(GamePref.sInstance.mSubWeaponDamageValue4);
                    break;
                }

            case 5: {
                    mResultString = BigValueShowRule(GamePref.sInstance.mSubWeaponDamageValue5);
                    break;
                }

            case 6: {
                    mResultString = BigValueShowRule(GamePref.sInstance.mSubWeaponDamageValue6);
                    break;
                }

            case 7: {
                    mResultString = BigValueShowRule(GamePref.sInstance.mSubWeaponDamageValue7);
                    break;
                }

            case 8: {
                    mResultString = BigValueShowRule(GamePref.sInstance.mSubWeaponDamageValue8);
                    break;
                }
        }

        return mResultString;
    }

    /// <summary>
    /// Setting needed coin rule for sub weapon damage upgrade function
    /// 設置子武器傷害升級功能的所需硬幣規則
    /// </summary>
    /// <param name="mSubWeaponType">Sub weapon type</param>
    public static void SetSBDUSNeededCoin(int mSubWeaponType) {
        // Follows SetSBDUSDamageValue. The first switch loads the level, the stored price and the
        // starting price (47 for every type). The band chain computes the new price, and the
        // second switch stores it for the same type. An unknown type computes from zeros and
        // writes nothing.
        int mSBDUSCurrentLevel = 0;
        float mSBDUSCurrentCoin = 0;
        float mSBDUSMinCoin = 0;
        float mSBDUSResult = 0;

        // Get basic value
        // 獲取基本值
        switch (mSubWeaponType) {
            case 1: {
                    mSBDUSCurrentLevel = GamePref.sInstance.mSBDUSLevel0;
                    mSBDUSCurrentCoin = GamePref.sInstance.mSubWeaponDamageNeedCoin1;
                    mSBDUSMinCoin = mSBDUSMinCoin1;
                    break;
                }

            case 2: {
                    mSBDUSCurrentLevel = GamePref.sInstance.mSBDUSLevel1;
                    mSBDUSCurrentCoin = GamePref.sInstance.mSubWeaponDamageNeedCoin2;
                    mSBDUSMinCoin = mSBDUSMinCoin2;
                    break;
                }

            case 3: {
                    mSBDUSCurrentLevel = GamePref.sInstance.mSBDUSLevel2;
                    mSBDUSCurrentCoin = GamePref.sInstance.mSubWeaponDamageNeedCoin3;
                    mSBDUSMinCoin = mSBDUSMinCoin3;
                    break;
                }

            case 4: {
                    mSBDUSCurrentLevel = GamePref.sInstance.mSBDUSLevel3;
                    mSBDUSCurrentCoin = GamePref.sInstance.mSubWeaponDamageNeedCoin4;
                    mSBDUSMinCoin = mSBDUSMinCoin4;
                    break;
                }

            case 5: {
                    mSBDUSCurrentLevel = GamePref.sInstance.mSBDUSLevel4;
                    mSBDUSCurrentCoin = GamePref.sInstance.mSubWeaponDamageNeedCoin5;
                    mSBDUSMinCoin = mSBDUSMinCoin5;
                    break;
                }

            case 6: {
                    mSBDUSCurrentLevel = GamePref.sInstance.mSBDUSLevel5;
                    mSBDUSCurrentCoin = GamePref.sInstance.mSubWeaponDamageNeedCoin6;
                    mSBDUSMinCoin = mSBDUSMinCoin6;
                    break;
                }

            case 7: {
                    mSBDUSCurrentLevel = GamePref.sInstance.mSBDUSLevel6;
                    mSBDUSCurrentCoin = GamePref.sInstance.mSubWeaponDamageNeedCoin7;
                    mSBDUSMinCoin = mSBDUSMinCoin7;
                    break;
                }

            case 8: {
                    mSBDUSCurrentLevel = GamePref.sInstance.mSBDUSLevel7;
                    mSBDUSCurrentCoin = GamePref.sInstance.mSubWeaponDamageNeedCoin8;
                    mSBDUSMinCoin = mSBDUSMinCoin8;
                    break;
                }
        }

        // Setting Value --> check condition 
        // 設置值 - >檢查條件
        if (mSBDUSCurrentLevel <= mSBDUSMaxLevel) {
            // Setting value rule
            // 設置值規則
            if (mSBDUSCurrentCoin == 0) {
                // A price of 0 resets to the starting price, 47, with no random part.
                mSBDUSResult = mSBDUSMinCoin;
            } else if (mSBDUSCurrentLevel >= 1 && mSBDUSCurrentLevel <= 16) {
                if (mSBDUSCurrentLevel == 16) {
                    // Bands end on the level that gets a bonus. Levels 1 to 15 add 50..99, and
                    // level 16 adds 1000 more. Later bonuses are 2000 at level 30, 3000 at 40,
                    // 6000 at 50 and 9000 at 60.
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(50, 100) + 1000;
                } else {
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(50, 100);
                }
            } else if (mSBDUSCurrentLevel >= 17 && mSBDUSCurrentLevel <= 30) {
                if (mSBDUSCurrentLevel == 30) {
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(100, 200) + 2000;
                } else {
                    // Levels 17 to 29 add 100..199, levels 31 to 39 add 300..499, levels 41 to 49
                    // add 500..999, and levels 51 to 59 add 1000..1499.
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(100, 200);
                }
            } else if (mSBDUSCurrentLevel >= 31 && mSBDUSCurrentLevel <= 40) {
                if (mSBDUSCurrentLevel == 40) {
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(300, 500) + 3000;
                } else {
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(300, 500);
                }
            } else if (mSBDUSCurrentLevel >= 41 && mSBDUSCurrentLevel <= 50) {
                if (mSBDUSCurrentLevel == 50) {
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(500, 1000) + 6000;
                } else {
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(500, 1000);
                }
            } else if (mSBDUSCurrentLevel >= 51 && mSBDUSCurrentLevel <= 60) {
                if (mSBDUSCurrentLevel == 60) {
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(1000, 1500) + 9000;
                } else {
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(1000, 1500);
                }
            } else if (mSBDUSCurrentLevel >= 61 && mSBDUSCurrentLevel <= 70) {
                if (mSBDUSCurrentLevel == 70) {
                    // Level 70 adds a 35000 bonus and level 80 adds 15000. From level 90 the bonus
                    // rises by 5000 each band: 20000 at 90, 25000 at 100, and so on up to 65000 at
                    // 180.
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(2000, 2500) + 35000;
                } else {
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(2000, 2500);
                }
            } else if (mSBDUSCurrentLevel >= 71 && mSBDUSCurrentLevel <= 80) {
                if (mSBDUSCurrentLevel == 80) {
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(2500, 3000) + 15000;
                } else {
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(2500, 3000);
                }
            } else if (mSBDUSCurrentLevel >= 81 && mSBDUSCurrentLevel <= 90) {
                if (mSBDUSCurrentLevel == 90) {
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(3000, 3500) + 20000;
                } else {
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(3000, 3500);
                }
            } else if (mSBDUSCurrentLevel >= 91 && mSBDUSCurrentLevel <= 100) {
                if (mSBDUSCurrentLevel == 100) {
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(3500, 4500) + 25000;
                } else {
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(3500, 4500);
                }
            } else if (mSBDUSCurrentLevel >= 101 && mSBDUSCurrentLevel <= 110) {
                if (mSBDUSCurrentLevel == 110) {
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(4500, 5500) + 30000;
                } else {
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(4500, 5500);
                }
            } else if (mSBDUSCurrentLevel >= 111 && mSBDUSCurrentLevel <= 120) {
                if (mSBDUSCurrentLevel == 120) {
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(4500, 6500) + 35000;
                } else {
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(4500, 6500);
                }
            } else if (mSBDUSCurrentLevel >= 121 && mSBDUSCurrentLevel <= 130) {
                if (mSBDUSCurrentLevel == 130) {
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(3000, 3500) + 40000;
                } else {
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(3000, 3500);
                }
            } else if (mSBDUSCurrentLevel >= 131 && mSBDUSCurrentLevel <= 140) {
                if (mSBDUSCurrentLevel == 140) {
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(3500, 4500) + 45000;
                } else {
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(3500, 4500);
                }
            } else if (mSBDUSCurrentLevel >= 141 && mSBDUSCurrentLevel <= 150) {
                if (mSBDUSCurrentLevel == 150) {
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(4000, 4500) + 50000;
                } else {
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(4000, 4500);
                }
            } else if (mSBDUSCurrentLevel >= 151 && mSBDUSCurrentLevel <= 160) {
                if (mSBDUSCurrentLevel == 160) {
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(4000, 4500) + 55000;
                } else {
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(4000, 4500);
                }
            } else if (mSBDUSCurrentLevel >= 161 && mSBDUSCurrentLevel <= 170) {
                if (mSBDUSCurrentLevel == 170) {
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(4500, 5500) + 60000;
                } else {
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(4500, 5500);
                }
            } else if (mSBDUSCurrentLevel >= 171 && mSBDUSCurrentLevel <= 180) {
                if (mSBDUSCurrentLevel == 180) {
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(4000, 4500) + 65000;
                } else {
                    mSBDUSResult = mSBDUSCurrentCoin + Random.Range(4000, 4500);
                }
            } else if (mSBDUSCurrentLevel % 10 == 0) {
                // Levels 181 to 999 share one rule. Multiples of ten add 65000, the same as level
                // 180, and every call adds 4000..4499.
                mSBDUSResult = mSBDUSCurrentCoin + Random.Range(4000, 4500) + 65000;
            } else {
                mSBDUSResult = mSBDUSCurrentCoin + Random.Range(4000, 4500);
            }

            // Set value in GamerPref
            // 在GamerPref中設置值
            switch (mSubWeaponType) {
                // Stores the result under the type that was read. An unmatched type has already
                // skipped the read, so its computed price is dropped here.
                case 1: {
                        GamePref.sInstance.mSubWeaponDamageNeedCoin1 = mSBDUSResult;
                        break;
                    }

                case 2: {
                        GamePref.sInstance.mSubWeaponDamageNeedCoin2 = mSBDUSResult;
                        break;
                    }

                case 3: {
                        GamePref.sInstance.mSubWeaponDamageNeedCoin3 = mSBDUSResult;
                        break;
                    }

                case 4: {
                        GamePref.sInstance.mSubWeaponDamageNeedCoin4 = mSBDUSResult;
                        break;
                    }

                case 5: {
                        GamePref.sInstance.mSubWeaponDamageNeedCoin5 = mSBDUSResult;
                        break;
                    }

                case 6: {
                        GamePref.sInstance.mSubWeaponDamageNeedCoin6 = mSBDUSResult;
                        break;
                    }

                case 7: {
                        GamePref.sInstance.mSubWeaponDamageNeedCoin7 = mSBDUSResult;
                        break;
                    }

                case 8: {
                        GamePref.sInstance.mSubWeaponDamageNeedCoin8 = mSBDUSResult;
                        break;
                    }
            }
        }
    }

    /// <summary>
    /// Get needed coin for sub weapon damage upgrade function
    /// 獲得子武器傷害升級功能所需的硬幣
    /// </summary>
    /// <param name="mSubWeaponType">Sub weapon type</param>
    public static string GetSBDUSNeededCoinValue(int mSubWeaponType) {
        // Formats one sub-weapon's damage price. A type outside 1 to 8 returns string.Empty.
        string mResultString = string.Empty;

        switch (mSubWeaponType) {
            case 1: {
                    mResultString = BigValueShowRule(GamePref.sInstance.mSubWeaponDamageNeedCoin1);
                    break;
                }

            case 2: {
                    mResultString = BigValueShowRule(GamePref.sInstance.mSubWeaponDamageNeedCoin2);
                    break;
                }

            case 3: {
                    mResultString = BigValueShowRule(GamePref.sInstance.mSubWeaponDamageNeedCoin3);
                    break;
                }

            case 4: {
                    mResultString = BigValueShowRule(GamePref.sInstance.mSubWeaponDamageNeedCoin4);
                    break;
                }

            case 5: {
                    mResultString = BigValueShowRule(GamePref.sInstance.mSubWeaponDamageNeedCoin5);
                    break;
                }

            case 6: {
                    mResultString = BigValueShowRule(GamePref.sInstance.mSubWeaponDamageNeedCoin6);
                    break;
                }

            case 7: {
                    mResultString = BigValueShowRule(GamePref.sInstance.mSubWeaponDamageNeedCoin7);
                    break;
                }

            case 8: {
                    mResultString = BigValueShowRule(GamePref.sInstance.mSubWeaponDamageNeedCoin8);
                    break;
                }
        }

        return mResultString;
    }

    /// <summary>
    /// Get max level for sub weapon damage increase level function
    /// 獲得子武器傷害升級功能的最大等級
    /// </summary>
    public static int GetSBDUSMaxLevel() {
        // Returns 999. Both sub-weapon damage rules stop changing values above this level.
        return mSBDUSMaxLevel;
    }
    #endregion

    #region SBSUSSettingArea
    /// <summary>
    /// Setting speed for sub weapon speed upgrade function
    /// 設置子武器速度升級功能的速度值
    /// </summary>
    /// <param name="mSubWeaponType">Sub weapon type</param>
    public static void SetSBSUSSpeedValue(int mSubWeaponType) {
        // Sets speed directly from the level rather than accumulating. With every mSBSUSMinSpeed
        // at 1, the speed equals the level: level 1 gives 1 and level 12 gives 12. No max-level
        // check is made in this method, and an unknown type changes nothing.
        switch (mSubWeaponType) {
            case 1: {
                    // Types map to level fields numbered one lower, as in the damage rules: type 1
                    // reads mSBSUSLevel0.
                    GamePref.sInstance.mSubWeaponSpeedValue1 = mSBSUSMinSpeed1 + (GamePref.sInstance.mSBSUSLevel0 - 1);
                    break;
                }

            case 2: {
                    GamePref.sInstance.mSubWeaponSpeedValue2 = mSBSUSMinSpeed2 + (GamePref.sInstance.mSBSUSLevel1 - 1);
                    break;
                }

            case 3: {
                    GamePref.sInstance.mSubWeaponSpeedValue3 = mSBSUSMinSpeed3 + (GamePref.sInstance.mSBSUSLevel2 - 1);
                    break;
                }

            case 4: {
                    GamePref.sInstance.mSubWeaponSpeedValue4 = mSBSUSMinSpeed4 + (GamePref.sInstance.mSBSUSLevel3 - 1);
                    break;
                }

            case 5: {
                    GamePref.sInstance.mSubWeaponSpeedValue5 = mSBSUSMinSpeed5 + (GamePref.sInstance.mSBSUSLevel4 - 1);
                    break;
                }

            case 6: {
                    GamePref.sInstance.mSubWeaponSpeedValue6 = mSBSUSMinSpeed6 + (GamePref.sInstance.mSBSUSLevel5 - 1);
                    break;
                }

            case 7: {
                    GamePref.sInstance.mSubWeaponSpeedValue7 = mSBSUSMinSpeed7 + (GamePref.sInstance.mSBSUSLevel6 - 1);
                    break;
                }

            case 8: {
                    GamePref.sInstance.mSubWeaponSpeedValue8 = mSBSUSMinSpeed8 + (GamePref.sInstance.mSBSUSLevel7 - 1);
                    break;
                }
        }
    }

    /// <summary>
    /// Get speed for sub weapon speed upgrade function
    /// 獲得子武器速度升級功能的速度值
    /// </summary>
    /// <param name="mSubWeaponType">Sub weapon type</param>
    public static string GetSBSUSSpeedValue(int mSubWeaponType) {
        // Formats the stored speed for one sub-weapon. Values stay below 1000 for levels under
        // 1000, so the plain ToString branch of BigValueShowRule is used. An unknown type gives
        // string.Empty.
        string mResultString = string.Empty;
        switch (mSubWeaponType) {
            case 1: {
                    mResultString = BigValueShowRule(GamePref.sInstance.mSubWeaponSpeedValue1);
                    break;
                }

            case 2: {
                    mResultString = BigValueShowRule(GamePref.sInstance.mSubWeaponSpeedValue2);
                    break;
                }

            case 3: {
                    mResultString = BigValueShowRule(GamePref.sInstance.mSubWeaponSpeedValue3);
                    break;
                }

            case 4: {
                    mResultString = BigValueShowRule(GamePref.sInstance.mSubWeaponSpeedValue4);
                    break;
                }

            case 5: {
                    mResultString = BigValueShowRule(GamePref.sInstance.mSubWeaponSpeedValue5);
                    break;
                }

            case 6: {
                    mResultString = BigValueShowRule(GamePref.sInstance.mSubWeaponSpeedValue6);
                    break;
                }

            case 7: {
                    mResultString = BigValueShowRule(GamePref.sInstance.mSubWeaponSpeedValue7);
                    break;
                }

            case 8: {
                    mResultString = BigValueShowRule(GamePref.sInstance.mSubWeaponSpeedValue8);
                    break;
                }
        }
        return mResultString;
    }

    /// <summary>
    /// Setting needed coin for sub weapon speed upgrade function
    /// 設置子武器速度升級功能所需的硬幣
    /// </summary>
    /// <param name="mSubWeaponType">Sub weapon type</param>
    public static void SetSBSUSNeededCoin(int mSubWeaponType) {
        // Price rule for sub-weapon speed, with three bands and a cap of mSBSUSMaxLevel (40). The
        // locals start at 0, so a type outside 1 to 8 computes from zeros and the final switch
        // writes nothing.
        int mSBSUSCurrentLevel = 0;
        float mSBSUSCurrentCoin = 0;
        float mSBSUSMinCoin = 0;
        float mSBSUSResult = 0;

        // Get basic value
        // 獲取基本值
        switch (mSubWeaponType) {
            case 1: {
                    mSBSUSCurrentLevel = GamePref.sInstance.mSBSUSLevel0;
                    mSBSUSCurrentCoin = GamePref.sInstance.mSubWeaponSpeedNeedCoin1;
                    mSBSUSMinCoin = mSBSUSMinCoin1;
                    break;
                }

            case 2: {
                    mSBSUSCurrentLevel = GamePref.sInstance.mSBSUSLevel1;
                    mSBSUSCurrentCoin = GamePref.sInstance.mSubWeaponSpeedNeedCoin2;
                    mSBSUSMinCoin = mSBSUSMinCoin2;
                    break;
                }

            case 3: {
                    mSBSUSCurrentLevel = GamePref.sInstance.mSBSUSLevel2;
                    mSBSUSCurrentCoin = GamePref.sInstance.mSubWeaponSpeedNeedCoin3;
                    mSBSUSMinCoin = mSBSUSMinCoin3;
                    break;
                }

            case 4: {
                    mSBSUSCurrentLevel = GamePref.sInstance.mSBSUSLevel3;
                    mSBSUSCurrentCoin = GamePref.sInstance.mSubWeaponSpeedNeedCoin4;
                    mSBSUSMinCoin = mSBSUSMinCoin4;
                    break;
                }

            case 5: {
                    mSBSUSCurrentLevel = GamePref.sInstance.mSBSUSLevel4;
                    mSBSUSCurrentCoin = GamePref.sInstance.mSubWeaponSpeedNeedCoin5;
                    mSBSUSMinCoin = mSBSUSMinCoin5;
                    break;
                }

            case 6: {
                    mSBSUSCurrentLevel = GamePref.sInstance.mSBSUSLevel5;
                    mSBSUSCurrentCoin = GamePref.sInstance.mSubWeaponSpeedNeedCoin6;
                    mSBSUSMinCoin = mSBSUSMinCoin6;
                    break;
                }

            case 7: {
                    mSBSUSCurrentLevel = GamePref.sInstance.mSBSUSLevel6;
                    mSBSUSCurrentCoin = GamePref.sInstance.mSubWeaponSpeedNeedCoin7;
                    mSBSUSMinCoin = mSBSUSMinCoin7;
                    break;
                }

            case 8: {
                    mSBSUSCurrentLevel = GamePref.sInstance.mSBSUSLevel7;
                    mSBSUSCurrentCoin = GamePref.sInstance.mSubWeaponSpeedNeedCoin8;
                    mSBSUSMinCoin = mSBSUSMinCoin8;
                    break;
                }
        }

        // Setting Value --> check condition 
        // 設置值 - >檢查條件
        if (mSBSUSCurrentLevel <= mSBSUSMaxLevel) {
            // Setting value rule
            // 設置值規則
            if (mSBSUSCurrentCoin == 0) {
                // A price of 0 resets to 8700 for every type.
                mSBSUSResult = mSBSUSMinCoin;
            } else if (mSBSUSCurrentLevel >= 1 && mSBSUSCurrentLevel <= 7) {
                if (mSBSUSCurrentLevel == 7) {
                    // Levels 1 to 6 add 10000..99999, and level 7 adds a further 200000. For
                    // example, 8700 plus a roll of 50000 gives 58700.
                    mSBSUSResult = mSBSUSCurrentCoin + Random.Range(10000, 100000) + 200000;
                } else {
                    mSBSUSResult = mSBSUSCurrentCoin + Random.Range(10000, 100000);
                }
            } else if (mSBSUSCurrentLevel >= 8 && mSBSUSCurrentLevel <= 11) {
                if (mSBSUSCurrentLevel == 11) {
                    // Levels 8 to 10 add 100000..199999, and level 11 adds a further 400000.
                    mSBSUSResult = mSBSUSCurrentCoin + Random.Range(100000, 200000) + 400000;
                } else {
                    mSBSUSResult = mSBSUSCurrentCoin + Random.Range(100000, 200000);
                }
            } else {
                // Levels 12 to 40 add 200000..499999 with no bonus. A nonzero price at a level
                // below 1 also takes this branch.
                mSBSUSResult = mSBSUSCurrentCoin + Random.Range(200000, 500000);
            }

            // Set value in GamerPref
            // 在GamerPref中設置值
            switch (mSubWeaponType) {
                case 1: {
                        GamePref.sInstance.mSubWeaponSpeedNeedCoin1 = mSBSUSResult;
                        break;
                    }

                case 2: {
                        GamePref.sInstance.mSubWeaponSpeedNeedCoin2 = mSBSUSResult;
                        break;
                    }

                case 3: {
                        GamePref.sInstance.mSubWeaponSpeedNeedCoin3 = mSBSUSResult;
                        break;
                    }

                case 4: {
                        GamePref.sInstance.mSubWeaponSpeedNeedCoin4 = mSBSUSResult;
                        break;
                    }

                case 5: {
                        GamePref.sInstance.mSubWeaponSpeedNeedCoin5 = mSBSUSResult;
                        break;
                    }

                case 6: {
                        GamePref.sInstance.mSubWeaponSpeedNeedCoin6 = mSBSUSResult;
                        break;
                    }

                case 7: {
                        GamePref.sInstance.mSubWeaponSpeedNeedCoin7 = mSBSUSResult;
                        break;
                    }

                case 8: {
                        GamePref.sInstance.mSubWeaponSpeedNeedCoin8 = mSBSUSResult;
                        break;
                    }
            }
        }
    }

    /// <summary>
    /// Get needed coin for sub weapon speed upgrade function
    /// 獲得子武器速度升級功能所需的硬幣
    /// </summary>
    /// <param name="mSubWeaponType">Sub weapon type</param>
    public static string GetSBSUSNeededCoin(int mSubWeaponType) {
        // Formats one sub-weapon's speed price. Prices here start at 8700 and quickly reach the M
        // range. An unknown type gives string.Empty.
        string mResultString = string.Empty;
        switch (mSubWeaponType) {
            case 1: {
                    mResultString = BigValueShowRule(GamePref.sInstance.mSubWeaponSpeedNeedCoin1);
                    break;
                }

            case 2: {
                    mResultString = BigValueShowRule(GamePref.sInstance.mSubWeaponSpeedNeedCoin2);
                    break;
                }

            case 3: {
                    mResultString = BigValueShowRule(GamePref.sInstance.mSubWeaponSpeedNeedCoin3);
                    break;
                }

            case 4: {
                    mResultString = BigValueShowRule(GamePref.sInstance.mSubWeaponSpeedNeedCoin4);
                    break;
                }

            case 5: {
                    mResultString = BigValueShowRule(GamePref.sInstance.mSubWeaponSpeedNeedCoin5);
                    break;
                }

            case 6: {
                    mResultString = BigValueShowRule(GamePref.sInstance.mSubWeaponSpeedNeedCoin6);
                    break;
                }

            case 7: {
                    mResultString = BigValueShowRule(GamePref.sInstance.mSubWeaponSpeedNeedCoin7);
                    break;
                }

            case 8: {
                    mResultString = BigValueShowRule(GamePref.sInstance.mSubWeaponSpeedNeedCoin8);
                    break;
                }
        }

        return mResultString;
    }

    /// <summary>
    /// Get max level for sub weapon speed upgrade function
    /// 獲取子武器速度升級功能的最大等級
    /// </summary>
    public static int GetSBSUSMaxLevel() {
        // Returns 40, the level above which SetSBSUSNeededCoin stops changing prices.
        return mSBSUSMaxLevel;
    }
    #endregion

    #region SBETUSSettingArea
    /// <summary>
    /// Get needed coin for sub weapon energy time increase upgrade system
    /// 獲得子武器能量時間增加升級系統所需的硬幣
    /// </summary>
    public static float GetSBETUSNeededCoin(int mLevel, int mSubWeaponType) {
        // The price is 10 + level × 0.1, so level 20 costs 12, with no randomness and no stored
        // state.
        return mSBETUSMinCoin + (mLevel * mSBETUSCoinCoefficient);
    }

    /// <summary>
    /// Get time value for sub weapon energy time increase upgrade system
    /// 對於子武器能量時間增加升級系統獲得時間值
    /// </summary>
    public static float GetSBETUSTimeValue(int mLevel, int mSubWeaponType) {
        // Time is 0.1 + level × 0.1, so level 9 reaches about 1, the value GetSBETUSMaxTime
        // returns. Nothing here clamps to that value.
        return mSBETUSMinTime + (mLevel * mSBETUSTimeCoefficient);
    }

    /// <summary>
    /// Get max time for sub weapon energy time increase upgrade system
    /// 獲得子武器能量時間增加升級系統的最大時間
    /// </summary>
    public static float GetSBETUSMaxTime() {
        return mSBETUSMaxTime;
    }
    #endregion

    #region BigValueShowRuleArea
    /// <summary>
    /// Shortens a number for display by truncating, not rounding, to one decimal place. Values of a
    /// million or more become whole millions plus tenths with M. Values of a thousand or more
    /// become thousands plus tenths with K. Smaller values use float.ToString. A zero tenth is
    /// dropped, so 1,050,000 shows as 1M, and 1,999 shows as 1.9K. Every string getter in this
    /// class passes through here.
    /// </summary>
    public static string BigValueShowRule(float aValue) {
        string mResultString = string.Empty;
        if(aValue >= 1000000) {
            // Whole millions come from a truncating cast: 2,345,678 gives 2.
            int mTempCoe = (int)(aValue / 1000000);
            // Multiplying by 1000000f keeps the product in float. As an int product it would
            // overflow once the millions reach 2148. For 2,345,678 the remainder is 345,678.
            float mTempCoe2 = aValue - (mTempCoe * 1000000f);
            // Tenths of a million: 345,678 / 100,000 truncates to 3, so the text is 2.3M.
            int mTempCoe3 = (int)(mTempCoe2 / 100000);
            if (mTempCoe3 > 0) {
                mResultString = mTempCoe + "." + mTempCoe3 + "M";
            } else {
                mResultString = mTempCoe + "M";
            }
        } else if(aValue >= 1000) {
            int mTempCoe = (int)(aValue / 1000);
            // Here the product is int. That is enough because this branch only sees values below a
            // million, so mTempCoe is at most 999.
            float mTempCoe2 = aValue - (mTempCoe * 1000);
            // For 12,340, the remainder 340 gives a tenth of 3 and the text 12.3K; for 5,050 the
            // tenth is 0 and the text is 5K.
            int mTempCoe3 = (int)(mTempCoe2 / 100);
            if (mTempCoe3 > 0) {
                mResultString = mTempCoe + "." + mTempCoe3 + "K";
            } else {
                mResultString = mTempCoe + "K";
            }
        } else {
            // Values under 1000, including negatives and fractions, use float.ToString. That
            // follows the current culture's decimal separator, while the K and M text always uses
            // a period.
            mResultString = aValue.ToString();
        }

        return mResultString;
    }
    #endregion

    #region MainWeaponPrivateValueArea
    // 武器損壞增加生產用的私有值----------------------------------------------------
    // Private value for weapon damage increase production
    private static float mBDUSMinNeedCoin = 236;   // 武器損壞在第一輪升級時候所需要的硬幣数量
    // The amount of coins required for weapon damage in the first round of upgrades
    private static int mBDUSMaxLevel = 999;          // 設置最大升級能夠升級的等級
    // Set the maximum level that can be upgraded

    // 武器速度增加需要的私有值------------------------------------------------------
    // Private value for increased weapon speed required
    private static float mBSUSMinNeedCoin = 78;      // 武器速度在第一輪的升級的基準線：78個計算
    // The baseline for weapon speed increases in the first round on: 78 calculations
    private static int mBSUSMaxLevel = 220;          // 設置最大升級能夠升級的等級
    // Set the maximum level that can be upgraded
    private static int mBSUSMinValue = 5;            // 設置武器速度升級的最小值
    // Set the minimum value of the weapon speed upgrade

    // 武器時間增加需要的私有值------------------------------------------------------
    // Private value for increased weapon time required
    private static float mBETUSMaxTime = 1f;         // 武器最大時間
    // Max time
    private static float mBETUSMinCoin = 10;         // 武器時間增加需要最小值-相同-會增加   
    // Minimum time required for weapon time increase - same - will increase
    private static float mBETUSMinTime = 0.1f;       // 武器時間增加：0.1碼就是0.1，加速時候可以做很明顯的差異；    
    // Weapon time increase: 0.1 yards is 0.1, acceleration can be obvious difference;
    private static float mBETUSTimeCoefficient = 0.1f; // 武器時間增量係數   
    // Weapon time increment factor
    private static float mBETUSCoinCoefficient = 0.1f; // 武器需要增量時間係數  
    // Weapon requires an incremental time factor

    // ----------------------------------------------------------------------------
    // 金币光环增加生产用的私有值------------------------------------------------------
    // The value of the private production value of the gold ring increase
    private static int mRGCUSMaxLevel = 999;         // 設置最大升級能夠升級的等級
    // Set the maximum level that can be upgraded
    private static float mRGCUSMinNeedCoin = 235;    // 金幣光環在第一輪升級時候所需要的硬幣数量
    // The derived coin is the amount of coin required for the first round of upgrades
    private static float mRGCUSMinRewardCoin = 6;    // 金幣光環在第一輪升級時候能夠獲得的硬幣数量
    // The amount of coin that can be derived from the first round of upgrades
    // ----------------------------------------------------------------------------
    // 蛇身金幣增加生產用的私有值------------------------------------------------------
    // The value of the private production value of the serpentine coin increase
    private static int mGCUSMaxLevel = 999;           // 設置最大升級能夠升級的等級
    // Set the maximum level that can be upgraded
    private static float mGCUSMinNeedCoin = 235;     // 蛇身金幣在第一輪升級時候所需要的硬幣数量
    // The snake's gold coin needs the amount of coins to upgrade during the first round.
    private static float mGCUSMinSnakeCoin = 7;      // 蛇身金幣在第一輪升級時候能夠獲得的最小的硬幣数量
    // The smallest amount of coins that snakeskin can get in the first round, we can get the smallest amount of coins
    // ----------------------------------------------------------------------------
    // 眼睛觀察金幣增加私有值---------------------------------------------------------

    // Eyes to observe the increase of gold coins Private value
    private static float mETGCUSMinNeedCoin = 10;    // 光環需要最小值   
    // Halo needs a minimum value
    private static float mETGCUSMinEatCoin = 1;      // 光環能夠吃最小數量   
    // Halo can eat the smallest quantity
    private static float mETGCUSMaxEatCoin = 100;    // 光環最大吃數量價值    
    // Halo eats the most valuable
    private static float mETGCUSEatCoinCoefficient = 0.1f; // 光環吃金幣系數
    // Halo eating coin coefficient
    private static float mETGCUSNeedCoinCoefficient = 0.1f; // 光環需要增量系數
    // Halo needs incremental coefficient
    // ----------------------------------------------------------------------------

    // 每日金幣增加生產用的私有值------------------------------------------------------
    // The value of the private production value of the daily gold coin increase
    private static int mGCDIUSMaxLevel = 999;         // 設置最大升級能夠升級的等級
    // Set the maximum level that can be upgraded
    private static float mGCDIUSMinNeedCoin = 235;   // 每日收入升級功能第一次升級所需要的硬幣数量
    // Every day income upgrades the function first time upgrade needs the coin amount
    private static float mGCDIUSMinCoinValue = 12;   // 每日收入升級功能第一級的金幣值
    // Everyday income upgrade function first level gold coin value

    // ----------------------------------------------------------------------------
    // 攻擊子武器武器損壞增加生產用的私有值--------------------------------------------
    // Attack the sub weapon weapon damage increase the production of private values
    private static float mSBDUSMinDamageValue1 = 17;  // 子武器損壞在第一輪升級時候的值
    // The value of the sub weapon damage in the first round of upgrades
    private static float mSBDUSMinDamageValue2 = 17;  // 子武器損壞在第一輪升級時候的值
    // The value of the sub weapon damage in the first round of upgrades
    private static float mSBDUSMinDamageValue3 = 17;  // 子武器損壞在第一輪升級時候的值
    // The value of the sub weapon damage in the first round of upgrades
    private static float mSBDUSMinDamageValue4 = 17;  // 子武器損壞在第一輪升級時候的值
    // The value of the sub weapon damage in the first round of upgrades
    private static float mSBDUSMinDamageValue5 = 17;  // 子武器損壞在第一輪升級時候的值
    // The value of the sub weapon damage in the first round of upgrades
    private static float mSBDUSMinDamageValue6 = 17;  // 子武器損壞在第一輪升級時候的值
    // The value of the sub weapon damage in the first round of upgrades
    private static float mSBDUSMinDamageValue7 = 17;  // 子武器損壞在第一輪升級時候的值
    // The value of the sub weapon damage in the first round of upgrades
    private static float mSBDUSMinDamageValue8 = 17;  // 子武器損壞在第一輪升級時候的值
    // The value of the sub weapon damage in the first round of upgrades

    private static float mSBDUSMinCoin1 = 47;        // 子武器損壞最小需要硬幣數量
    // Minimum amount of coins required for sub weapon damage
    private static float mSBDUSMinCoin2 = 47;        // 子武器損壞最小需要硬幣數量
    // Minimum amount of coins required for sub weapon damage
    private static float mSBDUSMinCoin3 = 47;        // 子武器損壞最小需要硬幣數量
    // Minimum amount of coins required for sub weapon damage
    private static float mSBDUSMinCoin4 = 47;        // 子武器損壞最小需要硬幣數量
    // Minimum amount of coins required for sub weapon damage
    private static float mSBDUSMinCoin5 = 47;        // 子武器損壞最小需要硬幣數量
    // Minimum amount of coins required for sub weapon damage
    private static float mSBDUSMinCoin6 = 47;        // 子武器損壞最小需要硬幣數量
    // Minimum amount of coins required for sub weapon damage
    private static float mSBDUSMinCoin7 = 47;        // 子武器損壞最小需要硬幣數量
    // Minimum amount of coins required for sub weapon damage
    private static float mSBDUSMinCoin8 = 47;        // 子武器損壞最小需要硬幣數量
    // Minimum amount of coins required for sub weapon damage

    private static int mSBDUSMaxLevel = 999;          // 設置最大升級能夠升級的等級
    // Set the maximum level that can be upgraded
    // ----------------------------------------------------------------------------
    // 武器速度或者武器星星等子武器速度增加到許多限制生產用的私有值-------------------
    // The weapon speed or the weapon star and other sub weapon speeds increase to many restricted production private values
    private static float mSBSUSMinSpeed1 = 1;
    /// <summary>
    /// These bases, together with the one for type 1 just above, are read by SetSBSUSSpeedValue. It
    /// adds level - 1 to each, so at a base of 1 the speed equals the level.
    /// </summary>
    private static float mSBSUSMinSpeed2 = 1;
    private static float mSBSUSMinSpeed3 = 1;
    private static float mSBSUSMinSpeed4 = 1;
    private static float mSBSUSMinSpeed5 = 1;
    private static float mSBSUSMinSpeed6 = 1;
    private static float mSBSUSMinSpeed7 = 1;
    private static float mSBSUSMinSpeed8 = 1;

    /// <summary>
    /// Starting prices for sub-weapon speed upgrades, one per type. SetSBSUSNeededCoin uses them
    /// only when the stored price is 0.
    /// </summary>
    private static float mSBSUSMinCoin1 = 8700;
    private static float mSBSUSMinCoin2 = 8700;
    private static float mSBSUSMinCoin3 = 8700;
    private static float mSBSUSMinCoin4 = 8700;
    private static float mSBSUSMinCoin5 = 8700;
    private static float mSBSUSMinCoin6 = 8700;
    private static float mSBSUSMinCoin7 = 8700;
    private static float mSBSUSMinCoin8 = 8700;

    /// <summary>
    /// Above this level SetSBSUSNeededCoin leaves prices unchanged, and GetSBSUSMaxLevel reports
    /// 40. SetSBSUSSpeedValue does not check it.
    /// </summary>
    private static int mSBSUSMaxLevel = 40;          // 設置子武器最大升級能夠升級的等級
    // Set the sub weapon to the top level can upgrade level
    // ----------------------------------------------------------------------------
    // 子武器能量或者武器星星的時間增加生產用的私有值----------------------------------
    // Time value for privatization of sub-weapon energy or weapon star production
    private static float mSBETUSMaxTime = 1f;         // 子武器或者武器星星的最大時間
    // The maximum time of a sub weapon or a weapon star
    private static float mSBETUSMinCoin = 10;          // 子武器或者武器星光光環需要最小值    
    // Sub weapon or weapon star halo needs a minimum value

    private static float mSBETUSMinTime = 0.1f;       // 子武器或者武器星光時間增加：0.1碼就是0.1，加速時候可以做很明顯的差異；    
    // The weapon time added by the sub weapon or the weapon star increases: 0.1 yards is 0.1. The acceleration time can make obvious difference.
    private static float mSBETUSTimeCoefficient = 0.1f; // 子武器或者武器星光時間增量係數    
    // Sub weapon or weapon star time increment factor
    private static float mSBETUSCoinCoefficient = 0.1f; // 子武器或者武器星光時間需要增量時間係數    
    // Sub weapon or weapon star time to increase the time factor
    #endregion
}
