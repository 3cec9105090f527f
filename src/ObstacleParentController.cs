/*
 * Builds, spawns and reveals the obstacle objects for a level, keeping their bookkeeping in the
 * shared GamePref.sInstance lists. CreateObstacle needs SetObstaclePosition to have supplied spawn
 * points first. It sets the obstacle HP for the level and picks a prefab index for each slot from
 * the level's fixed layout or from CreateRule. It then parks every spawned parent inactive in the
 * hidden list. FixedUpdate calls ShowObstacle periodically, which moves hidden parents onto free
 * points in the far half of the field and into the shown list. CreateDivisionObstacle adds smaller
 * split-off obstacles straight into the shown list and continues the shared numbering.
 */
using UnityEngine;
using System.Collections.Generic;
using DD;

public class ObstacleParentController : MonoBehaviour {

	/// <summary>
	/// Prefabs indexed directly by the type code chosen in CreateObstacle. Codes reach at least 16
	/// (the higher variant values) and 7 to 10 (the division range), so the array must cover every
	/// code the level rules can produce.
	/// </summary>
	[SerializeField]
	private GameObject[] mObstaclePrefab;

	/// <summary>
	/// Container prefab instantiated once per obstacle. It must carry a NewObstacleParent
	/// component, which every spawn path fetches with GetComponent.
	/// </summary>
	[SerializeField]
	private GameObject mObstacleParentPrefab;

    /// <summary>
    /// Scene point that obstacles face via LookAt. It is also passed to each NewObstacleParent.
    /// </summary>
    [SerializeField]
    private GameObject mPointCenter;

    /// <summary>
    /// Camera object whose distance from a point decides both where obstacles may appear in
    /// ShowObstacle and the SetDir flag in CreateDivisionObstacle.
    /// </summary>
    [SerializeField]
    private GameObject mCameraGameObject;

	/// <summary>
	/// Candidate spawn and show positions. SetObstaclePosition replaces this with the caller's list
	/// reference, so later changes to that list are seen here.
	/// </summary>
	private List<Vector3> mObstaclePosition = new List<Vector3>();

    /// <summary>
    /// Snake objects forwarded unchanged to every obstacle parent through SetSnakeDate.
    /// </summary>
    [SerializeField]
	private GameObject[] mSnakeGameObject;

	[SerializeField]
	private GameObject mSnakeUpGameObject;

	/// <summary>
	/// Forwarded unchanged to every obstacle parent through SetSnakeFront.
	/// </summary>
	[SerializeField]
	private GameObject[] mSnakeFront;

    /// <summary>
    /// Counts FixedUpdate steps while obstacles are allowed to move. It is reset to zero each time
    /// ShowObstacle fires.
    /// </summary>
    private float mTimer;

    /// <summary>
    /// Marker objects moved onto the first show candidates found in ShowObstacle. Indexes 0 to 8
    /// are written, so up to nine markers are used.
    /// </summary>
    [SerializeField]
	private GameObject[] mTmpShowGameObjects;

	/// <summary>
	/// Two reference points. ShowObstacle only accepts positions nearer to element 1 than to
	/// element 0, which splits the field in two.
	/// </summary>
	[SerializeField]
	private GameObject[] mObstanceShowPos;

	/// <summary>
	/// Point set handed to every obstacle parent via SetTmpPoint and returned by GetTmpPoint.
	/// </summary>
	[SerializeField]
	private GameObject[] mTmpPoint;


    private void Start ()
	{
			
	}

    /// <summary>
    /// Runs at the fixed physics rate, so the reveal interval is counted in physics steps rather
    /// than frames or seconds.
    /// </summary>
    private void FixedUpdate ()
	{
		if (GamePref.sInstance.mIsObstacleMove) {

            // Only counts while GamePref allows obstacle movement, so paused time does not bring
            // the next reveal closer.
            mTimer ++;

            // The check is strictly greater than 150, so ShowObstacle fires on the 151st step. At
            // Unity's default 0.02 s fixed timestep that is a little over three seconds.
            if (mTimer > 150) {

                ShowObstacle (3);
                mTimer = 0;
            }
		}      
    }

	/// <summary>
	/// Must be called before CreateObstacle and ShowObstacle, which both read mObstaclePosition.
	/// CreateObstacle indexes the list randomly, so it must not be empty.
	/// </summary>
	public void SetObstaclePosition(List<Vector3> aObstaclePosition)
	{
		mObstaclePosition = aObstaclePosition;
	}

