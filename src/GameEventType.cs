/// <summary>
/// Keys of the game's events, sent with DDEvent.SendEvent and heard through DDEvent.AddListener.
/// Each name is the English key followed by its Chinese meaning. Only equality is used, so the
/// order carries no meaning.
/// </summary>
public enum GameEventType
{
    // Coins, stamina and the menu.
    ChangeCoin_修改金币的个数,
    ChangePhysicalStrengthCount_修改体力值,
    ShowPhysicalStrengthAnimation_显示体力加1动画,
    ShowPhysicalStrengthTime_显示体力的计时,
    ShowSnakeType_修改蛇的皮肤类型,
    ShowSubWeapon_显示副武器,
    ShowTestText_修改测试数据,

    // The snake's speed.
    SnakeInitSpeed_蛇开始的速度,
    SnakeAddSpeed_蛇增加速度,
    SnakeCutSpeed_蛇减少速度,
    SnakeFollowSpeed_跟随速度变化,
    DestroySupportSnake_删除支援的蛇头,

    // Props picked up during a run.
    AccelerateProp_加速移动道具,
    NotAccelerateProp_不加速移动道具,
    ActivationProp_活化道具,
    JuhuaProp_巨化病毒道具,
    NoJuhuaProp_没有巨化病毒道具,
    WeakeningPropFun_弱化道具的功能,
    NotWeakeningPropFun_没有弱化道具的功能,
    EnlargeTrigger_放大触发器,
    NarrowTrigger_缩小触发器,
    EnlargeCoinTrigger_放大触发器,
    NarrowCoinTrigger_缩小触发器,

    // Obstacles.
    InitObstacleState_初始化障碍的状态,
    ObstacleInitMove_障碍初始化移动,
    ObstacleStartMove_障碍开始移动,
    ObstacleMoveing_障碍移动,
    ObstacleStopMove_障碍停止移动,
    ObstacleStartPlay_障碍开始播放,
    ObstacleStopPlay_障碍停止播放,
    DeleteSelfDetonated_删除自爆过的障碍,
    HideLine_隐藏激光,
    ShowSuccseeObstacleEffect_显示成功时的障碍的效果,
}
