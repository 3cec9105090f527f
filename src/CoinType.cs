/// <summary>
/// Which value a coin credits when CoinTypeController pays it out: ETGCoin the halo's eaten coin
/// (UpgradeSystem.GetETGCUSEatCoin), GCDICoin mDailyIncomeCoinValue, GCoin mSnakeBodyCoinValue and
/// RGCoin mObstacleCoinValue. None is a coin of no kind, which pays nothing.
/// </summary>
public enum CoinType
{
    None,
    ETGCoin,
    GCDICoin,
    GCoin,
    RGCoin,
}