    /// <summary>
    /// Builds aObstacleCount hidden obstacle parents for the current MaxOpenedLevel. First it fixes
    /// the per-run variant choices, then the HP, then it resets the shared lists. Each slot gets a
    /// prefab index from the level's layout, and the obstacle is wired up and left inactive until
    /// ShowObstacle reveals it.
    /// </summary>
    public void CreateObstacle(int aObstacleCount)
	{

		// A value of -1 marks a variant not yet chosen. Each choice is made once and then kept in
		// GamePref, so later calls reuse the same variants until something resets them.
		if (GamePref.sInstance.mDivisionType == -1) {

			// The integer Random.Range excludes its upper bound, so this yields 0 to 3. The
			// division prefab index 7 plus this value therefore falls in 7 to 10.
			GamePref.sInstance.mDivisionType = UnityEngine.Random.Range (0, 4);

		}

		// Each two-way pick below draws 0 or 1 and stores one of two fixed prefab indexes. For
		// example, a draw of 1 here stores 12 as the following type.
		if (GamePref.sInstance.mFollowingType == -1) {

			int tempStrNum = UnityEngine.Random.Range (0, 2);

			if (tempStrNum == 0) {

				GamePref.sInstance.mFollowingType = 1;

			} else {

				GamePref.sInstance.mFollowingType = 12;
			}

		}

		if (GamePref.sInstance.mAddBloodType == -1) {

			int tempStrNum = UnityEngine.Random.Range (0, 2);

			if (tempStrNum == 0) {

				GamePref.sInstance.mAddBloodType = 2;

			} else {

				GamePref.sInstance.mAddBloodType = 13;
			}

		}

		if (GamePref.sInstance.mMoveType == -1) {

			int tempStrNum = UnityEngine.Random.Range (0, 2);

			if (tempStrNum == 0) {

				GamePref.sInstance.mMoveType = 6;

			} else {

				GamePref.sInstance.mMoveType = 11;
			}
		}

		if (GamePref.sInstance.mSelfDetonateType == -1) {

			int tempStrNum = UnityEngine.Random.Range (0, 2);

			if (tempStrNum == 0) {

				GamePref.sInstance.mSelfDetonateType = 3;

			} else {

				GamePref.sInstance.mSelfDetonateType = 16;
			}

		}

		if (GamePref.sInstance.mMagnifiedType == -1) {

			int tempStrNum = UnityEngine.Random.Range (0, 2);

			if (tempStrNum == 0) {

				GamePref.sInstance.mMagnifiedType = 4;

			} else {

				GamePref.sInstance.mMagnifiedType = 14;
			}

		}

		if (GamePref.sInstance.mSelfRotationType == -1) {

			int tempStrNum = UnityEngine.Random.Range (0, 2);

			if (tempStrNum == 0) {

				GamePref.sInstance.mSelfRotationType = 5;

			} else {

				GamePref.sInstance.mSelfRotationType = 15;
			}

		}

		// The number of slots forced to the division prefab after a level's fixed opening slots.
		int restPassCount = 0;

		// Below level 20 this is 1 or 2. From level 20 on it is 1 to 4, because Random.Range
		// excludes the upper bound.
		if (GamePref.sInstance.MaxOpenedLevel < 20) {

			restPassCount = UnityEngine.Random.Range (1, 3);

		} else {

			restPassCount = UnityEngine.Random.Range (1, 5);

		}

        // HP is computed before the lists are cleared and uses the full count, so every obstacle
        // created below shares this one HP value.
        SetCurrentObstacleHp(aObstacleCount);

        // The three shared lists are emptied so obstacles from a previous build are no longer
        // tracked. The objects themselves are not destroyed here.
        GamePref.sInstance.mObstacleParent.Clear();

        GamePref.sInstance.mHideObstacleParent.Clear();

		GamePref.sInstance.mShowObstacleParent.Clear();

		GamePref.sInstance.mObstacleNumber = 0;

        // Seeds the running counter that CreateDivisionObstacle uses to name split obstacles after
        // these, for example names starting at "10" after ten base obstacles.
        GamePref.sInstance.mSubObstacleNumber = aObstacleCount;

        // Slots are filled in index order, and the level branches below assign fixed types to the
        // low indexes. Obstacle i's type therefore depends on its position in this loop.
        for (int i = 0; i < aObstacleCount; i++) {
            
            GameObject tempGo = GameObject.Instantiate(mObstacleParentPrefab);

            tempGo.transform.parent = transform;

            // Positions are drawn with replacement, so two obstacles can start on the same point.
            // ShowObstacle moves them to distinct points when revealing them.
            tempGo.transform.position = mObstaclePosition[UnityEngine.Random.Range(0, mObstaclePosition.Count)];

            tempGo.transform.localScale = new Vector3(1, 1, 1);

            // The name is the slot index as a string, which keeps names unique within one build.
            tempGo.name = i + string.Empty;

			int tempStrTmp = 0;

			// Levels 1, 2 and 5 use the test i <= restPassCount, so slots 0 through restPassCount
			// are all division prefabs. With restPassCount 2 that is three slots, 0, 1 and 2.
			if (GamePref.sInstance.MaxOpenedLevel == 1 || GamePref.sInstance.MaxOpenedLevel == 2 || GamePref.sInstance.MaxOpenedLevel == 5) {

				if (i <= restPassCount) {

					tempStrTmp = 7 + GamePref.sInstance.mDivisionType;

				} else {

					// CreateRule returns a category code. Codes 1 to 7 are mapped below to the
					// variant chosen for this run, and any other value is used as the prefab index
					// unchanged.
					tempStrTmp = CreateRule.Instance.ObstacleCreateRule (GamePref.sInstance.MaxOpenedLevel);

					// The same code-to-variant mapping is repeated in every level branch. A change
					// to one mapping has to be made in all of them to stay consistent.
					switch (tempStrTmp) {

					case 1:
						tempStrTmp = GamePref.sInstance.mFollowingType;
						break;
					case 2:
						tempStrTmp = GamePref.sInstance.mAddBloodType;
						break;
					case 3:
						tempStrTmp = GamePref.sInstance.mSelfDetonateType;
						break;
					case 4:
						tempStrTmp = GamePref.sInstance.mMagnifiedType;
						break;
					case 5:
						tempStrTmp = GamePref.sInstance.mSelfRotationType;
						break;
					case 6:
						tempStrTmp = GamePref.sInstance.mMoveType;
						break;
					case 7:
						tempStrTmp = 7 + GamePref.sInstance.mDivisionType;
						break;
					// An unmatched code falls through and is used directly as the mObstaclePrefab
					// index.
					default:
						break;

					}
				}

			} else if (GamePref.sInstance.MaxOpenedLevel == 3 || GamePref.sInstance.MaxOpenedLevel == 4) {

				// Levels 3 and 4 layout: slot 0 uses prefab 0 and slot 1 the move variant. Slots 2
				// through 1 + restPassCount are division, and the rest come from CreateRule. With
				// restPassCount 2, slots 2 and 3 are division.
				if (i == 0) {

					tempStrTmp = 0;

				} else if (i == 1) {

					tempStrTmp = GamePref.sInstance.mMoveType;

				} else if (i > 1 && i <= 1 + restPassCount) {

					tempStrTmp = 7 + GamePref.sInstance.mDivisionType;

				} else {

					tempStrTmp = CreateRule.Instance.ObstacleCreateRule (GamePref.sInstance.MaxOpenedLevel);

					switch (tempStrTmp) {

					case 1:
						tempStrTmp = GamePref.sInstance.mFollowingType;
						break;
					case 2:
						tempStrTmp = GamePref.sInstance.mAddBloodType;
						break;
					case 3:
						tempStrTmp = GamePref.sInstance.mSelfDetonateType;
						break;
					case 4:
						tempStrTmp = GamePref.sInstance.mMagnifiedType;
						break;
					case 5:
						tempStrTmp = GamePref.sInstance.mSelfRotationType;
						break;
					case 6:
						tempStrTmp = GamePref.sInstance.mMoveType;
						break;
					case 7:
						tempStrTmp = 7 + GamePref.sInstance.mDivisionType;
						break;
					default:
						break;

					}
				}

			} else if (GamePref.sInstance.MaxOpenedLevel == 6 || GamePref.sInstance.MaxOpenedLevel == 7 || GamePref.sInstance.MaxOpenedLevel == 8) {

				//  随机安排 Follow

				if (i == 0) {

					tempStrTmp = 0;

				} else if (i == 1) {

					// Levels 6 to 8 use the same shape as levels 3 and 4, but slot 1 holds the
					// following variant instead of move.
					tempStrTmp = GamePref.sInstance.mFollowingType;

				} else if (i > 1 && i <= 1 + restPassCount) {

					tempStrTmp = 7 + GamePref.sInstance.mDivisionType;

				} else {

					tempStrTmp = CreateRule.Instance.ObstacleCreateRule (GamePref.sInstance.MaxOpenedLevel);

					switch (tempStrTmp) {

					case 1:
						tempStrTmp = GamePref.sInstance.mFollowingType;
						break;
					case 2:
						tempStrTmp = GamePref.sInstance.mAddBloodType;
						break;
					case 3:
						tempStrTmp = GamePref.sInstance.mSelfDetonateType;
						break;
					case 4:
						tempStrTmp = GamePref.sInstance.mMagnifiedType;
						break;
					case 5:
						tempStrTmp = GamePref.sInstance.mSelfRotationType;
						break;
					case 6:
						tempStrTmp = GamePref.sInstance.mMoveType;
						break;
					case 7:
						tempStrTmp = 7 + GamePref.sInstance.mDivisionType;
						break;
					default:
						break;

					}
				}

			} else if (GamePref.sInstance.MaxOpenedLevel == 9) {

				// Level 9 puts prefab 0, following and move in slots 0 to 2. Division fills slots
				// 3 through 2 + restPassCount, for example 3 and 4 when restPassCount is 2.
				if (i == 0) {

					tempStrTmp = 0;

				} else if (i == 1) {

					tempStrTmp = GamePref.sInstance.mFollowingType;

				} else if (i == 2) {

					tempStrTmp = GamePref.sInstance.mMoveType;

				} else if (i > 2 && i <= 2 + restPassCount) {

					tempStrTmp = 7 + GamePref.sInstance.mDivisionType;

				} else {

					tempStrTmp = CreateRule.Instance.ObstacleCreateRule (GamePref.sInstance.MaxOpenedLevel);

					switch (tempStrTmp) {

					case 1:
						tempStrTmp = GamePref.sInstance.mFollowingType;
						break;
					case 2:
						tempStrTmp = GamePref.sInstance.mAddBloodType;
						break;
					case 3:
						tempStrTmp = GamePref.sInstance.mSelfDetonateType;
						break;
					case 4:
						tempStrTmp = GamePref.sInstance.mMagnifiedType;
						break;
					case 5:
						tempStrTmp = GamePref.sInstance.mSelfRotationType;
						break;
					case 6:
						tempStrTmp = GamePref.sInstance.mMoveType;
						break;
					case 7:
						tempStrTmp = 7 + GamePref.sInstance.mDivisionType;
						break;
					default:
						break;

					}
				}

			} else if (GamePref.sInstance.MaxOpenedLevel == 10) {

				//  随机安排 Follow 与 Blood

				if (i == 0) {

					// Level 10 has four fixed slots: prefab 0, following, add-blood and move.
					// Division starts at slot 4.
					tempStrTmp = 0;

				} else if (i == 1) {

					tempStrTmp = GamePref.sInstance.mFollowingType;

				} else if (i == 2) {

					tempStrTmp = GamePref.sInstance.mAddBloodType;

				} else if (i == 3) {

					tempStrTmp = GamePref.sInstance.mMoveType;

				} else if (i > 3 && i <= 3 + restPassCount) {

					tempStrTmp = 7 + GamePref.sInstance.mDivisionType;

				} else {

					tempStrTmp = CreateRule.Instance.ObstacleCreateRule (GamePref.sInstance.MaxOpenedLevel);

					switch (tempStrTmp) {

					case 1:
						tempStrTmp = GamePref.sInstance.mFollowingType;
						break;
					case 2:
						tempStrTmp = GamePref.sInstance.mAddBloodType;
						break;
					case 3:
						tempStrTmp = GamePref.sInstance.mSelfDetonateType;
						break;
					case 4:
						tempStrTmp = GamePref.sInstance.mMagnifiedType;
						break;
					case 5:
						tempStrTmp = GamePref.sInstance.mSelfRotationType;
						break;
					case 6:
						tempStrTmp = GamePref.sInstance.mMoveType;
						break;
					case 7:
						tempStrTmp = 7 + GamePref.sInstance.mDivisionType;
						break;
					default:
						break;

					}
				}

						

			} else if (GamePref.sInstance.MaxOpenedLevel == 11 || 
				GamePref.sInstance.MaxOpenedLevel == 12 || GamePref.sInstance.MaxOpenedLevel == 13 || GamePref.sInstance.MaxOpenedLevel == 14) {

				//  随机安排 Follow 与 Move

				if (i == 0) {

					// Levels 11 to 14 begin directly with the move variant in slot 0, with no
					// prefab-0 slot, followed by following and add-blood.
					tempStrTmp = GamePref.sInstance.mMoveType;

				} else if (i == 1) {

					tempStrTmp = GamePref.sInstance.mFollowingType;

				} else if (i == 2) {

					tempStrTmp = GamePref.sInstance.mAddBloodType;

				} else if (i > 2 && i <= 2 + restPassCount) {

					tempStrTmp = 7 + GamePref.sInstance.mDivisionType;

				} else {

					tempStrTmp = CreateRule.Instance.ObstacleCreateRule (GamePref.sInstance.MaxOpenedLevel);

					switch (tempStrTmp) {

					case 1:
						tempStrTmp = GamePref.sInstance.mFollowingType;
						break;
					case 2:
						tempStrTmp = GamePref.sInstance.mAddBloodType;
						break;
					case 3:
						tempStrTmp = GamePref.sInstance.mSelfDetonateType;
						break;
					case 4:
						tempStrTmp = GamePref.sInstance.mMagnifiedType;
						break;
					case 5:
						tempStrTmp = GamePref.sInstance.mSelfRotationType;
						break;
					case 6:
						tempStrTmp = GamePref.sInstance.mMoveType;
						break;
					case 7:
						tempStrTmp = 7 + GamePref.sInstance.mDivisionType;
						break;
					default:
						break;

					}
				}

			} else if (GamePref.sInstance.MaxOpenedLevel == 15) {

				//  随机安排 Follow 与 Move

				if (i == 0) {

					// Level 15 has five fixed slots, 0 to 4, so division covers slots 5 through 4
					// + restPassCount.
					tempStrTmp = 0;

				} else if (i == 1) {

					tempStrTmp = GamePref.sInstance.mFollowingType;

				} else if (i == 2) {

					tempStrTmp = GamePref.sInstance.mAddBloodType;

				} else if (i == 3) {

					tempStrTmp = GamePref.sInstance.mSelfDetonateType;

				} else if (i == 4) {

					tempStrTmp = GamePref.sInstance.mMoveType;

				} else if (i > 4 && i <= 4 + restPassCount) {

					tempStrTmp = 7 + GamePref.sInstance.mDivisionType;

				} else {

					tempStrTmp = CreateRule.Instance.ObstacleCreateRule (GamePref.sInstance.MaxOpenedLevel);

					switch (tempStrTmp) {

					case 1:
						tempStrTmp = GamePref.sInstance.mFollowingType;
						break;
					case 2:
						tempStrTmp = GamePref.sInstance.mAddBloodType;
						break;
					case 3:
						tempStrTmp = GamePref.sInstance.mSelfDetonateType;
						break;
					case 4:
						tempStrTmp = GamePref.sInstance.mMagnifiedType;
						break;
					case 5:
						tempStrTmp = GamePref.sInstance.mSelfRotationType;
						break;
					case 6:
						tempStrTmp = GamePref.sInstance.mMoveType;
						break;
					case 7:
						tempStrTmp = 7 + GamePref.sInstance.mDivisionType;
						break;
					default:
						break;

					}
				}

			} else if (GamePref.sInstance.MaxOpenedLevel == 16 || 
				GamePref.sInstance.MaxOpenedLevel == 17 || GamePref.sInstance.MaxOpenedLevel == 18 || GamePref.sInstance.MaxOpenedLevel == 19) {

				//  随机安排 Move

				if (i == 0) {

					// Levels 16 to 19 open with move, add-blood and self-detonate. Division fills
					// from slot 3.
					tempStrTmp = GamePref.sInstance.mMoveType;

				} else if (i == 1) {

					tempStrTmp = GamePref.sInstance.mAddBloodType;

				} else if (i == 2) {

					tempStrTmp = GamePref.sInstance.mSelfDetonateType;

				} else if (i > 2 && i <= 2 + restPassCount) {

					tempStrTmp = 7 + GamePref.sInstance.mDivisionType;

				} else {

					tempStrTmp = CreateRule.Instance.ObstacleCreateRule (GamePref.sInstance.MaxOpenedLevel);

					switch (tempStrTmp) {

					case 1:
						tempStrTmp = GamePref.sInstance.mFollowingType;
						break;
					case 2:
						tempStrTmp = GamePref.sInstance.mAddBloodType;
						break;
					case 3:
						tempStrTmp = GamePref.sInstance.mSelfDetonateType;
						break;
					case 4:
						tempStrTmp = GamePref.sInstance.mMagnifiedType;
						break;
					case 5:
						tempStrTmp = GamePref.sInstance.mSelfRotationType;
						break;
					case 6:
						tempStrTmp = GamePref.sInstance.mMoveType;
						break;
					case 7:
						tempStrTmp = 7 + GamePref.sInstance.mDivisionType;
						break;
					default:
						break;

					}
				}

			} else if (GamePref.sInstance.MaxOpenedLevel == 20) {

				//  随机安排 Move

				if (i == 0) {

					// Level 20 extends that opening with the magnified variant in slot 3.
					// restPassCount here comes from the 1-to-4 range because the level is at least
					// 20.
					tempStrTmp = GamePref.sInstance.mMoveType;

				} else if (i == 1) {

					tempStrTmp = GamePref.sInstance.mAddBloodType;

				} else if (i == 2) {

					tempStrTmp = GamePref.sInstance.mSelfDetonateType;

				} else if (i == 3) {

					tempStrTmp = GamePref.sInstance.mMagnifiedType;

				} else if (i > 3 && i <= 3 + restPassCount) {

					tempStrTmp = 7 + GamePref.sInstance.mDivisionType;

				} else {

					tempStrTmp = CreateRule.Instance.ObstacleCreateRule (GamePref.sInstance.MaxOpenedLevel);

					switch (tempStrTmp) {

					case 1:
						tempStrTmp = GamePref.sInstance.mFollowingType;
						break;
					case 2:
						tempStrTmp = GamePref.sInstance.mAddBloodType;
						break;
					case 3:
						tempStrTmp = GamePref.sInstance.mSelfDetonateType;
						break;
					case 4:
						tempStrTmp = GamePref.sInstance.mMagnifiedType;
						break;
					case 5:
						tempStrTmp = GamePref.sInstance.mSelfRotationType;
						break;
					case 6:
						tempStrTmp = GamePref.sInstance.mMoveType;
						break;
					case 7:
						tempStrTmp = 7 + GamePref.sInstance.mDivisionType;
						break;
					default:
						break;

					}
				}

			}  else if (GamePref.sInstance.MaxOpenedLevel == 21 || 
				GamePref.sInstance.MaxOpenedLevel == 22 || GamePref.sInstance.MaxOpenedLevel == 23 || GamePref.sInstance.MaxOpenedLevel == 24) {

				//  随机安排 Move

				if (i == 0) {

					// Levels 21 to 24 replace add-blood with self-detonate and magnified after the
					// move slot.
					tempStrTmp = GamePref.sInstance.mMoveType;

				} else if (i == 1) {

					tempStrTmp = GamePref.sInstance.mSelfDetonateType;

				} else if (i == 2) {

					tempStrTmp = GamePref.sInstance.mMagnifiedType;

				} else if (i  > 2 && i <= 2 + restPassCount) {

					tempStrTmp = 7 + GamePref.sInstance.mDivisionType;

				} else {

					tempStrTmp = CreateRule.Instance.ObstacleCreateRule (GamePref.sInstance.MaxOpenedLevel);

					switch (tempStrTmp) {

					case 1:
						tempStrTmp = GamePref.sInstance.mFollowingType;
						break;
					case 2:
						tempStrTmp = GamePref.sInstance.mAddBloodType;
						break;
					case 3:
						tempStrTmp = GamePref.sInstance.mSelfDetonateType;
						break;
					case 4:
						tempStrTmp = GamePref.sInstance.mMagnifiedType;
						break;
					case 5:
						tempStrTmp = GamePref.sInstance.mSelfRotationType;
						break;
					case 6:
						tempStrTmp = GamePref.sInstance.mMoveType;
						break;
					case 7:
						tempStrTmp = 7 + GamePref.sInstance.mDivisionType;
						break;
					default:
						break;

					}
				}

			} else if (GamePref.sInstance.MaxOpenedLevel == 25) {

				//  随机安排 Move

				if (i == 0) {

					// Level 25 adds self-rotation as a fourth fixed slot after move, self-detonate
					// and magnified.
					tempStrTmp = GamePref.sInstance.mMoveType;

				} else if (i == 1) {

					tempStrTmp = GamePref.sInstance.mSelfDetonateType;

				} else if (i == 2) {

					tempStrTmp = GamePref.sInstance.mMagnifiedType;

				} else if (i == 3) {

					tempStrTmp = GamePref.sInstance.mSelfRotationType;

				} else if (i > 3 && i <= 3 +restPassCount) {

					tempStrTmp = 7 + GamePref.sInstance.mDivisionType;

				} else {

					tempStrTmp = CreateRule.Instance.ObstacleCreateRule (GamePref.sInstance.MaxOpenedLevel);

					switch (tempStrTmp) {

					case 1:
						tempStrTmp = GamePref.sInstance.mFollowingType;
						break;
					case 2:
						tempStrTmp = GamePref.sInstance.mAddBloodType;
						break;
					case 3:
						tempStrTmp = GamePref.sInstance.mSelfDetonateType;
						break;
					case 4:
						tempStrTmp = GamePref.sInstance.mMagnifiedType;
						break;
					case 5:
						tempStrTmp = GamePref.sInstance.mSelfRotationType;
						break;
					case 6:
						tempStrTmp = GamePref.sInstance.mMoveType;
						break;
					case 7:
						tempStrTmp = 7 + GamePref.sInstance.mDivisionType;
						break;
					default:
						break;

					}
				}

			} else if (GamePref.sInstance.MaxOpenedLevel == 26 || 
				GamePref.sInstance.MaxOpenedLevel == 27 || GamePref.sInstance.MaxOpenedLevel == 28 || GamePref.sInstance.MaxOpenedLevel == 29) {

				//  随机安排 Move

				if (i == 0) {

					// Levels 26 to 29 open with move, magnified and self-rotation.
					tempStrTmp = GamePref.sInstance.mMoveType;

				} else if (i == 1) {

					tempStrTmp = GamePref.sInstance.mMagnifiedType;

				} else if (i == 2) {

					tempStrTmp = GamePref.sInstance.mSelfRotationType;

				} else if (i > 2 && i <= 2 + restPassCount) {

					tempStrTmp = 7 + GamePref.sInstance.mDivisionType;

				} else {

					tempStrTmp = CreateRule.Instance.ObstacleCreateRule (GamePref.sInstance.MaxOpenedLevel);

					switch (tempStrTmp) {

					case 1:
						tempStrTmp = GamePref.sInstance.mFollowingType;
						break;
					case 2:
						tempStrTmp = GamePref.sInstance.mAddBloodType;
						break;
					case 3:
						tempStrTmp = GamePref.sInstance.mSelfDetonateType;
						break;
					case 4:
						tempStrTmp = GamePref.sInstance.mMagnifiedType;
						break;
					case 5:
						tempStrTmp = GamePref.sInstance.mSelfRotationType;
						break;
					case 6:
						tempStrTmp = GamePref.sInstance.mMoveType;
						break;
					case 7:
						tempStrTmp = 7 + GamePref.sInstance.mDivisionType;
						break;
					default:
						break;

					}
				}

			} else if (GamePref.sInstance.MaxOpenedLevel == 30) {

				//  随机安排 Move

				if (i == 0) {

					tempStrTmp = GamePref.sInstance.mMoveType;

				} else if (i == 1) {

					tempStrTmp = GamePref.sInstance.mMagnifiedType;

				} else if (i == 2) {

					tempStrTmp = GamePref.sInstance.mSelfRotationType;

				} else if (i == 3) {

					// In level 30, slot 3 is assigned division explicitly and the range below also
					// starts at slot 4. Division therefore covers slots 3 through 3 +
					// restPassCount, one more slot than restPassCount.
					tempStrTmp = 7 + GamePref.sInstance.mDivisionType;

				} else if (i > 3 && i <= 3 + restPassCount) {

					tempStrTmp = 7 + GamePref.sInstance.mDivisionType;

				} else {

					tempStrTmp = CreateRule.Instance.ObstacleCreateRule (GamePref.sInstance.MaxOpenedLevel);

					switch (tempStrTmp) {

					case 1:
						tempStrTmp = GamePref.sInstance.mFollowingType;
						break;
					case 2:
						tempStrTmp = GamePref.sInstance.mAddBloodType;
						break;
					case 3:
						tempStrTmp = GamePref.sInstance.mSelfDetonateType;
						break;
					case 4:
						tempStrTmp = GamePref.sInstance.mMagnifiedType;
						break;
					case 5:
						tempStrTmp = GamePref.sInstance.mSelfRotationType;
						break;
					case 6:
						tempStrTmp = GamePref.sInstance.mMoveType;
						break;
					case 7:
						tempStrTmp = 7 + GamePref.sInstance.mDivisionType;
						break;
					default:
						break;

					}
				}

			} else if (GamePref.sInstance.MaxOpenedLevel == 31 || 
				GamePref.sInstance.MaxOpenedLevel == 32 || GamePref.sInstance.MaxOpenedLevel == 33 || GamePref.sInstance.MaxOpenedLevel == 34) {

				//  随机安排 Move

				if (i == 0) {

					tempStrTmp = GamePref.sInstance.mMoveType;

				} else if (i == 1) {

					tempStrTmp = GamePref.sInstance.mSelfRotationType;

				} else if (i == 2) {

					// Levels 31 to 34 likewise make slot 2 division before the range starting at
					// 3, giving restPassCount + 1 division slots.
					tempStrTmp = 7 + GamePref.sInstance.mDivisionType;

				} else if (i > 2 && i <= 2 + restPassCount) {

					tempStrTmp = 7 + GamePref.sInstance.mDivisionType;

				} else {

					tempStrTmp = CreateRule.Instance.ObstacleCreateRule (GamePref.sInstance.MaxOpenedLevel);

					switch (tempStrTmp) {

					case 1:
						tempStrTmp = GamePref.sInstance.mFollowingType;
						break;
					case 2:
						tempStrTmp = GamePref.sInstance.mAddBloodType;
						break;
					case 3:
						tempStrTmp = GamePref.sInstance.mSelfDetonateType;
						break;
					case 4:
						tempStrTmp = GamePref.sInstance.mMagnifiedType;
						break;
					case 5:
						tempStrTmp = GamePref.sInstance.mSelfRotationType;
						break;
					case 6:
						tempStrTmp = GamePref.sInstance.mMoveType;
						break;
					case 7:
						tempStrTmp = 7 + GamePref.sInstance.mDivisionType;
						break;
					default:
						break;

					}
				}

			} else if (GamePref.sInstance.MaxOpenedLevel == 35) {

				//  随机安排 Move

				if (i == 0) {

					// Level 35 interleaves prefab 0, self-rotation, division and move in slots 0
					// to 3. Division then continues from slot 4.
					tempStrTmp = 0;

				} else if (i == 1) {

					tempStrTmp = GamePref.sInstance.mSelfRotationType;

				} else if (i == 2) {

					tempStrTmp = 7 + GamePref.sInstance.mDivisionType;

				} else if (i == 3) {

					tempStrTmp =  GamePref.sInstance.mMoveType;

				} else if (i > 3 && i <= 3 + restPassCount) {

					tempStrTmp = 7 + GamePref.sInstance.mDivisionType;

				} else {

					tempStrTmp = CreateRule.Instance.ObstacleCreateRule (GamePref.sInstance.MaxOpenedLevel);

					switch (tempStrTmp) {

					case 1:
						tempStrTmp = GamePref.sInstance.mFollowingType;
						break;
					case 2:
						tempStrTmp = GamePref.sInstance.mAddBloodType;
						break;
					case 3:
						tempStrTmp = GamePref.sInstance.mSelfDetonateType;
						break;
					case 4:
						tempStrTmp = GamePref.sInstance.mMagnifiedType;
						break;
					case 5:
						tempStrTmp = GamePref.sInstance.mSelfRotationType;
						break;
					case 6:
						tempStrTmp = GamePref.sInstance.mMoveType;
						break;
					case 7:
						tempStrTmp = 7 + GamePref.sInstance.mDivisionType;
						break;
					default:
						break;

					}
				}

			}  else {

				// Any level not listed above, including every level past 35, takes every slot from
				// CreateRule with no fixed opening.
				tempStrTmp = CreateRule.Instance.ObstacleCreateRule (GamePref.sInstance.MaxOpenedLevel);

				switch (tempStrTmp) {

				case 1:
					tempStrTmp = GamePref.sInstance.mFollowingType;
					break;
				case 2:
					tempStrTmp = GamePref.sInstance.mAddBloodType;
					break;
				case 3:
					tempStrTmp = GamePref.sInstance.mSelfDetonateType;
					break;
				case 4:
					tempStrTmp = GamePref.sInstance.mMagnifiedType;
					break;
				case 5:
					tempStrTmp = GamePref.sInstance.mSelfRotationType;
					break;
				case 6:
					tempStrTmp = GamePref.sInstance.mMoveType;
					break;
				case 7:
					tempStrTmp = 7 + GamePref.sInstance.mDivisionType;
					break;
				default:
					break;

				}
			}

			// tempStrTmp is now a prefab index. A value outside the array bounds would throw here.
			GameObject tempBarrierGo = GameObject.Instantiate(mObstaclePrefab[tempStrTmp]);

			tempBarrierGo.transform.parent = tempGo.transform;

			tempBarrierGo.transform.localScale = new Vector3(1, 1, 1);

			tempBarrierGo.transform.localPosition = new Vector3(0, 0, 0);

			// Faces the obstacle at the center point on creation. ShowObstacle repeats this after
			// moving it to its show position.
			tempBarrierGo.transform.LookAt(mPointCenter.transform.position, Vector3.up);

			// Registers the child with its parent. ShowObstacle later reaches the
			// NewObstacleController through GetChildrenObstacle, so this link is required before
			// reveal.
			tempGo.GetComponent<NewObstacleParent>().SetChildrenObstacle(tempBarrierGo);

            // mObstacleParent keeps every obstacle from this build. mHideObstacleParent is the
            // pool that ShowObstacle draws from.
            GamePref.sInstance.mObstacleParent.Add(tempGo);

			GamePref.sInstance.mHideObstacleParent.Add(tempGo);

			// A new obstacle starts with original state None and current state Hide. ShowObstacle
			// rewrites these to Hide and Show when it reveals it.
			tempGo.GetComponent<NewObstacleParent>().mOriginalObstacleShowState = ObstacleShowState.None;

			tempGo.GetComponent<NewObstacleParent>().mCurrentObstacleShowState = ObstacleShowState.Hide;

            tempGo.GetComponent<NewObstacleParent>().SetCameraGameObject(mCameraGameObject);

			tempGo.GetComponent<NewObstacleParent>().SetSnakeDate(mSnakeGameObject, mSnakeUpGameObject);

            tempGo.GetComponent<NewObstacleParent>().SetPointCenterGameObject(mPointCenter);

			tempGo.GetComponent<NewObstacleParent> ().SetSnakeFront (mSnakeFront);

			tempGo.GetComponent<NewObstacleParent> ().SetTmpPoint (mTmpPoint);

            // Deactivated last, after all wiring, so the obstacle stays invisible until
            // ShowObstacle calls SetActive(true).
            tempGo.SetActive(false);

		}

	}

