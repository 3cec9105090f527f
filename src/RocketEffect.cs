using UnityEngine;
using DD;

/// <summary>
/// Sits on an obstacle and supplies its explosion prefab, position and a randomly chosen material,
/// so the explosion takes the obstacle's colour.
/// </summary>
public class RocketEffect : MonoBehaviour 
{
	[SerializeField]
	//火箭的碰撞效果
	//Collision effect of rocket
	private GameObject mRocketEffect;
    [SerializeField]
    //成功时的爆炸效果
    //Explosion effects on success
    private GameObject[] mSuccseeEffect;
	[SerializeField]
	//火箭的中心点
	//火箭的爆炸位置 explosion position of rocket
	private Transform mPosition;

    //火箭的效果大小
    //Rocket's effect size
    public float mRocketEffectScale = 1;

    /// <summary>
	/// 设置碰撞音效的材质
	/// Set collision effect of the material
	/// </summary>
	[SerializeField]
	private Material[] mMaterials;
	/// <summary>
	/// mUseMaterial stays null when no material was chosen. Callers then leave the explosion's own
	/// materials as they are.
	/// </summary>
	private Material mUseMaterial;
	/// <summary>
	/// 障碍的预设
	/// 包含材质的预设类型
	/// Obstacles preset
	/// Contains preset of the material type
	/// </summary>
	[SerializeField]
	private GameObject mObstacles;

	/// <summary>
	/// SetMaterials runs in Start, so a hit arriving before Start returns a null material.
	/// </summary>
	void Start () 
	{
		//添加监听 Add monitor
		DDEvent.AddListener(this, GameEventType.ShowSuccseeObstacleEffect_显示成功时的障碍的效果, ShowSuccseeObstacleEffect);

		//设置材质
		//Set the material
		SetMaterials();
	}

	void Update () 
	{
		
	}

	/// <summary>
	/// 得到火箭爆炸的效果
	/// To explode the effect of rocket
	/// </summary>
	/// <returns>The rocket effect.</returns>
	public GameObject GetRocketEffect()
	{
		//返回效果
		//Return to effect
		return mRocketEffect;
	}

	/// <summary>
	/// 得到火箭爆炸的中心点
	/// Obtained the center of rocket explosion
	/// </summary>
	/// <returns>The rocket center position.</returns>
	public Transform GetPosition()
	{
		//放回火箭爆炸的中心点
		//The center point of the return to the rocket explosion
		return mPosition;
	}

	/// <summary>
	/// Sets the materials.
	/// </summary>
	void SetMaterials()
	{
		//判断障碍物的材质和材质列表是否存在
		//Determines whether the obstacles of the material and material list is present
		if (mObstacles != null && mMaterials != null && mMaterials.Length > 0) 
		{
			//获取随机数
			//Get a random number
			int ran = UnityEngine.Random.Range(0, mMaterials.Length);
			//设置材质
			//Set the material
			mObstacles.GetComponent<Renderer>().material = mMaterials[ran];
			//获取当前材质
			//Gets the current material
			mUseMaterial = mMaterials[ran];
		}
	}

	/// <summary>
	/// 得到材质
	/// Get material
	/// </summary>
	/// <returns>The show material.</returns>
	public Material GetShowMaterial()
	{
		//返回当前使用的材质
		//Return the material in use
		return mUseMaterial;
	}

	/// <summary>
	/// 显示成功障碍的效果
	/// 修改爆炸效果的大小
	/// Display trouble show results
	/// Modify the size of the explosion effect
	/// </summary>
	/// <param name="data">Data.</param>
	public void ShowSuccseeObstacleEffect(object data)
	{
		//记录当前的坐标
		//Record the current coordinates
		Vector3 recorPos = mPosition.position;
		//先隐藏
		//Hide first
		gameObject.SetActive(false);
        //修改爆炸效果的父物体
        //Modify the explosion effect parent object
        if (mSuccseeEffect != null && mPosition != null) 
		{
			//生成爆炸效果2 Generates explosion 2
			GameObject obj = GameObject.Instantiate(mSuccseeEffect[UnityEngine.Random.Range(0, mSuccseeEffect.Length)]);
			//修改爆炸效果2的父物体 Explosion effects to modify 2 parent object
			obj.transform.parent = transform.parent.transform;
			//修改新爆炸效果的位置
			//Modify the position of the new explosion effect
			obj.transform.position = recorPos;
            // The victory effect is fixed at 20 times scale, and mRocketEffectScale is not applied
            // here. The position is recorded before SetActive(false) and the effect is placed at
            // that point.
            obj.transform.localScale = new Vector3(20,20,20);
            //修改层级
            //Modify the layer
            obj.ddexSetLayer把父Layer赋给本对象及其子孙();
        }
	}
}
