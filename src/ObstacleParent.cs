/*
 * Builds a level's layout. InitScene first places obstacles, either up to eight randomly picked
 * prefabs or one prebuilt special layout chosen through GamePref, and then places rewards and
 * power-ups inside the rectangle stored by SetData. Each candidate is instantiated at zero scale
 * and passed to CreateObstaclesGameObject, which accepts or rejects it; rejected copies are
 * destroyed. Accepted obstacles go into mSuccessCreateObstacles, which is copied into
 * mSuccessCreatReWard before rewards are placed, so each placement call sees the snake, the
 * obstacles and every reward accepted before it.
 */
using System.Collections.Generic;
using UnityEngine;
using DD;
public class ObstacleParent : MonoBehaviour {
    [SerializeField]
    private GameObject[] mObstaclesPrefab;//障碍物的种子

    //特殊场景替代普通场景
    [SerializeField]
    private GameObject[] mObstaclesTypePrefab;//特殊的场景模板库


    /// <summary>
    /// Both creation paths clear this and put the snake's own object first, so placement checks
    /// also keep clear of the snake; the rest are accepted obstacles or, for a special layout, its
    /// SpecialObstaclesData objects.
    /// </summary>
    public List<GameObject> mSuccessCreateObstacles = new List<GameObject>();//保存满足条件的障碍物   已有障碍物的集合

    [SerializeField]
    private Transform mParent;//创建奖励的父物体
    [SerializeField]
    private GameObject mRewardPrefab;//奖励物品的种子
    [SerializeField]
    private GameObject mRewardBomb;
    [SerializeField]
    private GameObject mRewardRocket;
    [SerializeField]
    private GameObject mRewardMagnet;//磁铁
    [SerializeField]
    private GameObject mRewardStaticProp;//划水道具
    [SerializeField]
    private GameObject mRewardPressProp;//按键道具

    /// <summary>
    /// Size of the reward placement area, set by SetData; it stays 0 until SetData is called.
    /// </summary>
    private float mWidth;
    private float mHight;
    private float mStartX;//随机生成障碍物和奖励坐标数值区域开始节点
    private float mStartY;//随机生成障碍物和奖励坐标数值区域开始节点

    /// <summary>
    /// This list is rebuilt at the start of each round's reward placement, so it only holds the
    /// current round's rewards and obstacles.
    /// </summary>
    private List<GameObject> mSuccessCreatReWard = new List<GameObject>();//障碍物+奖励的集合
    [SerializeField]
    private SnakeData mSnakeData;
    [SerializeField]
    private GameObject mThroughSceneAI;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// 初始化场景
    /// </summary>
    public void InitScene()
    {
        // Obstacles must come first, because InitReward copies mSuccessCreateObstacles as the
        // starting set that rewards are placed against.
        InitObstacles();
        // Asks for 20 snake rewards and one of each power-up; because CreateSnakeReward stops on a
        // > test, the 20 becomes up to 21 accepted rewards.
        InitReward(20f, 1f, 1f, 1f, 1f, 1f);
        // The ThroughSceneAI object is hidden now and shown again only after DelayCall's 1.8f
        // wait, so ShowInit runs once the new layout is in place.
        mThroughSceneAI.GetComponent<ThroughSceneAI>().HideInit();
        this.DelayCall(1.8f,() => {
            mThroughSceneAI.GetComponent<ThroughSceneAI>().ShowInit();
        });
    }

    /// <summary>
    /// 创建障碍物
    /// </summary>
    private void InitObstacles()
    {
        if (GamePref.sInstance.mCreateSpecialObstacles)
        {
            CreateObstaclseType();
        }
        else
        {
            CreateObstacles();
        }
    }