	/// <summary>
	/// Spawns aObstacleCount smaller obstacles of aPrefab at aCreatePos, copying tempGo's rotation.
	/// Unlike CreateObstacle, they go straight into the shown list and stay active. The division
	/// level scales them and pushes their inner obstacle further out.
	/// </summary>
	public void CreateDivisionObstacle(GameObject tempGo, int aObstacleCount, int aDivisionIndex, GameObject aPrefab, GameObject aCreatePos)
    {
		// The names continue from the shared counter. For example, with mSubObstacleNumber 12 and
		// a count of 2, the new parents are named "12" and "13" and the counter becomes 14.
		int tempPreCount = GamePref.sInstance.mSubObstacleNumber;

		for (int i = 0; i < aObstacleCount; i++) {

			GameObject tempSubGo = GameObject.Instantiate(mObstacleParentPrefab);

			tempSubGo.transform.parent = transform;

			tempSubGo.transform.position = aCreatePos.transform.position;

			tempSubGo.transform.localScale = new Vector3(1, 1, 1);

			tempSubGo.transform.rotation = tempGo.transform.rotation;

			tempSubGo.name = (tempPreCount + i) + string.Empty;

            tempSubGo.GetComponent<NewObstacleParent>().SetCameraGameObject(mCameraGameObject);

            tempSubGo.GetComponent<NewObstacleParent>().SetSnakeDate(mSnakeGameObject, mSnakeUpGameObject);

            tempSubGo.GetComponent<NewObstacleParent>().SetPointCenterGameObject(mPointCenter);

			tempSubGo.GetComponent<NewObstacleParent>().SetSnakeFront(mSnakeFront);

			tempSubGo.GetComponent<NewObstacleParent>().SetTmpPoint (mTmpPoint);

			// SetDir is given true when the spawn point is at least 9.5 from the camera and false
			// when it is closer.
			if (Vector3.Distance (mCameraGameObject.transform.position, tempSubGo.transform.position) >= 9.5f) {

				tempSubGo.GetComponent<NewObstacleParent> ().SetDir (true);

			} else {

				tempSubGo.GetComponent<NewObstacleParent> ().SetDir (false);
			}

			tempSubGo.GetComponent<NewObstacleParent>().mOriginalObstacleShowState = ObstacleShowState.None;

			// These start in the Show state and are added to mShowObstacleParent below, so
			// ShowObstacle never picks them from the hidden pool.
			tempSubGo.GetComponent<NewObstacleParent>().mCurrentObstacleShowState = ObstacleShowState.Show;

			GameObject tempBarrierGo = GameObject.Instantiate(aPrefab);

			tempBarrierGo.transform.parent = tempSubGo.transform;

			tempBarrierGo.transform.position = aCreatePos.transform.position;

			tempBarrierGo.transform.rotation = aCreatePos.transform.rotation;

            // The controller receives twice the division index, so index 1 passes 2 and index 2
            // passes 4.
            tempBarrierGo.GetComponent<NewObstacleController>().SetDivisionIndex(aDivisionIndex * 2);

			tempSubGo.GetComponent<NewObstacleParent>().SetChildrenObstacle(tempBarrierGo);

            // Division index 1 scales the obstacle to 0.8 and sets its inner child's local z to
            // 30. Index 2 scales it to 0.6 with z at 40. Any other index keeps the prefab's scale
            // and offset.
            switch(aDivisionIndex)
            {
                case 1:
                    tempBarrierGo.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
                    tempBarrierGo.GetComponent<NewObstacleController>().GetChildObstacle().transform.localPosition = new Vector3(0, 0, 30);
                    break;
                case 2:
                    tempBarrierGo.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
                    tempBarrierGo.GetComponent<NewObstacleController>().GetChildObstacle().transform.localPosition = new Vector3(0, 0, 40);
                    break;
            }

			// Added to the full list and the shown list, but not to the hidden pool.
			GamePref.sInstance.mObstacleParent.Add(tempSubGo);

			GamePref.sInstance.mShowObstacleParent.Add(tempSubGo);

		}

		// Advanced once after the loop, so the names assigned above and the counter stay in step.
		GamePref.sInstance.mSubObstacleNumber += aObstacleCount;

		// Looked up by scene path on every call, so a GameAI component must exist at exactly that
		// path or this line throws.
		GameObject.Find ("/GameSceneCanvas/GameAI").GetComponent<GameAI> ().ShowTestShow ();

    }

