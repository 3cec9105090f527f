/// <summary>
/// What a bullet does when it hits an obstacle. The zero value, Normal, is the snake's own plain
/// bullet: a BulletController that was never given a type by SubWeaponController holds it. The
/// others are the sub weapons' bullets.
/// </summary>
public enum BulletType
{
    Normal,
    Rebound,
    WaterCannon,
    Frozen,
    ChargedBolt,
    Flame,
    FlyingCutter,
}
