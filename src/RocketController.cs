using UnityEngine;

/// <summary>
/// A rocket orbits a centre point during play. It hides itself at its matching wall, and it
/// destroys the obstacles it touches and spawns their explosions.
/// </summary>
public class RocketController : MonoBehaviour 
{
    //当前火箭是否自动
    private bool mIsRocketRotateAround = false; 
	//旋转速度 Rotation speed
	private float mRocketRotateSpeed;
	//火箭发射的方向 The rockets were shot direction
	private Vector3 mRocketDir = Vector3.zero;
	//火箭的爆炸中心点 The center of the rocket blast
	private GameObject mPointCenter;

	/// <summary>
	/// Before Update runs, InitData must supply mPointCenter whenever orbiting is enabled.
	/// </summary>
	void Start () 
	{
		
	}

	/// <summary>
	/// RotateAround takes degrees per frame, so the orbit speed depends on the frame rate.
	/// </summary>
	void Update () 
	{
		//判断是否游戏中并且自动旋转
		//To determine whether the game in and automatically rotate

		if (GamePref.sInstance.mGameState == GamePref.GameState.PlayGame && mIsRocketRotateAround)
        {
            //Rotate
            //Rotate
            gameObject.transform.RotateAround(mPointCenter.transform.position, mRocketDir - mPointCenter.transform.position, mRocketRotateSpeed);

        }
	}

	/// <summary>
	/// 初始化火箭
	/// Rockets initialized
	/// </summary>
	public void InitData(bool aIsRocketRotateAround, float aRocketRotateSpeed, Vector3 aRocketDir, GameObject aPointCenter)
	{
        //是否能够自动旋转  Whether it can be rotated automatically
		mIsRocketRotateAround = aIsRocketRotateAround;
		//修改速度 Modify the speed
		mRocketRotateSpeed = aRocketRotateSpeed * 3;
		//发方向 Post direction
		mRocketDir = aRocketDir;
		//中心点 Center
		mPointCenter = aPointCenter;
	}