	/// <summary>
	/// Reveals up to aShowObstacleCount hidden obstacles. It first collects candidate points far
	/// from the camera and on one side of the field. Each revealed obstacle is reset, moved to a
	/// random candidate and removed from the hidden pool. Each point is used at most once per call.
	/// </summary>
	public void ShowObstacle(int aShowObstacleCount)
	{
		List<Vector3> tempShowPointPosition = new List<Vector3> ();

		for (int i = 0; i < mObstaclePosition.Count; i++) {

			// A point qualifies when it is more than 11 from the camera and strictly closer to
			// mObstanceShowPos[1] than to mObstanceShowPos[0]. Points equidistant from the two are
			// excluded.
			if (Vector3.Distance (mCameraGameObject.transform.position, mObstaclePosition [i]) > 11 && Vector3.Distance (mObstanceShowPos [0].transform.position, mObstaclePosition [i]) > Vector3.Distance (mObstanceShowPos [1].transform.position, mObstaclePosition [i])) {

				// Only the first nine candidates move a marker, at indexes 0 to 8. Later
				// candidates are still added to the list.
				if (tempShowPointPosition.Count < 9) {

					mTmpShowGameObjects [tempShowPointPosition.Count].transform.position = mObstaclePosition [i];

				}

				tempShowPointPosition.Add (mObstaclePosition [i]);
			}

		}

		// With an empty hidden pool nothing is revealed, since every obstacle is already shown.
		if (GamePref.sInstance.mHideObstacleParent.Count > 0) {

			// When more are requested than are hidden, every hidden obstacle is revealed in list
			// order instead of being picked at random.
			if (aShowObstacleCount > GamePref.sInstance.mHideObstacleParent.Count) {

				// Items are not removed inside this loop, so the indexes stay valid. The sweep
				// after the loop takes the revealed ones out of the hidden pool.
				for (int i = 0; i < GamePref.sInstance.mHideObstacleParent.Count; i++) {

					// Once the candidate points run out, the remaining hidden obstacles are
					// skipped. They stay in the pool because the sweep only removes items that
					// reached the shown list.
					if (tempShowPointPosition.Count > 0) {

						int tempStrNum = UnityEngine.Random.Range (0, tempShowPointPosition.Count);

						// Activated before its HP and state are reset and before it is moved, so
						// all of this happens within the same call.
						GamePref.sInstance.mHideObstacleParent[i].SetActive(true);

						// Resets the controller's HP and runs its show routine, so a reused
						// obstacle comes back in a fresh state.
						GamePref.sInstance.mHideObstacleParent[i].GetComponent<NewObstacleParent>().GetChildrenObstacle().GetComponent<NewObstacleController>().SetCurrentHp();

						GamePref.sInstance.mHideObstacleParent[i].GetComponent<NewObstacleParent>().GetChildrenObstacle().GetComponent<NewObstacleController>().ShowObstacleFunc();

						// Any nested obstacle controllers also get OnRepeatedCalls so they reset
						// along with the main one.
						if (GamePref.sInstance.mHideObstacleParent [i].GetComponent<NewObstacleParent> ().GetChildrenObstacle ().GetComponent<NewObstacleController> ().GetChildObstacleControllers ().Length > 0) {

							int tempStrInt = GamePref.sInstance.mHideObstacleParent[i].GetComponent<NewObstacleParent>().GetChildrenObstacle().GetComponent<NewObstacleController>().GetChildObstacleControllers().Length;

							for (int j = 0; j < tempStrInt; j++) {
								GamePref.sInstance.mHideObstacleParent[i].GetComponent<NewObstacleParent>().GetChildrenObstacle().GetComponent<NewObstacleController>().GetChildObstacleControllers()[j].OnRepeatedCalls();
							}
						}

						// The original state Hide records that this obstacle came from the hidden
						// pool, as opposed to None for split obstacles.
						GamePref.sInstance.mHideObstacleParent[i].GetComponent<NewObstacleParent>().mOriginalObstacleShowState = ObstacleShowState.Hide;

						GamePref.sInstance.mHideObstacleParent[i].GetComponent<NewObstacleParent>().mCurrentObstacleShowState = ObstacleShowState.Show;

						// Joining the shown list here is what the sweep below uses to remove it
						// from the hidden pool.
						GamePref.sInstance.mShowObstacleParent.Add(GamePref.sInstance.mHideObstacleParent[i]);

						// Placed on the randomly chosen candidate, and SetDir is always given
						// true, matching the far-from-camera filter.
						GamePref.sInstance.mHideObstacleParent [i].transform.position = tempShowPointPosition [tempStrNum];

						GamePref.sInstance.mHideObstacleParent [i].GetComponent<NewObstacleParent> ().SetDir (true);

						if (GamePref.sInstance.mHideObstacleParent [i].GetComponent<NewObstacleParent> ().GetChildrenObstacle() != null) {

							GamePref.sInstance.mHideObstacleParent[i].GetComponent<NewObstacleParent>().GetChildrenObstacle().transform.LookAt(mPointCenter.transform.position, Vector3.up);
						}

						// The point is removed so a later obstacle in this call cannot land on the
						// same spot.
						tempShowPointPosition.RemoveAt (tempStrNum);

					}
				}

				// Removes from the hidden pool every obstacle now in the shown list. Obstacles
				// that were shown earlier are not in the pool, so they are left alone.
				for (int i = 0; i < GamePref.sInstance.mShowObstacleParent.Count; i++) {

					if (GamePref.sInstance.mHideObstacleParent.Contains (GamePref.sInstance.mShowObstacleParent [i])) {

						GamePref.sInstance.mHideObstacleParent.Remove (GamePref.sInstance.mShowObstacleParent [i]);

					}
				}

			} else {

				// Normal case: draw a random obstacle and a random point for each of the requested
				// reveals, for example three of five hidden ones.
				for (int i = 0; i < aShowObstacleCount; i++) {

					if (tempShowPointPosition.Count > 0) {

						int tempStrNumPosition = UnityEngine.Random.Range (0, tempShowPointPosition.Count);

						// Drawn from the current pool size, which shrinks as each pick is removed
						// below, so the same obstacle is never picked twice.
						int tempStrNumObstance = UnityEngine.Random.Range (0, GamePref.sInstance.mHideObstacleParent.Count);

						GamePref.sInstance.mHideObstacleParent[tempStrNumObstance].SetActive(true);

						GamePref.sInstance.mHideObstacleParent[tempStrNumObstance].GetComponent<NewObstacleParent>().GetChildrenObstacle().GetComponent<NewObstacleController>().SetCurrentHp();

						GamePref.sInstance.mHideObstacleParent[tempStrNumObstance].GetComponent<NewObstacleParent>().GetChildrenObstacle().GetComponent<NewObstacleController>().ShowObstacleFunc();

						if (GamePref.sInstance.mHideObstacleParent [tempStrNumObstance].GetComponent<NewObstacleParent> ().GetChildrenObstacle ().GetComponent<NewObstacleController> ().GetChildObstacleControllers ().Length > 0) {

							int tempStrInt = GamePref.sInstance.mHideObstacleParent [tempStrNumObstance].GetComponent<NewObstacleParent> ().GetChildrenObstacle ().GetComponent<NewObstacleController> ().GetChildObstacleControllers ().Length;

							for (int j = 0; j < tempStrInt; j++) {
								GamePref.sInstance.mHideObstacleParent [tempStrNumObstance].GetComponent<NewObstacleParent> ().GetChildrenObstacle ().GetComponent<NewObstacleController> ().GetChildObstacleControllers () [j].OnRepeatedCalls ();
							}
						}

						GamePref.sInstance.mHideObstacleParent[tempStrNumObstance].GetComponent<NewObstacleParent>().mOriginalObstacleShowState = ObstacleShowState.Hide;

						GamePref.sInstance.mHideObstacleParent[tempStrNumObstance].GetComponent<NewObstacleParent>().mCurrentObstacleShowState = ObstacleShowState.Show;

						GamePref.sInstance.mShowObstacleParent.Add(GamePref.sInstance.mHideObstacleParent[tempStrNumObstance]);

						GamePref.sInstance.mHideObstacleParent [tempStrNumObstance].transform.position = tempShowPointPosition [tempStrNumPosition];

						GamePref.sInstance.mHideObstacleParent [tempStrNumObstance].GetComponent<NewObstacleParent> ().SetDir (true);

						if (GamePref.sInstance.mHideObstacleParent [tempStrNumObstance].GetComponent<NewObstacleParent> ().GetChildrenObstacle() != null) {

							GamePref.sInstance.mHideObstacleParent[tempStrNumObstance].GetComponent<NewObstacleParent>().GetChildrenObstacle().transform.LookAt(mPointCenter.transform.position, Vector3.up);
						}

						// The point and the obstacle are removed right away, keeping both random
						// ranges in step with what is still unused.
						tempShowPointPosition.RemoveAt (tempStrNumPosition);

						GamePref.sInstance.mHideObstacleParent.RemoveAt (tempStrNumObstance);

					}
				}

			}
				
		}

		tempShowPointPosition.Clear ();

	}