    /// <summary>
    /// 创建普通场景
    /// </summary>
    private void CreateObstacles()
    {
        // Cleared and reseeded so the list starts from the snake alone rather than keeping the
        // previous call's entries.
        mSuccessCreateObstacles.Clear();
        mSuccessCreateObstacles.Add(mSnakeData.gameObject);
        int i = 0;
        // At most 30 attempts; the break fires once i passes 7, so at most 8 obstacles are kept,
        // and fewer if too many attempts are rejected.
        for (int j = 0; j < 30; j++)
        {
            // With int arguments Random.Range excludes the upper bound, so the index stays inside
            // mObstaclesPrefab.
            int aObstaclesNum = Random.Range(0, mObstaclesPrefab.Length);
            GameObject mObstacles = Instantiate(mObstaclesPrefab[aObstaclesNum]);
            mObstacles.transform.parent = this.transform;
            mObstacles.transform.localPosition = Vector3.zero;
            // Starts at the parent's origin with zero scale; the placement call below decides
            // whether the copy stays.
            mObstacles.transform.localScale = Vector3.zero;
            // The name joins the obstacle type with the attempt index j, not the count of accepted
            // obstacles, so the numbers can skip.
            mObstacles.name = mObstacles.GetComponent<Obstacles>().mObstaclesTypes + j.ToString();
            // Passes this prefab's type and sizes, the fixed 10f and 200f values and the list of
            // objects already placed; true means the obstacle was accepted.
            if (mObstacles.GetComponent<CreateObstaclesGameObject>().SetObstaclesTypeState(mObstacles.GetComponent<Obstacles>().mObstaclesTypes, mObstacles.GetComponent<Obstacles>().mObstacleRadius, mObstacles.GetComponent<Obstacles>().mObstacleLenght, mObstacles.GetComponent<Obstacles>().mObstacleWidth, 10f, 200f, mSuccessCreateObstacles, 0f))
            {
                i++;
                mSuccessCreateObstacles.Add(mObstacles);
            }
            else
            {
                // Rejected copies are removed so only accepted obstacles remain under this
                // transform.
                Destroy(mObstacles);
            }
            if (i > 7)
            {
                break;
            }
        }
    }

    /// <summary>
    /// 创建奖励物品
    /// </summary>
    private void InitReward(float mSnakeReward,float mRewardBomb,float mRewardRocket,float mRewardMagnet,float mRewardStaticProp,float mRewardPressProp)
    {
        mSuccessCreatReWard.Clear();
        // Seeding with the obstacle list, snake included, makes each reward check against
        // obstacles as well as against other rewards.
        mSuccessCreatReWard.AddRange(mSuccessCreateObstacles);
        // Order sets priority: earlier types claim space first, and each later type has to fit
        // around them.
        CreateSnakeReward(mSnakeReward);//生成吃奖励物品
        CreateRewardBomb(mRewardBomb);//炸弹
        CreateRewardRocket(mRewardRocket);//火箭
        CreateRewardMagnet(mRewardMagnet);//磁铁
        CreateRewardStaticProp(mRewardStaticProp);//划水道具
    }

    /// <summary>
    /// Tries up to 100 copies of mRewardPrefab inside the SetData rectangle. The stop test is i
    /// &gt; aCount, so an aCount of 20 ends after the 21st acceptance; if the 100 attempts run out
    /// first, fewer are placed.
    /// </summary>
    private void CreateSnakeReward(float aCount)
    {
        int i = 0;
        for (int j = 0; j < 100; j++)
        {
            GameObject mReWard = Instantiate(mRewardPrefab);
            mReWard.transform.parent = mParent;
            mReWard.transform.localPosition = new Vector3(0, 0, 0);
            mReWard.transform.localScale = new Vector3(0, 0, 0);
            // j is the attempt index and every reward method uses the same "ReWard" prefix, so
            // names can repeat across reward types.
            mReWard.name = "ReWard" + j;
            mReWard.ddexSetLayer把父Layer赋给本对象及其子孙();
            if (mReWard.GetComponent<CreateObstaclesGameObject>().SetObstaclesRewardTypeState(mReWard.GetComponent<Obstacles>().mObstaclesTypes, mStartX, mStartY, mWidth, mHight, mReWard.GetComponent<Obstacles>().mObstacleRadius, mReWard.GetComponent<Obstacles>().mObstacleLenght, mReWard.GetComponent<Obstacles>().mObstacleWidth, 10f, 200f, mSuccessCreatReWard, 0f))
            {
                i++;
                // Added at once so the next attempt is checked against this reward too.
                mSuccessCreatReWard.Add(mReWard);
                if (i > aCount)
                {
                    break;
                }
            }
            else
            {
                Destroy(mReWard);
            }
        }
    }

