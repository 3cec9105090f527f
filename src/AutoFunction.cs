/// <summary>
/// Skin prices and purchases. There are 14 skins, numbered from 1 as GamePref.mSkinIndex counts
/// them. Skin 1 is the free one every player starts with; skin 2 costs 100 coins, skin 3 costs 500
/// and skins 4 to 14 cost 666 each, the prices SkinAI and ButtonController's skin-scene buttons
/// charge. The shop reads a skin's price at GetSnakeSkinPrice(skin - 2).
/// </summary>
public class AutoFunction
{
    private const int SkinCount = 14;

    private static AutoFunction sInstance;

    // The skin IsCanBuySkin offered last, 1 for none.
    private int mOfferedSkinIndex = 1;

    /// <summary>
    /// The one instance, made on first use.
    /// </summary>
    public static AutoFunction Instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new AutoFunction();
            }
            return sInstance;
        }
    }

    /// <summary>
    /// The skin the player could buy now: the first not yet owned skin, from 2 upward, that the
    /// coins cover. Prices only rise with the index, so it is also the cheapest. 1 (the free skin)
    /// means there is nothing to buy, which is why callers show the buy hint for anything but 1.
    /// </summary>
    public int IsCanBuySkin()
    {
        mOfferedSkinIndex = 1;
        for (int i = 2; i <= SkinCount; i++)
        {
            if (!IsHaveSkin(i) && GamePref.sInstance.mCoin >= GetSkinPrice(i))
            {
                mOfferedSkinIndex = i;
                break;
            }
        }
        return mOfferedSkinIndex;
    }

    /// <summary>
    /// The price of the skin on offer, the amount the skin tip scene shows and charges; 0 when the
    /// offer is the free skin.
    /// </summary>
    public float ShowCoinNumber()
    {
        // The tip's buy button marks the offered skin owned first and charges after, so an offer
        // that is owned by now is the one just taken, and its price is still the amount due.
        // Otherwise the offer is worked out afresh.
        if (mOfferedSkinIndex == 1 || !IsHaveSkin(mOfferedSkinIndex))
        {
            IsCanBuySkin();
        }
        return GetSkinPrice(mOfferedSkinIndex);
    }

    /// <summary>
    /// The price in slot aPriceIndex, which is skin aPriceIndex + 2: slot 0 is skin 2.
    /// </summary>
    public float GetSnakeSkinPrice(int aPriceIndex)
    {
        return GetSkinPrice(aPriceIndex + 2);
    }

    /// <summary>
    /// Marks the 1-based skin aSkinIndex as owned. It neither charges nor equips it: the shop takes
    /// the coins before the call, and equipping is a second tap on the owned skin.
    /// </summary>
    public void BuySnakeSkinIndex(int aSkinIndex)
    {
        // A shop purchase ends the tip's offer, so ShowCoinNumber works out the next one afresh.
        mOfferedSkinIndex = 1;
        GamePref tPref = GamePref.sInstance;
        switch (aSkinIndex)
        {
            case 1: tPref.mIsHaveSkinIndex1 = true; break;
            case 2: tPref.mIsHaveSkinIndex2 = true; break;
            case 3: tPref.mIsHaveSkinIndex3 = true; break;
            case 4: tPref.mIsHaveSkinIndex4 = true; break;
            case 5: tPref.mIsHaveSkinIndex5 = true; break;
            case 6: tPref.mIsHaveSkinIndex6 = true; break;
            case 7: tPref.mIsHaveSkinIndex7 = true; break;
            case 8: tPref.mIsHaveSkinIndex8 = true; break;
            case 9: tPref.mIsHaveSkinIndex9 = true; break;
            case 10: tPref.mIsHaveSkinIndex10 = true; break;
            case 11: tPref.mIsHaveSkinIndex11 = true; break;
            case 12: tPref.mIsHaveSkinIndex12 = true; break;
            case 13: tPref.mIsHaveSkinIndex13 = true; break;
            case 14: tPref.mIsHaveSkinIndex14 = true; break;
            default: break;
        }
    }

    // The price of the 1-based skin aSkinIndex.
    private float GetSkinPrice(int aSkinIndex)
    {
        if (aSkinIndex <= 1)
        {
            return 0;
        }
        if (aSkinIndex == 2)
        {
            return 100;
        }
        if (aSkinIndex == 3)
        {
            return 500;
        }
        return 666;
    }

    // Whether the 1-based skin aSkinIndex is owned; any other index is not.
    private bool IsHaveSkin(int aSkinIndex)
    {
        GamePref tPref = GamePref.sInstance;
        switch (aSkinIndex)
        {
            case 1: return tPref.mIsHaveSkinIndex1;
            case 2: return tPref.mIsHaveSkinIndex2;
            case 3: return tPref.mIsHaveSkinIndex3;
            case 4: return tPref.mIsHaveSkinIndex4;
            case 5: return tPref.mIsHaveSkinIndex5;
            case 6: return tPref.mIsHaveSkinIndex6;
            case 7: return tPref.mIsHaveSkinIndex7;
            case 8: return tPref.mIsHaveSkinIndex8;
            case 9: return tPref.mIsHaveSkinIndex9;
            case 10: return tPref.mIsHaveSkinIndex10;
            case 11: return tPref.mIsHaveSkinIndex11;
            case 12: return tPref.mIsHaveSkinIndex12;
            case 13: return tPref.mIsHaveSkinIndex13;
            case 14: return tPref.mIsHaveSkinIndex14;
            default: return false;
        }
    }
}
