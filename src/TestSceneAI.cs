/*
 * Shows eight test values from the GamePref singleton in a fixed array of UI texts and refreshes
 * them whenever the test-data event fires.
 */
using UnityEngine;
using UnityEngine.UI;
using DD;

public class TestSceneAI : MonoBehaviour
{
    #region 字段/属性
    [SerializeField] private Text[] mTestTexts;
    #endregion
    #region MonoBehavior方法/协程
    void Awake()
    {
        // The listener is added in Awake, and Start draws the texts once, so they are filled
        // before any event arrives.
        DDEvent.AddListener( this ,GameEventType.ShowTestText_修改测试数据, ShowTestText);
    }
    // Use this for initialization
    void Start()
    {
        ShowTestText(null);
    }
    // Update is called once per frame
    void Update()
    {

    }
    #endregion
    #region 自定义方法
    /// <summary>
    /// The array needs at least eight entries in this fixed order.
    /// </summary>
    private void ShowTestText(object data)
    {
        //数据显示
        mTestTexts[0].text =  GamePref.sInstance.mTestDamageValue + "";
        mTestTexts[1].text =  GamePref.sInstance.mTestObstacleHp + "";
        mTestTexts[2].text =  GamePref.sInstance.mTestBulletCount + "";
        mTestTexts[3].text =  GamePref.sInstance.mTestEmissiveFrequency + "";
        mTestTexts[4].text =  GamePref.sInstance.mTestExistenceTime + "";
        // Both speed multiples are shown as a fraction of 20, so 5 displays as 5/20.
        mTestTexts[5].text =  GamePref.sInstance.mTestSnakeSpeedMultiple + "/20";
        mTestTexts[6].text =  GamePref.sInstance.mTestObstacleSpeedMultiple + "/20";
        mTestTexts[7].text =  GamePref.sInstance.mSnakeRotateTimes + "";
    }
    #endregion
}
