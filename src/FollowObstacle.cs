/*
 * Rotates an obstacle toward a direction object while its trigger flag is set, and ends that
 * follow state. Start looks up the direction object and the snake through GameController and
 * parses the object's name into temp. temp is the DOTween id of the follow rotation, and 250 plus
 * temp identifies the charged-bolt rotation. After 1.5 seconds, or on the init-move event, the
 * line is hidden and the shared GamePref follow fields are updated. The game-over check kills both
 * tweens.
 */
using UnityEngine;
using DG.Tweening;

public class FollowObstacle : MonoBehaviour
{
    private GameObject mTarget;
    private GameObject mChildGameObject;
    private GameObject mSnake;
    private bool mIsTrigger = false;
    private int temp;
    private float mTimer;
    private bool mIsFollow;
    private bool mIsHaveChargedBoltFunc;

    private GameObject mChargedBoltFuncTarget;
    public  Vector3 mOriginalAngle = Vector3.zero;

    void Awake()
    {
        DD.DDEvent.AddListener(this, GameEventType.ObstacleInitMove_障碍初始化移动, InitAngle, null);
        DD.DDEvent.AddListener(this, GameEventType.SnakeInitSpeed_蛇开始的速度, HideLine, null);
    }

    // Start is called before the first frame update
    void Start()
    {
        mTarget = GameObject.Find("/GameSceneCanvas/GameSceneParent").GetComponentInChildren<GameController>().GetFollowDir();
        mSnake = GameObject.Find("/GameSceneCanvas/GameSceneParent").GetComponentInChildren<GameController>().GetSnake().gameObject;
       

        // A name that is not an integer leaves temp at 0, so such obstacles share tween ids 0 and
        // 250.
        int.TryParse(gameObject.name, out temp);
    }

    // Update is called once per frame
    void Update()
    {
        if (mIsTrigger)
        {
            mTimer += Time.deltaTime; 
            // At 60 frames per second this fires after about 91 frames. The timer then restarts
            // from zero for the next trigger.
            if(mTimer > 1.5f)
            {
                mIsTrigger = false;
                DG.Tweening.DOTween.Kill(temp, false);
                gameObject.GetComponentInChildren<ObstacleController>().GetLine().SetActive(false);
                mTimer = 0;
                // mIsFollowSnake 0 plus the event tell listeners the follow has ended. The counter
                // climbs back toward the 25 that HideLine also sets.
                if(GamePref.sInstance.mFollowTimer < 25)
                {
                    GamePref.sInstance.mIsFollowSnake = 0;
                    DD.DDEvent.SendEvent(GameEventType.SnakeFollowSpeed_跟随速度变化, null);
                    GamePref.sInstance.mFollowTimer++;
                }
                
            }
        }

        if (mIsHaveChargedBoltFunc)
        {
            // Recreating the tween every frame re-aims it at the target's current angles, so the
            // 80-second rotation keeps chasing rather than finishing.
            DG.Tweening.DOTween.Kill(250 + temp, false);
            if (mChargedBoltFuncTarget != null)
            {
                DOTween.To(() => transform.rotation, x => transform.rotation = x, mChargedBoltFuncTarget.transform.eulerAngles, 80).SetId(250 + temp);
            }
        }
 
        // This runs after the timer check, so on the frame the 1.5 seconds expire no new tween is
        // started.
        if (GamePref.sInstance.mIsStartPlay && mIsTrigger)
        {
            DG.Tweening.DOTween.Kill(temp, false);
            DOTween.To(() => transform.rotation, x => transform.rotation = x, mTarget.transform.eulerAngles, 5).SetId(temp);
        }

        if (GamePref.sInstance.mGameState == GamePref.GameState.GameOver)
        {
            DG.Tweening.DOTween.Kill(temp, false);
            DG.Tweening.DOTween.Kill(250 + temp, false);
            mIsTrigger = false;
            mIsHaveChargedBoltFunc = false;
        }
    }

    public void SetIsTrigger(bool aIsTrigger)
    {
        mIsTrigger = aIsTrigger;
    }

    public bool GetIsTrigger()
    {
        return mIsTrigger;
    }

    public void InitAngle(object data)
    { 
        // Only the follow tween is killed, not the charged-bolt one. The GamePref reset and event
        // happen only after SetIsFollow(true).
        DG.Tweening.DOTween.Kill(temp, false);
        if (mIsFollow)
        {
            mIsTrigger = false;
            gameObject.GetComponentInChildren<ObstacleController>().GetLine().SetActive(false);

            GamePref.sInstance.mIsFollowSnake = -1;
            DD.DDEvent.SendEvent(GameEventType.SnakeFollowSpeed_跟随速度变化, null);
        }    
    }

    public GameObject GetSnake()
    {
        return mSnake;
    }

    /// <summary>
    /// Reads the rotation shown in the inspector by finding, through reflection, a Transform
    /// property named rotationOrder and a method named GetLocalEulerAngles. It then calls that
    /// method with the order. If either name is not found, the result is Vector3.zero.
    /// </summary>
    private Vector3 GetInspectorRotatiomValue(GameObject go)
    {
        Vector3 vect = Vector3.zero;
        System.Type transType = go.transform.GetType();
        System.Reflection.PropertyInfo[] props = transType.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

        for (int i = 0; i < props.Length; i++)
        {
            if (props[i].Name == "rotationOrder")
            {
                object order = props[i].GetValue(go.transform, null);
                System.Reflection.MethodInfo[] methods = transType.GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

                for (int j = 0; j < methods.Length; j++)
                {
                    if (methods[j].Name == "GetLocalEulerAngles")
                    {
                        object val = methods[j].Invoke(go.transform, new object[] { order });
                        vect = (Vector3)val;
                        break;
                    }
                }
                break;
            }
        }
        return vect;
    }

    public void SetIsFollow(bool aIsFollow)
    {
        mIsFollow = aIsFollow;
    }

    public void SetIsHaveChargedBoltFunc(bool aIsHaveChargedBoltFunc,GameObject aTarget)
    {
        mIsHaveChargedBoltFunc = aIsHaveChargedBoltFunc;
        mChargedBoltFuncTarget = aTarget;
    }

    public void HideLine(object data)
    {
        if (gameObject.GetComponentInChildren<ObstacleController>().GetLine() != null)
        {
            gameObject.GetComponentInChildren<ObstacleController>().GetLine().SetActive(false);
        }

        // Sets both follow fields to their idle values without sending the follow speed event.
        GamePref.sInstance.mIsFollowSnake = -1;
        GamePref.sInstance.mFollowTimer = 25;
    }

    public void SetOriginalAngle()
    {
        mOriginalAngle = GetInspectorRotatiomValue(gameObject);
    }
}
