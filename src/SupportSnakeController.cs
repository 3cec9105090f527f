/*
 * Runs one support snake head. It orbits a center point set from outside while rotation is
 * enabled, and on a seconds-based timer fires a Bullet whose lanes each carry a pooled projectile
 * picked by the current skin. Start derives both the interval and the lane count from GamePref's
 * mBSUSLevel. SetPointCenter must be called before rotation is enabled. A DestroySupportSnake
 * event registered in Awake removes the head's parent object.
 */
using UnityEngine;

public class SupportSnakeController : MonoBehaviour
{

    /// <summary>
    /// Set by SetPointCenter; FixedUpdate dereferences it whenever mIsRotate is true, and
    /// CreatBullet passes it to Bullet.Move.
    /// </summary>
    GameObject mPointCenter;

    [SerializeField]
    GameObject mSnakeDir;
    bool mIsRotate;

    /// <summary>
    /// Seconds since the last shot, advanced by fixedDeltaTime; the initial 5 is replaced in Start.
    /// </summary>
    float mCreateBulletTimer;
    float mCreateBulletTime = 5;

    [SerializeField]
    GameObject mBullet;
    [SerializeField]
    GameObject mMuzzle;
    [SerializeField]
    GameObject mBulletController;

    public float mRotateSpeed = 0.5f;

    int mSnakeBulletCount = 1;

    void Awake()
    {
        //addEvent
        DD.DDEvent.AddListener(this, GameEventType.DestroySupportSnake_删除支援的蛇头, DestroySupportSnake, null);
    }

    // Use this for initialization
    void Start()
    {
        // Both values are read once, so a later level change affects only newly created snakes.
        mCreateBulletTime = GetCreateBulletTime();

        mSnakeBulletCount = GamePref.sInstance.mBSUSLevel / 10 + 1; //0-9 →1-10
    }

    void FixedUpdate()
    {
        if (mIsRotate)
        {
            // Inside FixedUpdate, Time.deltaTime returns the fixed step, so at 0.02 s the head
            // turns 0.5 × 0.02 × 60 = 0.6 degrees per step about the axis from the center toward
            // mSnakeDir; this runs in every game state.
            transform.RotateAround(mPointCenter.transform.position, mSnakeDir.transform.position - mPointCenter.transform.position, mRotateSpeed * Time.deltaTime * 60);
        }

        // Unlike SubWeaponController, firing here ignores mIsObstacleMove and is timed in seconds;
        // the timer holds its value in the excluded states.
        if (GamePref.sInstance.mGameState != GamePref.GameState.GameOver &&
            GamePref.sInstance.mGameState != GamePref.GameState.SuccseeedAnimation &&
            GamePref.sInstance.mGameState != GamePref.GameState.StartSuccseeed &&
            GamePref.sInstance.mGameState != GamePref.GameState.GameSuccseeed &&
            GamePref.sInstance.mGameState != GamePref.GameState.PauseGame &&
            GamePref.sInstance.mGameState != GamePref.GameState.MainMenu &&
            GamePref.sInstance.mGameState != GamePref.GameState.PlayThrough &&
            GamePref.sInstance.mGameState != GamePref.GameState.StartThrough &&
            GamePref.sInstance.mGameState != GamePref.GameState.EndThrough &&
            GamePref.sInstance.mGameState != GamePref.GameState.Skining)
        {
            mCreateBulletTimer += Time.fixedDeltaTime;
            if (mCreateBulletTimer > mCreateBulletTime)
            {
                GamePool.SpawnPlayAudio_发射子弹的声音(this);
                CreatBullet(mSnakeBulletCount);
                mCreateBulletTimer = 0;
            }
        }
    }
    public void SetIsRotate(bool aIsRotate)
    {
        mIsRotate = aIsRotate;
    }

    public void SetPointCenter(GameObject aPointCenter)
    {
        mPointCenter = aPointCenter;
    }