    /// <summary>
    /// Stores the area read by every reward method; rewards use whatever was stored last, or zeros
    /// if this was never called.
    /// </summary>
    public void SetData(float aStartX, float aStartY, float aWidth, float aHight)
    {
        mStartX = aStartX;
        mStartY = aStartY;
        mWidth = aWidth;
        mHight = aHight;
    }

    /// <summary>
    /// Same loop as CreateSnakeReward, but it stops at i &gt;= aCount, so an aCount of 1 keeps
    /// exactly one bomb if any of the 100 attempts succeeds, and none otherwise.
    /// </summary>
    private void CreateRewardBomb(float aCount)
    {
        int i = 0;
        for (int j = 0; j < 100; j++)
        {
            GameObject mReWard = Instantiate(mRewardBomb);
            mReWard.transform.parent = mParent;
            mReWard.transform.localPosition = new Vector3(0, 0, 0);
            mReWard.transform.localScale = new Vector3(0, 0, 0);
            mReWard.name = "ReWard" + j;
            mReWard.ddexSetLayer把父Layer赋给本对象及其子孙();
            if (mReWard.GetComponent<CreateObstaclesGameObject>().SetObstaclesRewardTypeState(mReWard.GetComponent<Obstacles>().mObstaclesTypes, mStartX, mStartY, mWidth, mHight, mReWard.GetComponent<Obstacles>().mObstacleRadius, mReWard.GetComponent<Obstacles>().mObstacleLenght, mReWard.GetComponent<Obstacles>().mObstacleWidth, 10f, 200f, mSuccessCreatReWard, 0f))
            {
                i++;
                mSuccessCreatReWard.Add(mReWard);
                if (i >= aCount)
                {
                    break;
                }
            }
            else
            {
                Destroy(mReWard);
            }
        }
    }
    /// <summary>
    /// Same attempt loop for the rocket prefab, stopping once aCount rockets are accepted or 100
    /// attempts are used.
    /// </summary>
    private void CreateRewardRocket(float aCount)
    {
        int i = 0;
        for (int j = 0; j < 100; j++)
        {
            GameObject mReWard = Instantiate(mRewardRocket);
            mReWard.transform.parent = mParent;
            mReWard.transform.localPosition = new Vector3(0, 0, 0);
            mReWard.transform.localScale = new Vector3(0, 0, 0);
            mReWard.name = "ReWard" + j;
            mReWard.ddexSetLayer把父Layer赋给本对象及其子孙();
            if (mReWard.GetComponent<CreateObstaclesGameObject>().SetObstaclesRewardTypeState(mReWard.GetComponent<Obstacles>().mObstaclesTypes, mStartX, mStartY, mWidth, mHight, mReWard.GetComponent<Obstacles>().mObstacleRadius, mReWard.GetComponent<Obstacles>().mObstacleLenght, mReWard.GetComponent<Obstacles>().mObstacleWidth, 10f, 200f, mSuccessCreatReWard, 0f))
            {
                i++;
                mSuccessCreatReWard.Add(mReWard);
                if (i >= aCount)
                {
                    break;
                }
            }
            else
            {
                Destroy(mReWard);
            }
        }
    }
    /// <summary>
    /// Same attempt loop for the magnet prefab, with the &gt;= stop test.
    /// </summary>
    private void CreateRewardMagnet(float aCount)
    {
        int i = 0;
        for (int j = 0; j < 100; j++)
        {
            GameObject mReWard = Instantiate(mRewardMagnet);
            mReWard.transform.parent = mParent;
            mReWard.transform.localPosition = new Vector3(0, 0, 0);
            mReWard.transform.localScale = new Vector3(0, 0, 0);
            mReWard.name = "ReWard" + j;
            mReWard.ddexSetLayer把父Layer赋给本对象及其子孙();
            if (mReWard.GetComponent<CreateObstaclesGameObject>().SetObstaclesRewardTypeState(mReWard.GetComponent<Obstacles>().mObstaclesTypes, mStartX, mStartY, mWidth, mHight, mReWard.GetComponent<Obstacles>().mObstacleRadius, mReWard.GetComponent<Obstacles>().mObstacleLenght, mReWard.GetComponent<Obstacles>().mObstacleWidth, 10f, 200f, mSuccessCreatReWard, 0f))
            {
                i++;
                mSuccessCreatReWard.Add(mReWard);
                if (i >= aCount)
                {
                    break;
                }
            }
            else
            {
                Destroy(mReWard);
            }
        }
    }
    /// <summary>
    /// Same attempt loop for mRewardStaticProp; it runs last in InitReward, so it has to fit around
    /// everything placed before it.
    /// </summary>
    private void CreateRewardStaticProp(float aCount)
    {
        int i = 0;
        for (int j = 0; j < 100; j++)
        {
            GameObject mReWard = Instantiate(mRewardStaticProp);
            mReWard.transform.parent = mParent;
            mReWard.transform.localPosition = new Vector3(0, 0, 0);
            mReWard.transform.localScale = new Vector3(0, 0, 0);
            mReWard.name = "ReWard" + j;
            mReWard.ddexSetLayer把父Layer赋给本对象及其子孙();
            if (mReWard.GetComponent<CreateObstaclesGameObject>().SetObstaclesRewardTypeState(mReWard.GetComponent<Obstacles>().mObstaclesTypes, mStartX, mStartY, mWidth, mHight, mReWard.GetComponent<Obstacles>().mObstacleRadius, mReWard.GetComponent<Obstacles>().mObstacleLenght, mReWard.GetComponent<Obstacles>().mObstacleWidth, 10f, 200f, mSuccessCreatReWard, 0f))
            {
                i++;
                mSuccessCreatReWard.Add(mReWard);
                if (i >= aCount)
                {
                    break;
                }
            }
            else
            {
                Destroy(mReWard);
            }
        }
    }
    /// <summary>
    /// Same attempt loop for mRewardPressProp, checked against mSuccessCreatReWard as it stands
    /// when called.
    /// </summary>
    private void CreateRewardPressProp(float aCount)
    {
        int i = 0;
        for (int j = 0; j < 100; j++)
        {
            GameObject mReWard = Instantiate(mRewardPressProp);
            mReWard.transform.parent = mParent;
            mReWard.transform.localPosition = new Vector3(0, 0, 0);
            mReWard.transform.localScale = new Vector3(0, 0, 0);
            mReWard.name = "ReWard" + j;
            mReWard.ddexSetLayer把父Layer赋给本对象及其子孙();
            if (mReWard.GetComponent<CreateObstaclesGameObject>().SetObstaclesRewardTypeState(mReWard.GetComponent<Obstacles>().mObstaclesTypes, mStartX, mStartY, mWidth, mHight, mReWard.GetComponent<Obstacles>().mObstacleRadius, mReWard.GetComponent<Obstacles>().mObstacleLenght, mReWard.GetComponent<Obstacles>().mObstacleWidth, 10f, 200f, mSuccessCreatReWard, 0f))
            {
                i++;
                mSuccessCreatReWard.Add(mReWard);
                if (i >= aCount)
                {
                    break;
                }
            }
            else
            {
                Destroy(mReWard);
            }
        }
    }
    
