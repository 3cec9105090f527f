/// <summary>
/// 障碍物的种类
/// Obstacles type
/// </summary>
public class ObstacleType 
{
	//没有 Not
    public const string None_没有 = "None";
	//糖果 Candy
    public const string Candy_糖果 = "Candy";
	//金币 Gold
    public const string Coin_金币 = "Coin";
	//火箭 Rocket
    public const string Rocket_火箭 = "Rocket";
	//炸弹 bomb
    public const string Bomb_炸弹 = "Bomb";
	//磁铁 Magnet
    public const string Magnet_磁铁 = "Magnet";
    //障碍 obstacle
    public const string Obstacle_障碍 = "Obstacle";
	//穿越道具 Through props
	public const string PassThrounghProp_穿越道具 = "PassThrounghProp";
	//穿越门 Through the door
	public const string door_穿越门 = "door";
	//障碍特效 obstacle effect
	public const string ObstacleEffect_障碍特效 = "ObstacleEffect";
	//弱化道具 Weakened props
	public const string WeakeningProp_弱化道具 = "WeakeningProp";
	//强化射速 Enhance firing rate
	public const string StrengthenFiringRate_强化射速 = "StrengthenFiringRate";
	//强化火力 Firepower
	public const string StrengthenFire_强化火力 = "StrengthenFire";
	//活化病毒道具 Active virus props
	public const string ActivationProp_活化病毒道具 = "ActivationProp";
	//巨化病毒 Virtualization virus
	public const string JuhuaProp_巨化病毒 = "JuhuaProp";
	//加速移动 Acceleration move
	public const string AccelerateProp_加速移动 = "AccelerateProp";
	//点石成金道具 Midas props
	public const string TurnToGoldProp_点石成金道具 = "TurnToGoldProp";
	//呼叫支援道具 Support props
	public const string CallSupportProp_呼叫支援 = "CallSupportProp";
	//静止道具 static props
	public const string Static_静止道具 = "StaticProp";
	//下压 Pushdown
	public const string PushDown_下压 = "PushDownProp";
}