    void CreatBullet(int aBulletCount)
    {
        if (aBulletCount != 0)
        {
            GameObject bullet = Instantiate(mBullet);
            // The bullet goes under this head's grandparent, outside the parent that
            // DestroySupportSnake destroys, so shots in flight outlive the head.
            bullet.transform.parent = this.transform.parent.parent.transform;
            bullet.transform.localScale = new Vector3(1, 1, 1);
            bullet.transform.position = mMuzzle.transform.position;
            bullet.transform.rotation = mMuzzle.transform.rotation;

            bullet.GetComponent<Bullet>().Move(true, mPointCenter, mSnakeDir.transform.position, GamePref.sInstance.mTestExistenceTime, 2);

            bullet.name = "Bullet";

            for (int i = 0; i < aBulletCount; i++)
            {
                GameObject bulletController = Instantiate(mBulletController);
                bulletController.transform.parent = bullet.transform;
                // Lanes start at full scale 7 with no tween; the mesh is hidden below and the
                // pooled skin object supplies the visual.
                bulletController.transform.localScale = new Vector3(7, 7, 7);
                bulletController.transform.localEulerAngles = new Vector3(90, 0, 0);
                bulletController.transform.localPosition = new Vector3(0, 0, 0);

                if (aBulletCount % 2 == 0)
                {
                    bulletController.name = (i + 1) + "";
                }
                else
                {
                    bulletController.name = (i) + "";
                }

                //非表示
                bulletController.GetComponent<MeshRenderer>().enabled = false;


                GameObject playBulletGo = null;
                // mSkinIndex must be 1–14; any other value leaves playBulletGo null and the
                // reparenting below throws.
                switch (GamePref.sInstance.mSkinIndex)
                {
                    case 1:
                        playBulletGo = GamePool.Spawn蛇皮肤1发射子弹_BulletBlue(this).gameObject;
                        break;
                    case 2:
                        playBulletGo = GamePool.Spawn蛇皮肤2发射子弹_BulletGreen(this).gameObject;
                        break;
                    case 3:
                        playBulletGo = GamePool.Spawn蛇皮肤3发射子弹_BulletPink(this).gameObject;
                        break;
                    case 4:
                        playBulletGo = GamePool.Spawn蛇皮肤4发射子弹_BulletPurple(this).gameObject;
                        break;
                    case 5:
                        playBulletGo = GamePool.Spawn蛇皮肤5发射子弹_BulletRed(this).gameObject;
                        break;
                    case 6:
                        playBulletGo = GamePool.Spawn蛇皮肤6发射子弹_BulletYellow(this).gameObject;
                        break;
                    case 7:
                        playBulletGo = GamePool.Spawn蛇皮肤7发射子弹_LaserBlue(this).gameObject;
                        break;
                    case 8:
                        playBulletGo = GamePool.Spawn蛇皮肤8发射子弹_LaserGreen(this).gameObject;
                        break;
                    case 9:
                        playBulletGo = GamePool.Spawn蛇皮肤9发射子弹_LaserPink(this).gameObject;
                        break;
                    case 10:
                        playBulletGo = GamePool.Spawn蛇皮肤10发射子弹_LaserPurple(this).gameObject;
                        break;
                    case 11:
                        playBulletGo = GamePool.Spawn蛇皮肤11发射子弹_LaserRed(this).gameObject;
                        break;
                    case 12:
                        playBulletGo = GamePool.Spawn蛇皮肤12发射子弹_LaserYellow(this).gameObject;
                        break;
                    case 13:
                        playBulletGo = GamePool.Spawn蛇皮肤13发射子弹_BulletCyan(this).gameObject;
                        break;
                    case 14:
                        playBulletGo = GamePool.Spawn蛇皮肤14发射子弹_LaserCyan(this).gameObject;
                        break;
                }

                playBulletGo.transform.parent = bulletController.transform;
                playBulletGo.transform.localPosition = new Vector3(0, 0, 0);
                // −90 on X cancels the controller's 90, so the projectile's rotation matches the
                // bullet's.
                playBulletGo.transform.localEulerAngles = new Vector3(-90, 0, 0);
                playBulletGo.transform.localScale = new Vector3(14.28f, 14.28f, 14.28f);
                // Clears trail points left from the pooled object's previous use, so no streak is
                // drawn from its old position.
                if (playBulletGo.GetComponentInChildren<TrailRenderer>() != null)
                {
                    playBulletGo.GetComponentInChildren<TrailRenderer>().Clear();
                }

                // The controller keeps a reference to its visual before the Bullet registers the
                // controller as a lane.
                bulletController.GetComponent<BulletController>().SetSpawnBulletObect(playBulletGo);

                bullet.GetComponent<Bullet>().AddBullet(bulletController);
            }

            // Set once, after every lane has been added.
            bullet.GetComponent<Bullet>().SetIsDivergence(true);
        }
    }
    /// <summary>
    /// Called through the event registered in Awake; destroys the parent and everything under it.
    /// </summary>
    public void DestroySupportSnake(object data)
    {
        Destroy(this.transform.parent.gameObject);
    }

    //按UpgradeSystem中的float发射间隔表取一个值作为攻速倒数（主武器）
    float GetCreateBulletTime()
    {
        // Interval in seconds is lanes divided by the table's speed value, floored at 0.1 s: speed
        // 4 at level 15 gives 2 lanes and 2 / 4 = 0.5 s, so more lanes stretch the gap. Speed 30
        // with 1 lane gives 0.033, raised to 0.1. A speed of 0 gives an infinite interval, so no
        // shot fires.
        float ret = 0;
        float tret = UpgradeSystem.GetBSUSSpeedValue(GamePref.sInstance.mBSUSLevel);//0-99
        int addbullet = GamePref.sInstance.mBSUSLevel / 10 + 1;  //0-9 → 1-10
        if (addbullet > 10) //小于10不需要处理
        {
            addbullet = 10;
        }
        ret = 1.0f / (tret * 1.0f / addbullet);

        if(ret < 0.1f)
        {
            ret = 0.1f;
        }
        return ret;
    }
}