    /// <summary>
    /// 生成好的场景模块
    /// </summary>
    private void CreateObstaclseType()
    {
        mSuccessCreateObstacles.Clear();
        mSuccessCreateObstacles.Add(mSnakeData.gameObject);

        // mSpecialObstaclesType indexes mObstaclesTypePrefab directly, so it has to lie between 0
        // and the array length minus one.
        GameObject mObstacles = Instantiate(mObstaclesTypePrefab[GamePref.sInstance.mSpecialObstaclesType]);
        mObstacles.transform.parent = this.transform;
        mObstacles.transform.localPosition = new Vector3(0, 0, 0);
        // Unlike random obstacles, the layout is kept at full scale and does not go through any
        // acceptance check.
        mObstacles.transform.localScale = new Vector3(1, 1, 1);
        mObstacles.name = "SpecialObstaclesType" + GamePref.sInstance.mSpecialObstaclesType;
        // GetComponentsInChildren also searches the root and, by default, only active objects;
        // each match's object joins the list so rewards placed later avoid it.
        var mSpecialObstaclesDatas = mObstacles.GetComponentsInChildren<SpecialObstaclesData>();
        for (int i = 0; i < mSpecialObstaclesDatas.Length; i++)
        {
            mSuccessCreateObstacles.Add(mSpecialObstaclesDatas[i].gameObject);
        }
    }
}