    /// <summary>
    /// Returns the same array reference given to each obstacle parent, not a copy.
    /// </summary>
    public GameObject[] GetTmpPoint()
    {
        return mTmpPoint;
    }

    /// <summary>
    /// Writes one HP value to mCurrentObstacleHp from weapon damage, the speed value at mBSUSLevel,
    /// a level factor of 45 or 65 and the obstacle count. The result is scaled by
    /// mDegreeOfDifficulty, by 0.8 after a long gap, or not at all on level 1. The cast to int
    /// truncates, for example 67.5 becomes 67.
    /// </summary>
    private void SetCurrentObstacleHp(int aObstacleCount)
    {
		// A damage value of zero is treated as not yet set, so the setup call runs first and the
		// formulas below read the value afterwards.
		if (GamePref.sInstance.mWeaponCurrentDamageValue == 0) {
			
			UpgradeSystem.SetBDUSDamageValue ();
		}

		// Level 1 uses factor 45 and never applies mDegreeOfDifficulty. With damage 10, speed
		// value 2 and 5 obstacles, 10*2*45*0.25/5 gives 45.
		if (GamePref.sInstance.MaxOpenedLevel == 1) {

			// The stored time string is compared against a fixed reset sentinel. Any other value
			// is parsed as the time difficulty was last recorded.
			if (GamePref.sInstance.mGameDifficultyTime != "0000-00-00 00:00:00") {

				// Days and Hours are TimeSpan components, so Days > 0 or Hours > 3 together mean
				// at least four whole hours have passed.
				int iDay = DDDateTool.Now.Subtract(DDDateTool.ParseDateTime(GamePref.sInstance.mGameDifficultyTime)).Days;

				int iHour = DDDateTool.Now.Subtract(DDDateTool.ParseDateTime(GamePref.sInstance.mGameDifficultyTime)).Hours;

				// After a long gap the HP uses 0.8 in place of the difficulty multiplier. In the
				// example above that gives 45*0.8 = 36.
				if ( iDay > 0 || iHour > 3) {

					// The time is reset in both branches, so the long-gap reduction applies to at
					// most one build until the time is recorded again.
					GamePref.sInstance.mGameDifficultyTime = "0000-00-00 00:00:00";

					GamePref.sInstance.mCurrentObstacleHp = (int)( GamePref.sInstance.mWeaponCurrentDamageValue * 
						UpgradeSystem.GetBSUSSpeedValue (GamePref.sInstance.mBSUSLevel) * 45 * 0.25f / aObstacleCount * 0.8f);

				} else {

					GamePref.sInstance.mGameDifficultyTime = "0000-00-00 00:00:00";

					GamePref.sInstance.mCurrentObstacleHp = (int)( GamePref.sInstance.mWeaponCurrentDamageValue * 
						UpgradeSystem.GetBSUSSpeedValue (GamePref.sInstance.mBSUSLevel) * 45 * 0.25f / aObstacleCount);

				}

			} else {

				GamePref.sInstance.mCurrentObstacleHp = (int)( GamePref.sInstance.mWeaponCurrentDamageValue * 
					UpgradeSystem.GetBSUSSpeedValue (GamePref.sInstance.mBSUSLevel) * 45 * 0.25f / aObstacleCount);

			}
		

		} else if (GamePref.sInstance.MaxOpenedLevel == 2) {
			
			// Level 2 is checked before the multiple-of-5 rule and uses factor 65 with
			// mDegreeOfDifficulty, for example 10*2*65*0.25/5*1.5 = 97.5, truncated to 97.
			if (GamePref.sInstance.mGameDifficultyTime != "0000-00-00 00:00:00") {

				int iDay = DDDateTool.Now.Subtract(DDDateTool.ParseDateTime(GamePref.sInstance.mGameDifficultyTime)).Days;

				int iHour = DDDateTool.Now.Subtract(DDDateTool.ParseDateTime(GamePref.sInstance.mGameDifficultyTime)).Hours;

				if ( iDay > 0 || iHour > 3) {

					GamePref.sInstance.mGameDifficultyTime = "0000-00-00 00:00:00";

					GamePref.sInstance.mCurrentObstacleHp = (int)( GamePref.sInstance.mWeaponCurrentDamageValue * 
						UpgradeSystem.GetBSUSSpeedValue (GamePref.sInstance.mBSUSLevel) * 45 * 0.25f / aObstacleCount * 0.8f);

				} else {

					GamePref.sInstance.mGameDifficultyTime = "0000-00-00 00:00:00";

					GamePref.sInstance.mCurrentObstacleHp = (int)( GamePref.sInstance.mWeaponCurrentDamageValue * 
						UpgradeSystem.GetBSUSSpeedValue (GamePref.sInstance.mBSUSLevel) * 65 * 0.25f / aObstacleCount * GamePref.sInstance.mDegreeOfDifficulty);

				}

			} else {

				GamePref.sInstance.mCurrentObstacleHp = (int)( GamePref.sInstance.mWeaponCurrentDamageValue * 
					UpgradeSystem.GetBSUSSpeedValue (GamePref.sInstance.mBSUSLevel) * 65 * 0.25f / aObstacleCount * GamePref.sInstance.mDegreeOfDifficulty);

			}
		} else if (GamePref.sInstance.MaxOpenedLevel % 5 == 0) {
			
			// Every other level divisible by 5 uses the larger factor 65. Level 1 is already taken
			// by the branch above, so it never reaches this rule.
			if (GamePref.sInstance.mGameDifficultyTime != "0000-00-00 00:00:00") {

				int iDay = DDDateTool.Now.Subtract(DDDateTool.ParseDateTime(GamePref.sInstance.mGameDifficultyTime)).Days;

				int iHour = DDDateTool.Now.Subtract(DDDateTool.ParseDateTime(GamePref.sInstance.mGameDifficultyTime)).Hours;

				if ( iDay > 0 || iHour > 3) {

					GamePref.sInstance.mGameDifficultyTime = "0000-00-00 00:00:00";

					GamePref.sInstance.mCurrentObstacleHp = (int)( GamePref.sInstance.mWeaponCurrentDamageValue * 
						UpgradeSystem.GetBSUSSpeedValue (GamePref.sInstance.mBSUSLevel) * 65 * 0.25f / aObstacleCount * 0.8f);

				} else {

					GamePref.sInstance.mGameDifficultyTime = "0000-00-00 00:00:00";

					GamePref.sInstance.mCurrentObstacleHp = (int)( GamePref.sInstance.mWeaponCurrentDamageValue * 
						UpgradeSystem.GetBSUSSpeedValue (GamePref.sInstance.mBSUSLevel) * 65 * 0.25f / aObstacleCount * GamePref.sInstance.mDegreeOfDifficulty);

				}

			} else {

				GamePref.sInstance.mCurrentObstacleHp = (int)( GamePref.sInstance.mWeaponCurrentDamageValue * 
					UpgradeSystem.GetBSUSSpeedValue (GamePref.sInstance.mBSUSLevel) * 65 * 0.25f / aObstacleCount * GamePref.sInstance.mDegreeOfDifficulty);

			}
		} else {

			// All remaining levels use factor 45 times mDegreeOfDifficulty, for example 45*1.5 =
			// 67.5, truncated to 67 with the same inputs.
			if (GamePref.sInstance.mGameDifficultyTime != "0000-00-00 00:00:00") {

				int iDay = DDDateTool.Now.Subtract(DDDateTool.ParseDateTime(GamePref.sInstance.mGameDifficultyTime)).Days;

				int iHour = DDDateTool.Now.Subtract(DDDateTool.ParseDateTime(GamePref.sInstance.mGameDifficultyTime)).Hours;

				if ( iDay > 0 || iHour > 3) {

					GamePref.sInstance.mGameDifficultyTime = "0000-00-00 00:00:00";

					GamePref.sInstance.mCurrentObstacleHp = (int)( GamePref.sInstance.mWeaponCurrentDamageValue * 
						UpgradeSystem.GetBSUSSpeedValue (GamePref.sInstance.mBSUSLevel) * 45 * 0.25f / aObstacleCount * 0.8f);

				} else {

					GamePref.sInstance.mGameDifficultyTime = "0000-00-00 00:00:00";

					GamePref.sInstance.mCurrentObstacleHp = (int)( GamePref.sInstance.mWeaponCurrentDamageValue * 
						UpgradeSystem.GetBSUSSpeedValue (GamePref.sInstance.mBSUSLevel) * 45 * 0.25f / aObstacleCount * GamePref.sInstance.mDegreeOfDifficulty);

				}

			} else {

				GamePref.sInstance.mCurrentObstacleHp = (int)( GamePref.sInstance.mWeaponCurrentDamageValue * 
					UpgradeSystem.GetBSUSSpeedValue (GamePref.sInstance.mBSUSLevel) * 45 * 0.25f / aObstacleCount * GamePref.sInstance.mDegreeOfDifficulty);

			}

		}
		

    }

