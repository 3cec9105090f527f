/// <summary>
/// Decides what kind of obstacle ObstacleParentController builds next, for the slots of a wave
/// that its own level tables leave free.
/// </summary>
public class CreateRule
{
    private static CreateRule sInstance;

    /// <summary>
    /// The one rule, made on first use.
    /// </summary>
    public static CreateRule Instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new CreateRule();
            }
            return sInstance;
        }
    }

    /// <summary>
    /// The category of the next obstacle, 1 to 7, as ObstacleParentController's switch reads it:
    /// 1 following, 2 add-blood, 3 self-detonating, 4 magnified, 5 self-rotating, 6 moving and
    /// 7 dividing. Every category is equally likely on every level: nothing in the game weights them,
    /// and the fixed slots of the early levels are filled by ObstacleParentController itself.
    /// </summary>
    public int ObstacleCreateRule(int aLevel)
    {
        // The int Range excludes its max, so this gives 1 to 7.
        return UnityEngine.Random.Range(1, 8);
    }
}
