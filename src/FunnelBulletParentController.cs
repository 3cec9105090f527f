/*
 * Steers a homing rocket. In Start it picks a random target. SetRotate first makes it orbit a
 * centre point; after the given delay it switches to moving. While moving, Update calls SetMoveDir
 * every frame to choose a rotation axis through mPointCenter that brings the rocket closer to the
 * target, then rotates along that axis. If the target is gone, the rocket removes itself from
 * GamePref's list and is destroyed.
 */
using UnityEngine;
using DD;

public class FunnelBulletParentController : MonoBehaviour {

	[SerializeField]
	int mIndex;
	bool mIsStartMove;
	GameObject mTarget;

	float mRocketRotateSpeed = 2;	//火箭旋转的速度
	bool mIsRocketRotateAround;	//火箭是否绕行
	GameObject mPointCenter;	//火箭绕圈的中心点
	Vector3 mRocketDir = Vector3.zero;	//火箭的方向

	[SerializeField]
	GameObject[] mDirs;
	[SerializeField]
	GameObject mObstacleDir;
	[SerializeField]
	GameObject mTempObstacleDir;
	[SerializeField]
	GameObject mForerunner;

	// Use this for initialization
	void Start () {
		// If there are no obstacles, mTarget stays null, so once movement starts Update destroys
		// the rocket on its first frame.
		FindTarget ();
	}

	// Update is called once per frame
	void Update () {
		if (mIsStartMove) {
			if (mTarget != null) {
				SetMoveDir ();
				// Moves the rocket along an arc around mPointCenter at 60 degrees per second. The
				// axis runs from the centre to mObstacleDir, which SetMoveDir has just placed.
				transform.RotateAround (mPointCenter.transform.position, mObstacleDir.transform.position - mPointCenter.transform.position, Time.deltaTime * 60);
			} else {
				if (GamePref.sInstance.mFunnelBulletParentList.Contains (gameObject)) {
					GamePref.sInstance.mFunnelBulletParentList.Remove (gameObject);
				}
				Destroy (gameObject);
			}
		}
		if (mIsRocketRotateAround) {
			// This orbit turns a fixed number of degrees per frame and is not scaled by
			// Time.deltaTime.
			transform.RotateAround (mPointCenter.transform.position, mRocketDir - mPointCenter.transform.position, mRocketRotateSpeed);
		}
	}

	public void SetIndex(int aIndex) {
		mIndex = aIndex;
	}

	void FindTarget() {
		if (GamePref.sInstance.mShowObstacleParent.Count > 0) {
			// The integer Random.Range excludes its upper bound, so with 3 entries the index is 0,
			// 1 or 2.
			int randomNumber = Random.Range (0, GamePref.sInstance.mShowObstacleParent.Count);
			// The target is the parent of the chosen entry, not the entry itself.
			mTarget = GamePref.sInstance.mShowObstacleParent [randomNumber].transform.parent.gameObject;
		}
	}

	//设置旋转
	public void SetRotate(bool aIsRocketRotateAround,  GameObject aPointCenter, Vector3 aRocketDir, float aTimer) {
		mIsRocketRotateAround = aIsRocketRotateAround;
		mPointCenter = aPointCenter;
		mRocketDir = aRocketDir;

		// If aTimer is 0 or less, the orbit never stops and moving never starts. mPointCenter must
		// also be set here before Update moves the rocket.
		if (aTimer > 0) {
			this.DelayCall (aTimer, () => {
				mIsRocketRotateAround = false;
				mIsStartMove = true;
			});
		}
	}

	//设置调头的方法
	void SetMoveDir() {
		//创建一个目标方向的球方便判断调头方向
		GameObject newDir = Instantiate (mDirs [0]);
		newDir.transform.parent = transform;
		newDir.transform.position = transform.position;
		newDir.transform.localScale = new Vector3(1, 1, 1);
		newDir.name = "Dir";
		GameObject newDirFX = Instantiate (mDirs [1]);
		newDirFX.transform.parent = newDir.transform;
		newDirFX.transform.position = transform.position;
		newDirFX.transform.localScale = new Vector3(1, 1, 1);
		// Turning the helper toward the target makes its child markers' positions encode the
		// direction of the target.
		newDirFX.transform.LookAt (mTarget.transform);


		//获取离焦点最近和最远的立方体
		GameObject nearThroughObstacleDir = newDirFX.GetComponent<NewObstacleDir> ().GetObstacleDirGameObjects () [1];
		newDir.transform.RotateAround (newDir.transform.position, nearThroughObstacleDir.transform.position - newDir.transform.position, 0);
		GameObject backThroughObstacleDir = newDirFX.GetComponent<NewObstacleDir> ().GetObstacleDirGameObjects () [0];
		GameObject frontThroughObstacleDir = newDirFX.GetComponent<NewObstacleDir> ().GetObstacleDirGameObjects () [3];
		// This gives a unit vector from the front marker to the back marker, scaled to 2.7 and
		// offset from the centre. For example, markers 2 apart along x give the centre plus (2.7,
		// 0, 0).
		mTempObstacleDir.transform.position = mPointCenter.transform.position + (backThroughObstacleDir.transform.position - frontThroughObstacleDir.transform.position) / Vector3.Distance (backThroughObstacleDir.transform.position, frontThroughObstacleDir.transform.position) * 2.7f;

		//创建一个试探点判断调头方向
		GameObject newForerunner = Instantiate (mForerunner);
		newForerunner.transform.parent = transform.parent.transform;
		newForerunner.transform.position = transform.position;
		newForerunner.transform.localScale = new Vector3(10, 10, 10);
		float dis = Vector3.Distance (newForerunner.transform.position, mTarget.transform.position);
		// A 10 degree test step about the tentative axis; if it takes the probe farther from the target
		// that axis points the wrong way, so the opposite one is used.
		newForerunner.transform.RotateAround (mPointCenter.transform.position, mTempObstacleDir.transform.position - mPointCenter.transform.position, 10);
		if (Vector3.Distance (newForerunner.transform.position, mTarget.transform.position) > dis) {
			// Uses the mirrored point, which reverses the rotation axis.
			mObstacleDir.transform.position = mPointCenter.transform.position + (-backThroughObstacleDir.transform.position + frontThroughObstacleDir.transform.position) / Vector3.Distance (backThroughObstacleDir.transform.position, frontThroughObstacleDir.transform.position) * 2.7f;
		} else {
			mObstacleDir.transform.position = mTempObstacleDir.transform.position;
		}

		//销毁试探点和目标方向的球
		Destroy (newForerunner);
		Destroy(newDir.gameObject);
	}
}