	/// <summary>
	/// Returns shown parents that have been deactivated to the hidden pool, so ShowObstacle can
	/// reveal them again.
	/// </summary>
	private void CheckShowObstacleParent()
	{
		List<GameObject> tempHideObstacleParent = new List<GameObject> ();

		if (GamePref.sInstance.mShowObstacleParent.Count > 0) {

			for (int i = 0; i < GamePref.sInstance.mShowObstacleParent.Count; i++) {

				// Inactive parents are collected first and moved afterwards, because removing
				// items while looping by index would skip entries.
				if (!GamePref.sInstance.mShowObstacleParent [i].activeInHierarchy) {

					tempHideObstacleParent.Add (GamePref.sInstance.mShowObstacleParent [i]);

				}

			}

			// Each collected parent leaves the shown list and is appended to the hidden pool,
			// ready to be picked by ShowObstacle.
			if (tempHideObstacleParent.Count > 0) {

				for (int i = 0; i < tempHideObstacleParent.Count; i++) {

					if (GamePref.sInstance.mShowObstacleParent.Contains (tempHideObstacleParent [i])) {

						GamePref.sInstance.mShowObstacleParent.Remove (tempHideObstacleParent [i]);

					}
					GamePref.sInstance.mHideObstacleParent.Add (tempHideObstacleParent [i]);

				}
			}
		}
	}
}
