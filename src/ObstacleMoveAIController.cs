using UnityEngine;
using DD;

/// <summary>
/// Spins an obstacle around a random axis while rotation is allowed; power-up events rescale the
/// spin speed and the frozen state stops it for a while.
/// </summary>
public class ObstacleMoveAIController : MonoBehaviour 
{
    //判断是否能够旋转 Determine whether can be rotated
	private bool mIsRotate = false;
	//旋转向量 Rotating vector
	private Vector3 mRotateVector3 = Vector3.zero;
	//障碍物旋转速度 Obstacle rotation speed
	private float mRotateSpeed = 60;

	//当前旋转值 Current rotation value
	private float mTmpRotateSpeed = 0;
	//障碍物移动速度 Obstacle moving speed
	private float mTempSpeed;
	//障碍物临时移动速度 The obstacles to move the interim speed
	private float mTmpSpeed;

	//判断是否是静止的功能类型 Whether it is the static function type
	private bool mIsStandsTill;
	//判断是否是自由移动 To determine whether it is free to move
	private bool mFreeMove;
	//判断是否是跟随移动 Move is determined whether the follow
	private bool mIsFollow;

	//判断是否播放动画的 Whether it is rendering animation
	private bool mIsRotation;

	/// <summary>
	/// Listeners are registered in Awake so that events raised before Start still reach this
	/// obstacle.
	/// </summary>
	void Awake()
	{
		//添加监听 Add monitor
		DDEvent.AddListener(this, GameEventType.ObstacleStartMove_障碍开始移动, ObstacleStartMove);
		// Init and Stop both clear mIsRotate; only StartMove and Moveing can set it again, and
		// only for a free-moving obstacle that is not standing still.
		DDEvent.AddListener(this, GameEventType.ObstacleInitMove_障碍初始化移动, ObstacleInitMove);
		DDEvent.AddListener(this, GameEventType.ObstacleMoveing_障碍移动, ObstacleMoveing);
		DDEvent.AddListener(this, GameEventType.ObstacleStopMove_障碍停止移动, ObstacleStopMove);
		DDEvent.AddListener(this, GameEventType.ShowTestText_修改测试数据, ShowTestText);
		DDEvent.AddListener(this, GameEventType.WeakeningPropFun_弱化道具的功能, WeakeningPropFun);
		DDEvent.AddListener(this, GameEventType.NotWeakeningPropFun_没有弱化道具的功能, NotWeakeningPropFun);
		DDEvent.AddListener(this, GameEventType.ActivationProp_活化道具, ActivationPropFun);
	}

	// Use this for initialization
	void Start () 
	{
		// mTmpRotateSpeed keeps the base speed of 60 so that ShowTestText always scales from the
		// base and not from the last result.
		mTmpRotateSpeed = mRotateSpeed;
		// ShowTestText runs before the two copies below, so they take the test-scaled speed. With
		// a multiple of 20 the speed stays at 60; with 10 it becomes 30.
		ShowTestText(null);
		// mTempSpeed is the value that SlowDown restores, and mTmpSpeed is the base for the
		// weakening and activation effects.
		mTempSpeed = mRotateSpeed;
		mTmpSpeed = mRotateSpeed;
	}

	/// <summary>
	/// Spinning needs three conditions: rotation allowed, not following, and free move.
	/// SetObstacleFuncType must run first, or mFreeMove stays false and nothing spins.
	/// </summary>
	void Update () 
	{
		//判断是否能够旋转 Whether you can spin
		if (mIsRotate && !mIsFollow && mFreeMove)
		{
			// Speed is in degrees per second along a random axis. Each component lies in [-0.5,
			// 0.5), so the real rate is lower than mRotateSpeed.
			transform.Rotate(mRotateVector3 * Time.deltaTime * mRotateSpeed);
		}
	}

	/// <summary>
	/// 障碍物开始移动
	/// Obstacle began to move
	/// </summary>
	/// <param name="data">障碍物信息 obstacle information</param>
	public void ObstacleStartMove(object data)
	{
		//初始化旋转向量 Initialize rotation vector
		float rotateX = UnityEngine.Random.Range(-0.5f, 0.5f);
		// A new random axis is picked on every start, so each restart can change the direction of
		// the spin.
		float rotateY = UnityEngine.Random.Range(-0.5f, 0.5f);
		float rotateZ = UnityEngine.Random.Range(-0.5f, 0.5f);
		mRotateVector3 = new Vector3(rotateX, rotateY, rotateZ);

		//判断不是静止的并且是自由移动 Determine is not still and is free to move
		if (!mIsStandsTill && mFreeMove) 
		{
			//能够旋转
			//你可以旋转 Would you like to spin
			mIsRotate = true;
		}
	}

    /// <summary>
    /// 障碍物停止移动
    /// Obstacle stop moving
    /// </summary>
    /// <param name="data">障碍物信息 obstacle information</param>
    public void ObstacleStopMove(object data)
	{
		//不能旋转
		//Not rotate
		mIsRotate = false;
	}

