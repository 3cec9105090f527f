/*
 * Holds the wave settings for a camera post effect with a fixed centre at (0.5, 0.5), and converts
 * the finger image's position into screen pixels.
 */
using UnityEngine;
using DD;

public class NewWaterWaveEffect : PostEffectBase
{
    [SerializeField]
    GameObject mFingerImage;

    private float waveStartTime;
    public float distanceFactor = 60.0f;
    public float timeFactor = -30.0f;
    public float totalFactor = 1.0f;
    public float waveWidth = 0.3f;
    public float waveSpeed = 0.3f;
    private Vector4 startPos = new Vector4(0.5f, 0.5f, 0f, 0f);

    void Start()
    {
        
    }

    void Update()
    {

    }

    Vector2 GetPosition()
    {
        float x = mFingerImage.GetComponent<DD.DDPosition>().GetComputePositionDivice100().x * 100;
        float y = mFingerImage.GetComponent<DD.DDPosition>().GetComputePositionDivice100().y * 100;
		// Treats the coordinate as lying on a 720 by 1280 layout centred on zero and maps it to
		// the screen; for example, x = 0 on a 1080-wide screen gives 540.
		float mNumber_A = Screen.width * ((x + 360) / 720.0f);
		float mNumber_B = Screen.height * ((y + 640) / 1280f);
		return new Vector2(mNumber_A, mNumber_B);
    }
}