	/// <summary>
	/// 只要不碰到火箭自己, 碰到碰到任何物体都小时了
	/// As long as we have not got hit rockets themselves, crash any object are gone
	/// </summary>
	/// <param name="collider">Collider.</param>
	void OnTriggerEnter(Collider collider)
	{
		//碰到了火箭的墙壁
		//Rocket wall
		if (collider.gameObject.tag == "RocketWall") 
		{
			//不能旋转了 Can not rotate
			mIsRocketRotateAround = false;

            //判断复杂的火箭那一颗碰到了障碍物 Judging the complexity of the rocket that a crash into the obstacles
            switch(this.gameObject.name)
            {
                // A rocket disappears only at the wall with the same number. For other walls it
                // just stops orbiting and stays visible.
                case "Rocket0":
                    //判断为正确的墙壁 The correct judgment for the wall
                    if (collider.gameObject.name == "RocketWall0")
                    {
                        //隐藏
                        //Hide
                        this.gameObject.SetActive(false);
                        collider.gameObject.SetActive(false);
                    }
                    break;
                case "Rocket1":
                    //判断为正确的墙壁 The correct judgment for the wall
                    if (collider.gameObject.name == "RocketWall1")
                    {
                        //隐藏
                        //Hide
                        this.gameObject.SetActive(false);
                        collider.gameObject.SetActive(false);
                    }
                    break;
                case "Rocket2":
                    //判断为正确的墙壁 The correct judgment for the wall
                    if (collider.gameObject.name == "RocketWall2")
                    {
                        //隐藏
                        //Hide
                        this.gameObject.SetActive(false);
                        collider.gameObject.SetActive(false);
                    }
                    break;
                case "Rocket3":
                    //判断为正确的墙壁 The correct judgment for the wall
                    if (collider.gameObject.name == "RocketWall3")
                    {
                        //隐藏
                        //Hide
                        this.gameObject.SetActive(false);
                        collider.gameObject.SetActive(false);
                    }
                    break;
                case "Rocket4":
                    //判断为正确的墙壁 The correct judgment for the wall
                    if (collider.gameObject.name == "RocketWall4")
                    {
                        //隐藏
                        //Hide
                        this.gameObject.SetActive(false);
                        collider.gameObject.SetActive(false);
                    }
                    break;
                case "Rocket5":
                    //判断为正确的墙壁 The correct judgment for the wall
                    if (collider.gameObject.name == "RocketWall5")
                    {
                        //隐藏
                        //Hide
                        this.gameObject.SetActive(false);
                        collider.gameObject.SetActive(false);
                    }
                    break;
                case "Rocket6":
                    //判断为正确的墙壁 The correct judgment for the wall
                    if (collider.gameObject.name == "RocketWall6")
                    {
                        //隐藏
                        //Hide
                        this.gameObject.SetActive(false);
                        collider.gameObject.SetActive(false);
                    }
                    break;
                case "Rocket7":
                    //判断为正确的墙壁 The correct judgment for the wall
                    if (collider.gameObject.name == "RocketWall7")
                    {
                        //隐藏
                        //Hide
                        this.gameObject.SetActive(false);
                        collider.gameObject.SetActive(false);
                    }
                    break;
                // Rockets whose names are not in the list stop orbiting at any wall but are never
                // hidden by this code.
                default:
                    break;
            }
		}

		//碰到了障碍物
		//Hit the obstacles
		if (collider.gameObject.tag == "Obstacle") 
		{
			//播放导弹爆炸声 Play missiles explosion
			GamePool.SpawnPlayAudio_导弹炸的声音(this);
			//判断当前是否为中心点自动旋转的那个障碍物 Determine the current whether the central point of the rotation of the automatic obstacles
			if (collider.gameObject.name == "SelfRotation") 
			{
				//获得火箭的碰撞效果 Collision effect of rocket
				GameObject effect = collider.gameObject.transform.parent.GetComponent<RocketEffect>().GetRocketEffect();
				// Whether a SelfRotation collider was hit is decided by its name. Its RocketEffect
				// sits on the parent, and the object hidden is the grandparent.
				Material mat = collider.gameObject.transform.parent.GetComponent<RocketEffect>().GetShowMaterial();

				if (effect != null)
				{
				//获取碰撞效果的所有子物体 Get all children of the collision effect
				Transform[] childeTrans = effect.GetComponentsInChildren<Transform>();
				//循环碰撞效果层级
				//Collision effect cycle
				for (int i = 0; i < childeTrans.Length; i++) 
				{
					//设置碰撞效果的层级
					//Set the collision effect Hierarchy
					childeTrans[i].gameObject.layer = collider.gameObject.layer;
				}
				}

				//障碍物计数+1 Obstacle count +1
				GamePref.sInstance.mObstacleNumber++;

				//移除这个目标
				//Remove the goal
				if (GamePref.sInstance.mObstacleParent.Contains(collider.gameObject))
				{
					// Removal runs before ChangeLevel and CheckIsSuccseeed so that the success
					// check sees the updated list.
					GamePref.sInstance.mObstacleParent.Remove(collider.gameObject);
				}

				//隐藏被击中的障碍物 Hide the hit obstacle
				collider.gameObject.transform.parent.parent.gameObject.SetActive(false);

				//判断是否爆炸的障碍物是否为全部障碍物
				//To determine whether the explosion of the obstacles is all obstacles
				GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>().ChangeLevel();
				// The explosion is created after the level checks, so any scene change those
				// checks make happens before the effect is spawned.
				GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>().CheckIsSuccseeed();

				if (effect != null)
				{
				//生成爆炸效果 Generates explosion
				GameObject obj = GameObject.Instantiate(effect);
				//修改爆炸效果的父物体 Modify explode parent effect
				obj.transform.parent = collider.gameObject.transform.parent.transform;
				//修改当前爆炸效果的比例为正常
				//Modify the proportion of the current explosion effect for the normal
				obj.transform.localScale = new Vector3(1, 1, 1);
				//设置中心点的位置
				//Set the center position
				obj.transform.position = collider.gameObject.transform.parent.GetComponent<RocketEffect>().GetPosition().position;

				//判断当前的爆破效果的材质不是空
				//Determines the current blasting effect material is not empty
				if(mat != null)
				{
					//获取当前的效果的所有
					//Get the current effect of all
					Renderer[] rens = obj.GetComponentsInChildren<Renderer>();
					//循环修改材质颜色 Cycle to modify material color
					for (int i = 0; i < rens.Length; i++)
					{
						//修改颜色
						//Modify color
						rens[i].material = mat;
					}	
				}
				}
			} 
			else
			{
				//获得点碰效果
				//To see the touch effect
				GameObject effect = collider.gameObject.GetComponent<RocketEffect>().GetRocketEffect();
				// Other obstacles carry RocketEffect directly, and their parent is the object
				// hidden.
				Material mat = collider.gameObject.GetComponent<RocketEffect>().GetShowMaterial();

				if (effect != null)
				{
				//获取碰撞效果的所有子物体 Get all children of the collision effect
				Transform[] childeTrans = effect.GetComponentsInChildren<Transform>();
				//循环碰撞效果层级
				//Collision effect cycle
				for (int i = 0; i < childeTrans.Length; i++) 
				{
					//设置碰撞效果的层级
					//Set the collision effect Hierarchy
					childeTrans[i].gameObject.layer = collider.gameObject.layer;
				}
				}

				//障碍物计数+1 Obstacle count +1
				GamePref.sInstance.mObstacleNumber++;

				//移除这个目标
				//Remove the goal
				if (GamePref.sInstance.mObstacleParent.Contains(collider.gameObject))
				{
					GamePref.sInstance.mObstacleParent.Remove(collider.gameObject);
				}

				//隐藏被击中的障碍物 Hide the hit obstacle
				collider.gameObject.transform.parent.gameObject.SetActive(false);

				//判断是否爆炸的障碍物是否为全部障碍物
				//To determine whether the explosion of the obstacles is all obstacles
				GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>().ChangeLevel();
				GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>().CheckIsSuccseeed();

				if (effect != null)
				{
				//生成爆炸效果 Generates explosion
				GameObject obj = GameObject.Instantiate(effect);
				//修改爆炸效果的父物体 Modify explode parent effect
				obj.transform.parent = collider.gameObject.transform.parent.transform;
				//修改当前爆炸效果的比例为正常
				//Modify the proportion of the current explosion effect for the normal
				obj.transform.localScale = new Vector3(1, 1, 1);
				//设置中心点的位置
				//Set the center position
				obj.transform.position = collider.gameObject.GetComponent<RocketEffect>().GetPosition().position;

				//判断当前的爆破效果的材质不是空
				//Determines the current blasting effect material is not empty
				if(mat != null)
				{
					//获取当前的效果的所有
					//Get the current effect of all
					Renderer[] rens = obj.GetComponentsInChildren<Renderer>();
					//循环修改材质颜色 Cycle to modify material color
					for (int i = 0; i < rens.Length; i++)
					{
						//修改颜色
						//Modify color
						rens[i].material = mat;
					}	
				}
				}
			}
		}
	}

