/// <summary>
/// Where an obstacle group stands in its life on the ring: not placed yet (None), on screen (Show),
/// waiting off screen (Hide) or destroyed (Death).
/// </summary>
public enum ObstacleShowState
{
    None,
    Show,
    Hide,
    Death,
}