	/// <summary>
	/// 障碍物正在移动
	/// Moving obstacles
	/// </summary>
	/// <param name="data">障碍物信息 obstacle information</param>
	public void ObstacleMoveing(object data)
	{
		//判断是否是静止的 And to determine whether it is still
		if (!mIsStandsTill && mFreeMove) 
		{
			//允许旋转
			//Allow rotation
			mIsRotate = true;
		}
	}

	/// <summary>
	/// 障碍物移动进行初始化
	/// Obstacles to move initialization
	/// </summary>
	public void ObstacleInitMove(object data)
	{
		//不能旋转
		//Not rotate
		mIsRotate = false;
		//不是静止移动的障碍物
		//Is not static moving obstacles
		GamePref.sInstance.mIsObstacleMove = false;
	}

	/// <summary>
	/// 显示测试文字
	/// Display test sentence
	/// </summary>
	void ShowTestText(object data)
	{
		//修改旋转速度
		//Change the rotation speed
		mRotateSpeed = mTmpRotateSpeed * (GamePref.sInstance.mTestObstacleSpeedMultiple * 1.0f / 20.0f);
	}

	/// <summary>
	/// 设置障碍物的功能类型
	/// Set obstacle function type
	/// </summary>
	/// <param name="aIsStandsTill">是否静止的功能 Static function</param>
	/// <param name="aFreeMove">是否自由的功能 Whether free function</param>
	/// <param name="aIsFollow">是否跟随的功能 If follow function</param>
	public void SetObstacleFuncType(bool aIsStandsTill, bool aFreeMove, bool aIsFollow)
	{
		// Only stores the flags. They take effect at the next StartMove, Moveing or Update, and
		// rotation already allowed is not stopped here.
		mIsStandsTill = aIsStandsTill;
		mFreeMove = aFreeMove;
		mIsFollow = aIsFollow;
	}

	/// <summary>
	/// 道具弱化的功能
	/// Props weakened function
	/// </summary>
	/// <param name="data">数据 data</param>
	public void WeakeningPropFun(object data)
	{
		// Weakening halves the speed from mTmpSpeed, so repeated events never stack. Example: 60
		// gives 30.
		mRotateSpeed = mTmpSpeed * 0.5f;
	}

	/// <summary>
	/// 道具没有弱化的功能
	/// Props not weakened function
	/// </summary>
	/// <param name="data">数据 data</param>
	public void NotWeakeningPropFun(object data)
	{
		// Goes back to mTmpSpeed, which drops any slow-down in progress as well.
		mRotateSpeed = mTmpSpeed;
	}

	/// <summary>
	/// 道具活化的功能
	/// Props of activation function
	/// </summary>
	/// <param name="data">数据 data</param>
	public void ActivationPropFun(object data)
	{
		// Activation doubles the base speed, so 60 becomes 120, and this does not compound.
		mRotateSpeed = mTmpSpeed * 2f;
	}

	/// <summary>
	/// 障碍物反向移动
	/// Obstacle backward movement
	/// </summary>
	public void ObstacleReboundMove()
	{
		// Reversing the axis makes the obstacle spin backwards at the same rate.
		mRotateVector3 = -mRotateVector3;
	}

	/// <summary>
	/// 障碍物减速
	/// Obstacle is decelerating
	/// </summary>
	public void ObstacleSlowDown()
	{
		// The speed falls to 80% for 1.5 s, so 60 gives 48. The delayed reset sets mTempSpeed
		// again, which cancels any weakening or activation applied in the meantime.
		mRotateSpeed = mTempSpeed * 0.8f;
		this.DelayCall(1.5f, ()=>{
			mRotateSpeed = mTempSpeed;
		});
	}

	/// <summary>
	/// 障碍物冻住
	/// Obstacle freeze
	/// </summary>
	public void ObstacleFrozen()
	{
		// Freezing stops the spin at once. After 3 s it resumes only if the game is still in
		// PlayGame, so a frozen obstacle stays stopped after the round ends.
		mIsRotate = false;
		this.DelayCall(3.00f, ()=>{
			if (GamePref.sInstance.mGameState == GamePref.GameState.PlayGame) 
			{
				mIsRotate = true;
			}
		});
	}

	/// <summary>
	/// 初始化播放流星动画的时间
	/// Playing meteor animation initialization time
	/// </summary>
	public void InitRotation()
	{
		//只允许播放一次 Allow only once
		if (!mIsRotation) 
		{
			//动画已经播放 Animation has been playing
			mIsRotation = true;
			//延迟调用 Delayed call
			this.DelayCall(2f, ()=>{
				//开始播放动画 Start playing the animation
				ObstacleStartMove(null);
				//动画没有播放 Animation did not play
				mIsRotation = false;
			});
		}
	}
}