	/// <summary>
	/// 只要不碰到火箭自己, 碰到碰到任何物体都小时了
	/// As long as we have not got hit rockets themselves, crash any object are gone
	/// </summary>
	/// <param name="collider">Collider.</param>
	void OnTriggerStay(Collider collider)
	{
		//碰到了障碍物
		//Hit the obstacles
		if (collider.gameObject.tag == "Obstacle") 
		{
			//播放导弹爆炸声 Play missiles explosion
			GamePool.SpawnPlayAudio_导弹炸的声音(this);
			//获得点碰效果
			//To see the touch effect
			GameObject effect = collider.gameObject.GetComponent<RocketEffect>().GetRocketEffect();
			// OnTriggerStay has no wall handling or SelfRotation branch; the hit collider itself
			// must have a RocketEffect.
			Material mat = collider.gameObject.GetComponent<RocketEffect>().GetShowMaterial();

			if (effect != null)
			{
			//获取碰撞效果的所有子物体 Get all children of the collision effect
			Transform[] childeTrans = effect.GetComponentsInChildren<Transform>();
			//循环碰撞效果层级
			//Collision effect cycle
			for (int i = 0; i < childeTrans.Length; i++) 
			{
				//设置碰撞效果的层级
				//Set the collision effect Hierarchy
				childeTrans[i].gameObject.layer = collider.gameObject.layer;
			}
			}

			//障碍物计数+1 Obstacle count +1
			GamePref.sInstance.mObstacleNumber++;

			//移除这个目标
			//Remove the goal
			if (GamePref.sInstance.mObstacleParent.Contains(collider.gameObject))
			{
				// The number goes up on every call for an obstacle. A collider still overlapping
				// on the next physics step is counted again unless its object has been switched
				// off first.
				GamePref.sInstance.mObstacleParent.Remove(collider.gameObject);
			}

			//判断是否为中心的物体
			//To determine whether the center of the object
			if (collider.gameObject.transform.parent.GetComponent<ObstacleMoveAIController>() != null) 
			{
				//隐藏被击中的障碍物 Hide the hit obstacle
				collider.transform.parent.gameObject.SetActive(false);
			} 
			else
			{
				//隐藏被击中的障碍物 Hide the hit obstacle
				collider.gameObject.SetActive(false);
			}

			//判断是否爆炸的障碍物是否为全部障碍物
			//To determine whether the explosion of the obstacles is all obstacles
			GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>().ChangeLevel();
			// Scene lookup by path runs twice per hit, and both calls depend on that exact
			// hierarchy path.
			GameObject.Find("/GameSceneCanvas/GameAI").GetComponent<GameAI>().CheckIsSuccseeed();

			if (effect != null)
			{
			//生成爆炸效果 Generates explosion
			GameObject obj = GameObject.Instantiate(effect);
			//修改爆炸效果的父物体 Modify explode parent effect
			obj.transform.parent = collider.gameObject.transform.parent.transform;
			//修改当前爆炸效果的比例为正常
			//Modify the proportion of the current explosion effect for the normal
			obj.transform.localScale = new Vector3(1, 1, 1);
			//设置中心点的位置
			//Set the center position
			obj.transform.position = collider.gameObject.GetComponent<RocketEffect>().GetPosition().position;

			//判断当前的爆破效果的材质不是空
			//Determines the current blasting effect material is not empty
			if(mat != null)
			{
				//获取当前的效果的所有
				//Get the current effect of all
				Renderer[] rens = obj.GetComponentsInChildren<Renderer>();
				//循环修改材质颜色 Cycle to modify material color
				for (int i = 0; i < rens.Length; i++)
				{
					//修改颜色
					//Modify color
					rens[i].material = mat;
				}	
			}
			}
		}
	}
}
