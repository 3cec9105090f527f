/*
 * Chooses a free spot for one obstacle or reward on the screen, then places it and starts its
 * motion. A call to SetObstaclesTypeState or SetObstaclesRewardTypeState runs InitDate, whose
 * SetDate draws a motion state for the shape. SetDate then fills mCanCreatePosition with grid
 * cells and, for rectangle areas, with parallel lists of corner boxes. A filter method copies the
 * grid into mCreatePosition and drops every cell whose area meets a piece already in the passed
 * list, reading that piece's public area fields. CreateObstacles then picks a random survivor,
 * records its centre and corners for later pieces, and sets the transform and the Obstacles
 * component.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// Shape kinds. Types up to FourCourners are obstacles and Coin onward are rewards.
/// </summary>
public enum ObstaclesTypes
{
    /// <summary>
    /// Members start at 1, so the zero value of this type names no shape. SetDate has no block for
    /// a value outside these members, so it builds no cells, the filter keeps nothing and
    /// CreateObstacles returns false.
    /// </summary>
    SingleCircular = 1,
    SingleElliptical = 2,
    TwoCircular = 3,
    TwoElliptical = 4,
    EllipseCylinder = 5,
    CylinderEllipse = 6,
    MultipleCylinder = 7,
    EllipseCenter = 8,
    CylinderCenter=9,
    FourCourners=10,
    /// <summary>
    /// Coin through PressProp are the reward kinds. SetDate sizes their grids from the area stored
    /// by SetObstaclesRewardTypeState. SingleCircular through FourCourners instead cover the whole
    /// screen, measured through GetPositionAtFullScreen.
    /// </summary>
    Coin=11,
    Bomb = 12,
    Rocket=13,
    Magnet=14,
    StaticProp=15,
    PressProp=16,
}
/// <summary>
/// Motion of a placed piece. It decides the grid spacing and the area type in SetDate.
/// </summary>
public enum ObstaclesStateType
{
    /// <summary>
    /// SetDate assigns only some of these members, through a switch per shape. MultipleCylinder,
    /// EllipseCenter, CylinderCenter, the corner layout and the rewards have no switch, so for them
    /// the field keeps whatever value it held before the call.
    /// </summary>
    Standstill = 1,
    CenterScale = 2,
    CenterPivot = 3,
    XScale = 4,
    YScale = 5,
    ZScale = 6,
    MoveLeftRight = 7,
    MoveUpDown = 8,
    RotateSelf = 9,
    None=10,
    CenterZScale = 11,
    MoveToTarget = 12,
    MovePath = 13,
}
/// <summary>
/// Shape used for overlap tests. Corner means the four fixed screen-corner boxes. None means no
/// area at all.
/// </summary>
public enum ObstacleAreaType
{
    /// <summary>
    /// The filters compare these values with ==. A placed piece whose area type is None or Default
    /// therefore adds no test and cannot block anything. A candidate whose own type is None or
    /// Default has no branch in the filter, so it keeps every grid cell.
    /// </summary>
    Circular=1,
    Rectangle=2,
    Corner=3,
    None=4,
    // The zero value, held by an area type nobody has set.
    Default = 0,
}
/// <summary>
/// Picks a free cell for one obstacle or reward, given the pieces already placed, and then sets up
/// its transform and animation. The placed pieces read each other's public area fields, so those
/// must stay current after placement.
/// </summary>
public class CreateObstaclesGameObject : MonoBehaviour
{
    /// <summary>
    /// The chosen shape. Set through InitDate before any grid is built.
    /// </summary>
    public ObstaclesTypes mObstaclesTypes;
    /// <summary>
    /// Drawn by SetDate from the states the current shape allows. CreateObstacles copies it to the
    /// Obstacles component and uses it to choose which animation call to make. ReStartZScaleDoTween
    /// and PressDoTween read it again later to decide whether to act.
    /// </summary>
    public ObstaclesStateType mObstaclesStateType;
    /// <summary>
    /// Written to localScale when the piece is placed, and read back by PressDoTween as the Z value
    /// to return to. Every shape block sets it from tempIndex, and each block finishes with
    /// tempIndex at 1, so the value is (1,1,1) for every kind.
    /// </summary>
    public Vector3 mObstaclesScale;
    /// <summary>
    /// Z rotation in degrees, applied as eulerAngles.z at placement. Blocks that draw it pick a
    /// value between -360 and 360. In the rectangle blocks the same value rotates the corner boxes
    /// through PointRotate, so the boxes and the model turn together. Coin, Bomb, Magnet and the
    /// props do not assign it.
    /// </summary>
    public float mAngle;
    /// <summary>
    /// All grid cells for the current shape, in the index order shared with the corner lists below.
    /// </summary>
    public List<Vector3> mCanCreatePosition = new List<Vector3>();
    /// <summary>
    /// Working copy of mCanCreatePosition with blocked cells removed. It is empty after a
    /// successful placement.
    /// </summary>
    public List<Vector3> mCreatePosition = new List<Vector3>();
    /// <summary>
    /// How other pieces see this one's swept area: Circular uses mCenterPosition with
    /// mMovementRadius, Rectangle uses the mMoveCurr corners, and Corner uses the fixed corner
    /// boxes.
    /// </summary>
    public ObstacleAreaType mMovementAreaType;
    /// <summary>
    /// Swept-area corners for every cell, in the same order as mCanCreatePosition, so entry i
    /// belongs to cell i. Only blocks whose moving area is Rectangle fill them. The filters and
    /// CreateObstacles index them by the cell's position in mCanCreatePosition, so a Rectangle
    /// block that added a cell without its four corners would shift every later lookup.
    /// </summary>
    public List<Vector3> mMoveLeftUpPosition = new List<Vector3>();
    /// <summary>
    /// The lower-left, upper-right and lower-right lists follow the same indexing. All four must
    /// grow together, one entry per cell, in the loop that adds the cell.
    /// </summary>
    public List<Vector3> mMoveLeftDownPosition = new List<Vector3>();
    public List<Vector3> mMoveRightUpPosition = new List<Vector3>();
    public List<Vector3> mMoveRightDownPosition = new List<Vector3>();

    /// <summary>
    /// How rewards see this piece's resting area. None means rewards ignore it.
    /// </summary>
    public ObstacleAreaType mNotMoveAreaType;
    /// <summary>
    /// Resting-area corners per cell, indexed like mCanCreatePosition. Most standing shapes copy
    /// the moving corners here. CenterScale, XScale and YScale use the unscaled shape instead. The
    /// pivot states of the two-ellipse and ellipse-cylinder shapes fill only these lists, because
    /// their moving area is a circle.
    /// </summary>
    public List<Vector3> mNotMoveLeftUpPosition = new List<Vector3>();
    public List<Vector3> mNotMoveLeftDownPosition = new List<Vector3>();
    public List<Vector3> mNotMoveRightUpPosition = new List<Vector3>();
    public List<Vector3> mNotMoveRightDownPosition = new List<Vector3>();

    /// <summary>
    /// Scale factor passed to the scale animations. It is 0 for states that do not scale.
    /// </summary>
    public float mScaleNumber;

    /// <summary>
    /// Set to the chosen cell when the piece is placed. Later pieces read it for circle tests.
    /// </summary>
    public Vector3 mCenterPosition;


    /// <summary>
    /// Radius of the swept circle when mMovementAreaType is Circular, which later obstacles test
    /// against. The reward filter also uses it as the radius of each of its own candidate cells,
    /// whatever the reward's resting type. Rectangle states set it to 0, because their overlap goes
    /// through the corner lists.
    /// </summary>
    public float mMovementRadius;
    /// <summary>
    /// Radius of the resting circle that later rewards test against when mNotMoveAreaType is
    /// Circular. In CenterScale and several pivot states it is smaller than mMovementRadius, so
    /// rewards may sit closer to the piece than other obstacles may.
    /// </summary>
    public float mAreaRadius;
    /// <summary>
    /// Both counts come from SetDate as the floor of the span over the pitch. The x count is stored
    /// in mLine and the y count in mColumn. Full-screen grids loop one extra step, so they hold
    /// mLine+1 columns of cells and mColumn+1 rows. The circular single-row and single-column
    /// movers store 0 on the axis they do not spread along.
    /// </summary>
    public int mColumn;
    public int mLine;
    /// <summary>
    /// Corners of this piece's rectangles at the chosen cell. They stay zero unless the matching
    /// area type is Rectangle.
    /// </summary>
    public Vector3 mMoveCurrLeftUpPosition;
    /// <summary>
    /// The reward filter reads this resting set from earlier pieces whose resting type is
    /// Rectangle, while the obstacle filter reads the mMoveCurr set. Each set must describe its own
    /// area, or rewards would be tested against the swept box instead of the body.
    /// </summary>
    public Vector3 mNotMoveCurrLeftUpPosition;
    public Vector3 mMoveCurrRightUpPosition;
    public Vector3 mNotMoveCurrRightUpPosition;
    public Vector3 mMoveCurrLeftDownPosition;
    public Vector3 mNotMoveCurrLeftDownPosition;
    public Vector3 mMoveCurrRightDownPosition;
    public Vector3 mNotMoveCurrRightDownPosition;
    //用于判断障碍物如何左右移动
    public float mThisSceneWidth = 0f;

    /// <summary>
    /// Half height of the screen in scene units, set at the end of SetDate.
    /// </summary>
    public float mThisSceneHight = 0f;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
    //圆圆碰撞
    bool IsCirclesIntersection(Vector3 aCenter, float aRadius, Vector3 tempCenter, float tempRadius)
    {
        // Only x and y count, because Vector2.Distance drops z. Circles that just touch (distance
        // equal to the sum of radii) are not an intersection.
        return Vector2.Distance(aCenter, tempCenter) < (aRadius + tempRadius);
    }
    // 圆矩碰撞
    bool IsCritclesRectangularIntersection(Vector3 aCirclesCenter, float aRadius, Vector3 aLeftUpPosition, Vector3 aRightUpPosition, Vector3 aLeftDownPosition, Vector3 aRightDownPosition)
    {
        // The centre is taken as the midpoint of the top edge's x and the left edge's y. This is
        // exact only for an axis-aligned rectangle.
        Vector3 aCenterPiont = new Vector3((aLeftUpPosition.x + aRightUpPosition.x) / 2, (aLeftUpPosition.y + aLeftDownPosition.y) / 2, 0);
        // Squared lengths avoid a square root. The comparison is still strict, so touching does
        // not count.
        if ((aCirclesCenter - aCenterPiont).sqrMagnitude < (aRadius * aRadius))
        {
            // Reached when the rectangle's centre lies inside the circle. Example: a circle at
            // (0,0) with radius 50 and a box centred at (20,10) give a squared distance of 400 +
            // 100 = 500, which is below 2500, so they overlap.
            return true;
        }
        // Each corner is then tried in turn: left-down, left-up, right-up and right-down. Any
        // corner strictly inside the circle proves overlap and returns at once. The later tests
        // therefore run only for circles that miss the centre and all four corners.
        if ((aCirclesCenter - aLeftDownPosition).sqrMagnitude < (aRadius * aRadius))
        {
            return true;
        }
        if ((aCirclesCenter - aLeftUpPosition).sqrMagnitude < (aRadius * aRadius))
        {
            return true;
        }
        if ((aCirclesCenter - aRightUpPosition).sqrMagnitude < (aRadius * aRadius))
        {
            return true;
        }
        if ((aCirclesCenter - aRightDownPosition).sqrMagnitude < (aRadius * aRadius))
        {
            return true;
        }
        // A small circle lying wholly inside the rectangle may reach neither the corners nor an
        // edge, so its centre is tested for containment. IsInside expects the corners in left-up,
        // left-down, right-up, right-down order, which is why the arguments are reordered here.
        if (IsInside(aLeftUpPosition, aLeftDownPosition, aRightUpPosition, aRightDownPosition,aCirclesCenter))
        {
            return true;
        }
        float disFirst = 0f;
        float disSecond = 0f;
        float disThird = 0f;
        float disFourth = 0f;
        //与斜线求距离
        disFirst = Mathf.Sqrt(PointToLineShortestDis(aCirclesCenter, aLeftUpPosition, aRightUpPosition));
        // PointToLineShortestDis returns a squared distance, so its root is compared with the
        // radius. Example: a box spanning x -100..100 and y -40..40, with a circle at (0,50) of
        // radius 20. The centre and corners are too far away and the point lies outside, but the
        // top edge is 10 away, and 10 < 20, so they overlap.
        if (disFirst < aRadius)
        {
            return true;
        }
        // The right, left and bottom edges follow in that order with the same strict comparison. A
        // circle that reaches an edge at exactly its radius is therefore not an overlap.
        disSecond = Mathf.Sqrt(PointToLineShortestDis(aCirclesCenter, aRightUpPosition, aRightDownPosition));
        if (disSecond < aRadius)
        {
            return true;
        }
        disThird = Mathf.Sqrt(PointToLineShortestDis(aCirclesCenter, aLeftUpPosition, aLeftDownPosition));
        if (disThird < aRadius)
        {
            return true;
        }
        disFourth = Mathf.Sqrt(PointToLineShortestDis(aCirclesCenter, aRightDownPosition, aLeftDownPosition));
        if (disFourth < aRadius)
        {
            return true;
        }
        // Reached only when the centre lies outside the box and every edge is at least one radius
        // away.
        return false;
    }
    /// <summary>
    /// 矩矩碰撞
    /// </summary>
    /// <param name="aLeftUpPosition1"></param>
    /// <param name="aRightUpPosition1"></param>
    /// <param name="aLeftDownPosition1"></param>
    /// <param name="aRightDownPosition1"></param>
    /// <param name="aLeftUpPosition2"></param>
    /// <param name="aRightUpPosition2"></param>
    /// <param name="aLeftDownPosition2"></param>
    /// <param name="aRightDownPosition2"></param>
    /// <returns></returns>
    bool IsRectangularRectanglarIntersection(Vector3 aLeftUpPosition1, Vector3 aRightUpPosition1, Vector3 aLeftDownPosition1, Vector3 aRightDownPosition1, Vector3 aLeftUpPosition2, Vector3 aRightUpPosition2, Vector3 aLeftDownPosition2, Vector3 aRightDownPosition2)
    {

        // Both centres are averaged from the corners exactly as in the circle test. They are then
        // used for the containment tests and as the two ends of the line joining the rectangles.
        Vector3 aCenterPiont1 = new Vector3((aLeftUpPosition1.x + aRightUpPosition1.x) / 2, (aLeftUpPosition1.y + aLeftDownPosition1.y) / 2, 0);
        Vector3 aCenterPiont2 = new Vector3((aLeftUpPosition2.x + aRightUpPosition2.x) / 2, (aLeftUpPosition2.y + aLeftDownPosition2.y) / 2, 0);
        // A centre inside the other rectangle settles the question without looking at edges. Both
        // orders are checked, so a small box inside a large one is found however the pair is
        // passed.
        if (IsInside(aLeftUpPosition2, aLeftDownPosition2, aRightUpPosition2, aRightDownPosition2, aCenterPiont1))
        {
            return true;
        }
        if (IsInside(aLeftUpPosition1, aLeftDownPosition1, aRightUpPosition1, aRightDownPosition1, aCenterPiont2))
        {
            return true;
        }
        // Distance between the two centres. Example: centres 100 apart with edge hits 60 and 50
        // from their own centres give 110 > 100, so they overlap.
        float disUnyge = Vector3.Distance(aCenterPiont1, aCenterPiont2);
        // tempPoint1 will hold where the centre-to-centre line leaves the first rectangle, and
        // tempPoint2 where it enters the second. GetIntersection works on infinite lines, so each
        // result is kept only if it falls inside that edge's x and y span.
        Vector3 tempPoint1 = Vector3.zero;
        Vector3 tempPoint2 = Vector3.zero;
        Vector3 intersection;
        // 与第一个矩第一条边，上边的交点
        intersection = GetIntersection(aCenterPiont1, aCenterPiont2, aLeftUpPosition1, aRightUpPosition1);
        // The sentinel check and the range test keep only crossings that lie on this edge. The
        // later edges overwrite earlier hits, so the last matching edge wins.
        if ((intersection.x != -1) && (intersection.x >= GetMinValue(aLeftUpPosition1.x, aRightUpPosition1.x)) && (intersection.x <= GetMaxValue(aLeftUpPosition1.x, aRightUpPosition1.x))
            && (intersection.y >= GetMinValue(aLeftUpPosition1.y, aRightUpPosition1.y)) && (intersection.y <= GetMaxValue(aLeftUpPosition1.y, aRightUpPosition1.y)))
        {
            tempPoint1 = intersection;
        }
        // 与第一个矩第左边的交点
        intersection = GetIntersection(aCenterPiont1, aCenterPiont2, aLeftUpPosition1, aLeftDownPosition1);
        if ((intersection.x != -1) && (intersection.x >= GetMinValue(aLeftUpPosition1.x, aLeftDownPosition1.x)) && (intersection.x <= GetMaxValue(aLeftUpPosition1.x, aLeftDownPosition1.x))
            && (intersection.y >= GetMinValue(aLeftUpPosition1.y, aLeftDownPosition1.y)) && (intersection.y <= GetMaxValue(aLeftUpPosition1.y, aLeftDownPosition1.y)))
        {
            tempPoint1 = intersection;
        }
        // 与第一个矩下方的交点
        intersection = GetIntersection(aCenterPiont1, aCenterPiont2, aRightDownPosition1, aLeftDownPosition1);
        if ((intersection.x != -1) && (intersection.x >= GetMinValue(aRightDownPosition1.x, aLeftDownPosition1.x)) && (intersection.x <= GetMaxValue(aRightDownPosition1.x, aLeftDownPosition1.x))
            && (intersection.y >= GetMinValue(aRightDownPosition1.y, aLeftDownPosition1.y)) && (intersection.y <= GetMaxValue(aRightDownPosition1.y, aLeftDownPosition1.y)))
        {
            tempPoint1 = intersection;
        }
        // 与第一个矩右边的交点
        intersection = GetIntersection(aCenterPiont1, aCenterPiont2, aRightDownPosition1, aRightUpPosition1);
        if ((intersection.x != -1) && (intersection.x >= GetMinValue(aRightDownPosition1.x, aRightUpPosition1.x)) && (intersection.x <= GetMaxValue(aRightDownPosition1.x, aRightUpPosition1.x))
            && (intersection.y >= GetMinValue(aRightDownPosition1.y, aRightUpPosition1.y)) && (intersection.y <= GetMaxValue(aRightDownPosition1.y, aRightUpPosition1.y)))
        {
            tempPoint1 = intersection;
        }

        // 与第二个矩第一条边，上边的交点
        intersection = GetIntersection(aCenterPiont1, aCenterPiont2, aLeftUpPosition2, aRightUpPosition2);
        // The same four edges are now probed on the second rectangle, in top, left, bottom, right
        // order. tempPoint2 thus ends on the second rectangle's boundary along the same centre
        // line.
        if ((intersection.x != -1) && (intersection.x >= GetMinValue(aLeftUpPosition2.x, aRightUpPosition2.x)) && (intersection.x <= GetMaxValue(aLeftUpPosition2.x, aRightUpPosition2.x))
            && (intersection.y >= GetMinValue(aLeftUpPosition2.y, aRightUpPosition2.y)) && (intersection.y <= GetMaxValue(aLeftUpPosition2.y, aRightUpPosition2.y)))
        {
            tempPoint2 = intersection;
        }
        // 与第二个矩第一条边左边斜边的交点
        intersection = GetIntersection(aCenterPiont1, aCenterPiont2, aLeftUpPosition2, aLeftDownPosition2);
        if ((intersection.x != -1) && (intersection.x >= GetMinValue(aLeftUpPosition2.x, aLeftDownPosition2.x)) && (intersection.x <= GetMaxValue(aLeftUpPosition2.x, aLeftDownPosition2.x))
            && (intersection.y >= GetMinValue(aLeftUpPosition2.y, aLeftDownPosition2.y)) && (intersection.y <= GetMaxValue(aLeftUpPosition2.y, aLeftDownPosition2.y)))
        {
            tempPoint2 = intersection;
        }
        // 与第二个矩下方交点
        intersection = GetIntersection(aCenterPiont1, aCenterPiont2, aRightDownPosition2, aLeftDownPosition2);
        if ((intersection.x != -1) && (intersection.x >= GetMinValue(aRightDownPosition2.x, aLeftDownPosition2.x)) && (intersection.x <= GetMaxValue(aRightDownPosition2.x, aLeftDownPosition2.x))
            && (intersection.y >= GetMinValue(aRightDownPosition2.y, aLeftDownPosition2.y)) && (intersection.y <= GetMaxValue(aRightDownPosition2.y, aLeftDownPosition2.y)))
        {
            tempPoint2 = intersection;
        }
        // 与第二个矩右边的交点
        intersection = GetIntersection(aCenterPiont1, aCenterPiont2, aRightDownPosition2, aRightUpPosition2);
        if ((intersection.x != -1) && (intersection.x >= GetMinValue(aRightDownPosition2.x, aRightUpPosition2.x)) && (intersection.x <= GetMaxValue(aRightDownPosition2.x, aRightUpPosition2.x))
            && (intersection.y >= GetMinValue(aRightDownPosition2.y, aRightUpPosition2.y)) && (intersection.y <= GetMaxValue(aRightDownPosition2.y, aRightUpPosition2.y)))
        {
            tempPoint2 = intersection;
        }
        // An x of exactly 0 counts as "no edge hit found". This matches the Vector3.zero default
        // above.
        if (tempPoint1.x != 0 && tempPoint2.x != 0 && (Vector3.Distance(aCenterPiont1, tempPoint1) + Vector3.Distance(aCenterPiont2, tempPoint2)) > disUnyge)
        {
            return true;
        }
        // When the centre-line test does not decide, for instance because a crossing was not found
        // and its point stayed at x = 0, the rectangles are checked edge against edge before
        // giving up.
        if (IsRectangularLineIntersection(aLeftUpPosition1, aRightUpPosition1, aLeftDownPosition1, aRightDownPosition1, aLeftUpPosition2, aRightUpPosition2, aLeftDownPosition2, aRightDownPosition2))
        {
            return true;
        }
        // false means that neither centre lies in the other box, that the two centre-to-edge
        // lengths do not exceed the centre gap, and that no pair of edges crosses away from their
        // endpoints.
        return false;
    }
    /// <summary>
    ///  设置可以创建的坐标
    /// </summary>
    void SetCanCreatePosition(List<GameObject> aSuccessCreateObstacles)
    {
        // Clear comes first because the list persists between calls. Without it, cells from the
        // previous shape would remain candidates.
        mCreatePosition.Clear();
        // The whole grid is copied first, and the loops below only remove from this copy. They
        // read cells from mCanCreatePosition, not from the shrinking mCreatePosition, so index i
        // keeps matching the corner lists even after removals.
        if (mCanCreatePosition.Count > 0)
        {
            for (int i = 0; i < mCanCreatePosition.Count; i++)
            {
                mCreatePosition.Add(mCanCreatePosition[i]);
            }
        }
        // A null or empty list skips every test. Every grid cell then stays a candidate, and
        // CreateObstacles may use any of them.
        if (aSuccessCreateObstacles != null && aSuccessCreateObstacles.Count > 0)
        {
            // The test used depends on this piece's moving area. A circle uses the centre plus
            // mMovementRadius. A rectangle uses the corner lists indexed like mCanCreatePosition.
            // A corner piece is blocked by the four fixed screen corner boxes.
            if (mMovementAreaType == ObstacleAreaType.Circular)
            {
                // Each cell is tested against each placed piece until one of them blocks it. Cells
                // that no piece blocks stay in mCreatePosition.
                for (int i = 0; i < mCanCreatePosition.Count; i++)
                {
                    for (int j = 0; j < aSuccessCreateObstacles.Count; j++)
                    {
                        // Element 0 is read through SnakeData and every later element through this
                        // class, so the caller must put the object carrying SnakeData first.
                        // GetComponent on an object without the requested component returns null,
                        // and the field access that follows then throws.
                        if (j == 0)
                        {
                            if (IsCritclesRectangularIntersection(mCanCreatePosition[i], mMovementRadius, aSuccessCreateObstacles[j].GetComponent<SnakeData>().mMoveCurrLeftUpPosition, aSuccessCreateObstacles[j].GetComponent<SnakeData>().mMoveCurrRightUpPosition, aSuccessCreateObstacles[j].GetComponent<SnakeData>().mMoveCurrLeftDownPosition, aSuccessCreateObstacles[j].GetComponent<SnakeData>().mMoveCurrRightDownPosition))
                            {
                                // Remove takes the first equal entry. Grid cells are distinct, so
                                // exactly this cell is dropped. The break then stops further tests
                                // against other pieces for a cell that is already excluded.
                                mCreatePosition.Remove(mCanCreatePosition[i]);
                                break;
                            }
                        }
                        else
                        {
                            //圆圆碰撞
                            if (aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMovementAreaType == ObstacleAreaType.Circular)
                            {
                                // Two swept circles block each other when their centres are closer
                                // than the sum of the radii. Example: an earlier piece and this
                                // piece, each with radius 40, block cells closer than 80, while a
                                // cell exactly 80 away stays free.
                                if (IsCirclesIntersection(aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mCenterPosition, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMovementRadius, mCanCreatePosition[i], mMovementRadius))
                                {
                                    mCreatePosition.Remove(mCanCreatePosition[i]);
                                    break;
                                }
                            }
                            // These checks are separate ifs, but a placed piece has a single area
                            // type. At most one of them can therefore remove the cell for that
                            // piece.
                            if (aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMovementAreaType == ObstacleAreaType.Rectangle)
                            {
                                // An earlier rectangle piece is seen through the corners
                                // CreateObstacles stored when it was placed. Those fields must
                                // still describe its current cell for this test to be meaningful.
                                if (IsCritclesRectangularIntersection(mCanCreatePosition[i], mMovementRadius, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMoveCurrLeftUpPosition, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMoveCurrRightUpPosition, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMoveCurrLeftDownPosition, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMoveCurrRightDownPosition))
                                {
                                    mCreatePosition.Remove(mCanCreatePosition[i]);
                                    break;
                                }
                            }
                            if (aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMovementAreaType == ObstacleAreaType.Corner)
                            {
                                // This and the next three tests use the four corner boxes that a
                                // Corner piece occupies. Each box is 160 wide and 170 tall, flush
                                // with the screen corners at plus or minus mThisSceneWidth and
                                // mThisSceneHight.
                                if (IsCritclesRectangularIntersection(mCanCreatePosition[i], mMovementRadius, new Vector3(-mThisSceneWidth, mThisSceneHight, 0), new Vector3(-mThisSceneWidth + 160, mThisSceneHight, 0), new Vector3(-mThisSceneWidth, mThisSceneHight - 170, 0), new Vector3(-mThisSceneWidth + 160, mThisSceneHight - 170, 0)))
                                {
                                    mCreatePosition.Remove(mCanCreatePosition[i]);
                                    break;
                                }
                                // Top-right corner box: x from mThisSceneWidth - 160 to the right
                                // edge, and y from the top edge down 170.
                                if (IsCritclesRectangularIntersection(mCanCreatePosition[i], mMovementRadius, new Vector3(mThisSceneWidth - 160, mThisSceneHight, 0), new Vector3(mThisSceneWidth, mThisSceneHight, 0), new Vector3(mThisSceneWidth - 160, mThisSceneHight - 170, 0), new Vector3(mThisSceneWidth, mThisSceneHight - 170, 0)))
                                {
                                    mCreatePosition.Remove(mCanCreatePosition[i]);
                                    break;
                                }
                                // Bottom-left corner box: x from the left edge across 160, and y
                                // from the bottom edge up 170.
                                if (IsCritclesRectangularIntersection(mCanCreatePosition[i], mMovementRadius, new Vector3(-mThisSceneWidth, -mThisSceneHight + 170, 0), new Vector3(-mThisSceneWidth + 160, -mThisSceneHight + 170, 0), new Vector3(-mThisSceneWidth, -mThisSceneHight, 0), new Vector3(-mThisSceneWidth + 160, -mThisSceneHight, 0)))
                                {
                                    mCreatePosition.Remove(mCanCreatePosition[i]);
                                    break;
                                }
                                // Bottom-right corner box. A circle touching any one of the four
                                // boxes removes the cell.
                                if (IsCritclesRectangularIntersection(mCanCreatePosition[i], mMovementRadius, new Vector3(mThisSceneWidth - 160, -mThisSceneHight + 170, 0), new Vector3(mThisSceneWidth, -mThisSceneHight + 170, 0), new Vector3(mThisSceneWidth - 160, -mThisSceneHight, 0), new Vector3(mThisSceneWidth, -mThisSceneHight, 0)))
                                {
                                    mCreatePosition.Remove(mCanCreatePosition[i]);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // A rectangle piece judges each cell by its own swept box at index i of the mMove
            // lists. Against an earlier circular piece the roles swap: that piece's centre and
            // radius are tested against this box.
            if (mMovementAreaType == ObstacleAreaType.Rectangle)
            {
                for (int i = 0; i < mCanCreatePosition.Count; i++)
                {
                    for (int j = 0; j < aSuccessCreateObstacles.Count; j++)
                    {
                        if (j == 0)
                        {
                            // mMoveLeftUpPosition and the other corner lists must hold one entry
                            // per cell of mCanCreatePosition. Index i assumes that this piece's
                            // SetDate filled them in the same loop.
                            if (IsRectangularRectanglarIntersection(mMoveLeftUpPosition[i], mMoveRightUpPosition[i], mMoveLeftDownPosition[i], mMoveRightDownPosition[i], aSuccessCreateObstacles[j].GetComponent<SnakeData>().mMoveCurrLeftUpPosition, aSuccessCreateObstacles[j].GetComponent<SnakeData>().mMoveCurrRightUpPosition, aSuccessCreateObstacles[j].GetComponent<SnakeData>().mMoveCurrLeftDownPosition, aSuccessCreateObstacles[j].GetComponent<SnakeData>().mMoveCurrRightDownPosition))
                            {
                                mCreatePosition.Remove(mCanCreatePosition[i]);
                                break;
                            }
                        }
                        else
                        {
                            if (aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMovementAreaType == ObstacleAreaType.Circular)
                            {
                                if (IsCritclesRectangularIntersection(aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mCenterPosition, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMovementRadius, mMoveLeftUpPosition[i], mMoveRightUpPosition[i], mMoveLeftDownPosition[i], mMoveRightDownPosition[i]))
                                {
                                    mCreatePosition.Remove(mCanCreatePosition[i]);
                                    break;
                                }
                            }
                            if (aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMovementAreaType == ObstacleAreaType.Rectangle)
                            {
                                // Two boxes are compared here, this cell's swept box first and the
                                // earlier piece's placed box second. The order matters, because
                                // IsRectangularLineIntersection range-checks crossings only
                                // against the first box's edges.
                                if (IsRectangularRectanglarIntersection(mMoveLeftUpPosition[i], mMoveRightUpPosition[i], mMoveLeftDownPosition[i], mMoveRightDownPosition[i], aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMoveCurrLeftUpPosition, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMoveCurrRightUpPosition, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMoveCurrLeftDownPosition, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMoveCurrRightDownPosition))
                                {
                                    mCreatePosition.Remove(mCanCreatePosition[i]);
                                    break;
                                }
                            }
                            if (aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMovementAreaType == ObstacleAreaType.Corner)
                            {
                                // A corner-layout piece blocks a rectangle cell when the cell's
                                // box meets any of its four boxes. They are tested top-left,
                                // top-right, bottom-left, then bottom-right.
                                if (IsRectangularRectanglarIntersection(mMoveLeftUpPosition[i], mMoveRightUpPosition[i], mMoveLeftDownPosition[i], mMoveRightDownPosition[i], new Vector3(-mThisSceneWidth, mThisSceneHight, 0), new Vector3(-mThisSceneWidth + 160, mThisSceneHight, 0), new Vector3(-mThisSceneWidth, mThisSceneHight - 170, 0), new Vector3(-mThisSceneWidth + 160, mThisSceneHight - 170, 0)))
                                {
                                    mCreatePosition.Remove(mCanCreatePosition[i]);
                                    break;
                                }
                                if (IsRectangularRectanglarIntersection(mMoveLeftUpPosition[i], mMoveRightUpPosition[i], mMoveLeftDownPosition[i], mMoveRightDownPosition[i], new Vector3(mThisSceneWidth - 160, mThisSceneHight, 0), new Vector3(mThisSceneWidth, mThisSceneHight, 0), new Vector3(mThisSceneWidth - 160, mThisSceneHight - 170, 0), new Vector3(mThisSceneWidth, mThisSceneHight - 170, 0)))
                                {
                                    mCreatePosition.Remove(mCanCreatePosition[i]);
                                    break;
                                }
                                if (IsRectangularRectanglarIntersection(mMoveLeftUpPosition[i], mMoveRightUpPosition[i], mMoveLeftDownPosition[i], mMoveRightDownPosition[i], new Vector3(-mThisSceneWidth, -mThisSceneHight + 170, 0), new Vector3(-mThisSceneWidth + 160, -mThisSceneHight + 170, 0), new Vector3(-mThisSceneWidth, -mThisSceneHight, 0), new Vector3(-mThisSceneWidth + 160, -mThisSceneHight, 0)))
                                {
                                    mCreatePosition.Remove(mCanCreatePosition[i]);
                                    break;
                                }
                                if (IsRectangularRectanglarIntersection(mMoveLeftUpPosition[i], mMoveRightUpPosition[i], mMoveLeftDownPosition[i], mMoveRightDownPosition[i], new Vector3(mThisSceneWidth - 160, -mThisSceneHight + 170, 0), new Vector3(mThisSceneWidth, -mThisSceneHight + 170, 0), new Vector3(mThisSceneWidth - 160, -mThisSceneHight, 0), new Vector3(mThisSceneWidth, -mThisSceneHight, 0)))
                                {
                                    mCreatePosition.Remove(mCanCreatePosition[i]);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // A Corner piece has a single candidate at the origin. Any earlier piece that touches
            // a corner box removes it. An earlier Corner piece always removes it, so at most one
            // Corner piece can exist among the checked list.
            if (mMovementAreaType == ObstacleAreaType.Corner)
            {
                // A Corner piece has a single candidate, so this outer loop runs once. A single
                // removal leaves no cell, and CreateObstacles then returns false.
                for (int i = 0; i < mCanCreatePosition.Count; i++)
                {
                    for (int j = 0; j < aSuccessCreateObstacles.Count; j++)
                    {
                        if (j == 0)
                        {
                            // The player's rectangle is tested against each of the four corner
                            // boxes in turn.
                            if (IsRectangularRectanglarIntersection(aSuccessCreateObstacles[j].GetComponent<SnakeData>().mMoveCurrLeftUpPosition, aSuccessCreateObstacles[j].GetComponent<SnakeData>().mMoveCurrRightUpPosition, aSuccessCreateObstacles[j].GetComponent<SnakeData>().mMoveCurrLeftDownPosition, aSuccessCreateObstacles[j].GetComponent<SnakeData>().mMoveCurrRightDownPosition, new Vector3(-mThisSceneWidth, mThisSceneHight, 0), new Vector3(-mThisSceneWidth + 160, mThisSceneHight, 0), new Vector3(-mThisSceneWidth, mThisSceneHight - 170, 0), new Vector3(-mThisSceneWidth + 160, mThisSceneHight - 170, 0)))
                            {
                                mCreatePosition.Remove(mCanCreatePosition[i]);
                                break;
                            }
                            if (IsRectangularRectanglarIntersection(aSuccessCreateObstacles[j].GetComponent<SnakeData>().mMoveCurrLeftUpPosition, aSuccessCreateObstacles[j].GetComponent<SnakeData>().mMoveCurrRightUpPosition, aSuccessCreateObstacles[j].GetComponent<SnakeData>().mMoveCurrLeftDownPosition, aSuccessCreateObstacles[j].GetComponent<SnakeData>().mMoveCurrRightDownPosition, new Vector3(mThisSceneWidth - 160, mThisSceneHight, 0), new Vector3(mThisSceneWidth, mThisSceneHight, 0), new Vector3(mThisSceneWidth - 160, mThisSceneHight - 170, 0), new Vector3(mThisSceneWidth, mThisSceneHight - 170, 0)))
                            {
                                mCreatePosition.Remove(mCanCreatePosition[i]);
                                break;
                            }
                            if (IsRectangularRectanglarIntersection(aSuccessCreateObstacles[j].GetComponent<SnakeData>().mMoveCurrLeftUpPosition, aSuccessCreateObstacles[j].GetComponent<SnakeData>().mMoveCurrRightUpPosition, aSuccessCreateObstacles[j].GetComponent<SnakeData>().mMoveCurrLeftDownPosition, aSuccessCreateObstacles[j].GetComponent<SnakeData>().mMoveCurrRightDownPosition, new Vector3(-mThisSceneWidth, -mThisSceneHight + 170, 0), new Vector3(-mThisSceneWidth + 160, -mThisSceneHight + 170, 0), new Vector3(-mThisSceneWidth, -mThisSceneHight, 0), new Vector3(-mThisSceneWidth + 160, -mThisSceneHight, 0)))
                            {
                                mCreatePosition.Remove(mCanCreatePosition[i]);
                                break;
                            }
                            if (IsRectangularRectanglarIntersection(aSuccessCreateObstacles[j].GetComponent<SnakeData>().mMoveCurrLeftUpPosition, aSuccessCreateObstacles[j].GetComponent<SnakeData>().mMoveCurrRightUpPosition, aSuccessCreateObstacles[j].GetComponent<SnakeData>().mMoveCurrLeftDownPosition, aSuccessCreateObstacles[j].GetComponent<SnakeData>().mMoveCurrRightDownPosition, new Vector3(mThisSceneWidth - 160, -mThisSceneHight + 170, 0), new Vector3(mThisSceneWidth, -mThisSceneHight + 170, 0), new Vector3(mThisSceneWidth - 160, -mThisSceneHight, 0), new Vector3(mThisSceneWidth, -mThisSceneHight, 0)))
                            {
                                mCreatePosition.Remove(mCanCreatePosition[i]);
                                break;
                            }
                        }
                        else
                        {
                            // An earlier circular piece blocks the corner layout if its swept
                            // circle reaches any of the four corner boxes.
                            if (aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMovementAreaType == ObstacleAreaType.Circular)
                            {
                                if (IsCritclesRectangularIntersection(aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mCenterPosition, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMovementRadius, new Vector3(-mThisSceneWidth, mThisSceneHight, 0), new Vector3(-mThisSceneWidth + 160, mThisSceneHight, 0), new Vector3(-mThisSceneWidth, mThisSceneHight - 170, 0), new Vector3(-mThisSceneWidth + 160, mThisSceneHight - 170, 0)))
                                {
                                    mCreatePosition.Remove(mCanCreatePosition[i]);
                                    break;
                                }
                                if (IsCritclesRectangularIntersection(aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mCenterPosition, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMovementRadius, new Vector3(mThisSceneWidth - 160, mThisSceneHight, 0), new Vector3(mThisSceneWidth, mThisSceneHight, 0), new Vector3(mThisSceneWidth - 160, mThisSceneHight - 170, 0), new Vector3(mThisSceneWidth, mThisSceneHight - 170, 0)))
                                {
                                    mCreatePosition.Remove(mCanCreatePosition[i]);
                                    break;
                                }
                                if (IsCritclesRectangularIntersection(aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mCenterPosition, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMovementRadius, new Vector3(-mThisSceneWidth, -mThisSceneHight + 170, 0), new Vector3(-mThisSceneWidth + 160, -mThisSceneHight + 170, 0), new Vector3(-mThisSceneWidth, -mThisSceneHight, 0), new Vector3(-mThisSceneWidth + 160, -mThisSceneHight, 0)))
                                {
                                    mCreatePosition.Remove(mCanCreatePosition[i]);
                                    break;
                                }
                                if (IsCritclesRectangularIntersection(aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mCenterPosition, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMovementRadius, new Vector3(mThisSceneWidth - 160, -mThisSceneHight + 170, 0), new Vector3(mThisSceneWidth, -mThisSceneHight + 170, 0), new Vector3(mThisSceneWidth - 160, -mThisSceneHight, 0), new Vector3(mThisSceneWidth, -mThisSceneHight, 0)))
                                {
                                    mCreatePosition.Remove(mCanCreatePosition[i]);
                                    break;
                                }
                            }
                            // An earlier rectangle piece blocks it if its placed box meets any
                            // corner box. The placed box is passed first, so its edges are the
                            // ones range-checked.
                            if (aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMovementAreaType == ObstacleAreaType.Rectangle)
                            {
                                if (IsRectangularRectanglarIntersection(aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMoveCurrLeftUpPosition, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMoveCurrRightUpPosition, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMoveCurrLeftDownPosition, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMoveCurrRightDownPosition, new Vector3(-mThisSceneWidth, mThisSceneHight, 0), new Vector3(-mThisSceneWidth + 160, mThisSceneHight, 0), new Vector3(-mThisSceneWidth, mThisSceneHight - 170, 0), new Vector3(-mThisSceneWidth + 160, mThisSceneHight - 170, 0)))
                                {
                                    mCreatePosition.Remove(mCanCreatePosition[i]);
                                    break;
                                }
                                if (IsRectangularRectanglarIntersection(aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMoveCurrLeftUpPosition, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMoveCurrRightUpPosition, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMoveCurrLeftDownPosition, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMoveCurrRightDownPosition, new Vector3(mThisSceneWidth - 160, mThisSceneHight, 0), new Vector3(mThisSceneWidth, mThisSceneHight, 0), new Vector3(mThisSceneWidth - 160, mThisSceneHight - 170, 0), new Vector3(mThisSceneWidth, mThisSceneHight - 170, 0)))
                                {
                                    mCreatePosition.Remove(mCanCreatePosition[i]);
                                    break;
                                }
                                if (IsRectangularRectanglarIntersection(aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMoveCurrLeftUpPosition, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMoveCurrRightUpPosition, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMoveCurrLeftDownPosition, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMoveCurrRightDownPosition, new Vector3(-mThisSceneWidth, -mThisSceneHight + 170, 0), new Vector3(-mThisSceneWidth + 160, -mThisSceneHight + 170, 0), new Vector3(-mThisSceneWidth, -mThisSceneHight, 0), new Vector3(-mThisSceneWidth + 160, -mThisSceneHight, 0)))
                                {
                                    mCreatePosition.Remove(mCanCreatePosition[i]);
                                    break;
                                }
                                if (IsRectangularRectanglarIntersection(aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMoveCurrLeftUpPosition, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMoveCurrRightUpPosition, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMoveCurrLeftDownPosition, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMoveCurrRightDownPosition, new Vector3(mThisSceneWidth - 160, -mThisSceneHight + 170, 0), new Vector3(mThisSceneWidth, -mThisSceneHight + 170, 0), new Vector3(mThisSceneWidth - 160, -mThisSceneHight, 0), new Vector3(mThisSceneWidth, -mThisSceneHight, 0)))
                                {
                                    mCreatePosition.Remove(mCanCreatePosition[i]);
                                    break;
                                }
                            }
                            // An earlier Corner piece already owns all four corners, so the
                            // candidate is rejected without any geometry test.
                            if (aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMovementAreaType == ObstacleAreaType.Corner)
                            {
                                    mCreatePosition.Remove(mCanCreatePosition[i]);
                                    break;
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// 设置可以创建的坐标
    /// </summary>
    void SetCanCreateReWardPosition(List<GameObject> aSuccessCreateObstacles)
    {
        // Same copy-then-remove scheme as SetCanCreatePosition, but earlier pieces are judged by
        // their resting areas through mNotMoveAreaType and the resting corners. An obstacle whose
        // resting area is None therefore never blocks a reward, whatever it sweeps.
        mCreatePosition.Clear();
        if (mCanCreatePosition.Count > 0)
        {
            for (int i = 0; i < mCanCreatePosition.Count; i++)
            {
                mCreatePosition.Add(mCanCreatePosition[i]);
            }
        }
        if (aSuccessCreateObstacles != null && aSuccessCreateObstacles.Count > 0)
        {
            // A circular reward tests a circle of mMovementRadius around each cell. Coin, Bomb,
            // Magnet and the props take this branch, since SetDate gives them a Circular resting
            // type.
            if (mNotMoveAreaType == ObstacleAreaType.Circular)
            {
                for (int i = 0; i < mCanCreatePosition.Count; i++)
                {
                    for (int j = 0; j < aSuccessCreateObstacles.Count; j++)
                    {
                        if (j == 0)
                        {
                            // The player is tested with its mNotMoveCurr rectangle here, while
                            // SetCanCreatePosition uses mMoveCurr.
                            if (IsCritclesRectangularIntersection(mCanCreatePosition[i], mMovementRadius, aSuccessCreateObstacles[j].GetComponent<SnakeData>().mNotMoveCurrLeftUpPosition, aSuccessCreateObstacles[j].GetComponent<SnakeData>().mNotMoveCurrRightUpPosition, aSuccessCreateObstacles[j].GetComponent<SnakeData>().mNotMoveCurrLeftDownPosition, aSuccessCreateObstacles[j].GetComponent<SnakeData>().mNotMoveCurrRightDownPosition))
                            {
                                mCreatePosition.Remove(mCanCreatePosition[i]);
                                break;
                            }
                        }
                        else
                        {
                            // transform.parent must not be null for any element after the first,
                            // or this access throws.
                            if (aSuccessCreateObstacles[j].transform.parent.GetComponent<SpecialObstaclesType>() != null)
                            {
                                // An element whose parent carries SpecialObstaclesType is read
                                // through SpecialObstaclesData, which has its own area type,
                                // centre, radius and corner fields. Such an element need not carry
                                // this class, but every other element after the first must.
                                if (aSuccessCreateObstacles[j].GetComponent<SpecialObstaclesData>().mAreaType == ObstacleAreaType.Circular)
                                {
                                    // A special circle against the reward's circle. Example: a
                                    // special radius of 30 and a reward radius of 40 block cells
                                    // whose centres are closer than 70.
                                    if (IsCirclesIntersection(aSuccessCreateObstacles[j].GetComponent<SpecialObstaclesData>().mCenterPosition, aSuccessCreateObstacles[j].GetComponent<SpecialObstaclesData>().mAreaRadius, mCanCreatePosition[i], mMovementRadius))
                                    {
                                        mCreatePosition.Remove(mCanCreatePosition[i]);
                                        break;
                                    }
                                }
                                // A special rectangle is read through its own mCurr corners, which
                                // this method treats like the mNotMoveCurr set of an ordinary
                                // piece.
                                if (aSuccessCreateObstacles[j].GetComponent<SpecialObstaclesData>().mAreaType == ObstacleAreaType.Rectangle)
                                {
                                    if (IsCritclesRectangularIntersection(mCanCreatePosition[i], mMovementRadius, aSuccessCreateObstacles[j].GetComponent<SpecialObstaclesData>().mCurrLeftUpPosition, aSuccessCreateObstacles[j].GetComponent<SpecialObstaclesData>().mCurrRightUpPosition, aSuccessCreateObstacles[j].GetComponent<SpecialObstaclesData>().mCurrLeftDownPosition, aSuccessCreateObstacles[j].GetComponent<SpecialObstaclesData>().mCurrRightDownPosition))
                                    {
                                        mCreatePosition.Remove(mCanCreatePosition[i]);
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                //圆圆碰撞
                                if (aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mNotMoveAreaType == ObstacleAreaType.Circular)
                                {
                                    // The reward's own circle always uses mMovementRadius. For
                                    // Coin-style rewards SetDate sets it equal to mAreaRadius.
                                    if (IsCirclesIntersection(aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mCenterPosition, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mAreaRadius, mCanCreatePosition[i], mMovementRadius))
                                    {
                                        mCreatePosition.Remove(mCanCreatePosition[i]);
                                        break;
                                    }
                                }
                                // A Rectangle resting area is read through the earlier piece's
                                // mNotMoveCurr corners, which CreateObstacles filled from its
                                // resting lists.
                                if (aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mNotMoveAreaType == ObstacleAreaType.Rectangle)
                                {
                                    if (IsCritclesRectangularIntersection(mCanCreatePosition[i], mMovementRadius, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mNotMoveCurrLeftUpPosition, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mNotMoveCurrRightUpPosition, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mNotMoveCurrLeftDownPosition, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mNotMoveCurrRightDownPosition))
                                    {
                                        mCreatePosition.Remove(mCanCreatePosition[i]);
                                        break;
                                    }
                                }
                                // The corner layout also rests in its four boxes, so rewards avoid
                                // them too. The boxes are tested in the same order as in the
                                // obstacle filter.
                                if (aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mNotMoveAreaType == ObstacleAreaType.Corner)
                                {
                                    if (IsCritclesRectangularIntersection(mCanCreatePosition[i], mMovementRadius, new Vector3(-mThisSceneWidth, mThisSceneHight, 0), new Vector3(-mThisSceneWidth + 160, mThisSceneHight, 0), new Vector3(-mThisSceneWidth, mThisSceneHight - 170, 0), new Vector3(-mThisSceneWidth + 160, mThisSceneHight - 170, 0)))
                                    {
                                        mCreatePosition.Remove(mCanCreatePosition[i]);
                                        break;
                                    }
                                    if (IsCritclesRectangularIntersection(mCanCreatePosition[i], mMovementRadius, new Vector3(mThisSceneWidth - 160, mThisSceneHight, 0), new Vector3(mThisSceneWidth, mThisSceneHight, 0), new Vector3(mThisSceneWidth - 160, mThisSceneHight - 170, 0), new Vector3(mThisSceneWidth, mThisSceneHight - 170, 0)))
                                    {
                                        mCreatePosition.Remove(mCanCreatePosition[i]);
                                        break;
                                    }
                                    if (IsCritclesRectangularIntersection(mCanCreatePosition[i], mMovementRadius, new Vector3(-mThisSceneWidth, -mThisSceneHight + 170, 0), new Vector3(-mThisSceneWidth + 160, -mThisSceneHight + 170, 0), new Vector3(-mThisSceneWidth, -mThisSceneHight, 0), new Vector3(-mThisSceneWidth + 160, -mThisSceneHight, 0)))
                                    {
                                        mCreatePosition.Remove(mCanCreatePosition[i]);
                                        break;
                                    }
                                    if (IsCritclesRectangularIntersection(mCanCreatePosition[i], mMovementRadius, new Vector3(mThisSceneWidth - 160, -mThisSceneHight + 170, 0), new Vector3(mThisSceneWidth, -mThisSceneHight + 170, 0), new Vector3(mThisSceneWidth - 160, -mThisSceneHight, 0), new Vector3(mThisSceneWidth, -mThisSceneHight, 0)))
                                    {
                                        mCreatePosition.Remove(mCanCreatePosition[i]);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // A rectangle reward, which in SetDate is the Rocket, uses its per-cell box from the
            // mMove lists. The Rocket block fills the mMove and mNotMove lists with the same
            // corners, so either set gives the same box.
            if (mNotMoveAreaType == ObstacleAreaType.Rectangle)
            {
                for (int i = 0; i < mCanCreatePosition.Count; i++)
                {
                    for (int j = 0; j < aSuccessCreateObstacles.Count; j++)
                    {
                        // Unlike the circular branch above, the player is read here through its
                        // mMoveCurr corners.
                        if (j == 0)
                        {
                            // A rectangle reward is tested with its own mMove corner lists, which
                            // must be filled per cell like mCanCreatePosition.
                            if (IsRectangularRectanglarIntersection(mMoveLeftUpPosition[i], mMoveRightUpPosition[i], mMoveLeftDownPosition[i], mMoveRightDownPosition[i], aSuccessCreateObstacles[j].GetComponent<SnakeData>().mMoveCurrLeftUpPosition, aSuccessCreateObstacles[j].GetComponent<SnakeData>().mMoveCurrRightUpPosition, aSuccessCreateObstacles[j].GetComponent<SnakeData>().mMoveCurrLeftDownPosition, aSuccessCreateObstacles[j].GetComponent<SnakeData>().mMoveCurrRightDownPosition))
                            {
                                mCreatePosition.Remove(mCanCreatePosition[i]);
                                break;
                            }
                        }
                        else
                        {
                            // The same parent check as above routes special elements to
                            // SpecialObstaclesData. For every other element, the earlier piece's
                            // resting type picks the test.
                            if (aSuccessCreateObstacles[j].transform.parent.GetComponent<SpecialObstaclesType>() != null)
                            {
                                if (aSuccessCreateObstacles[j].GetComponent<SpecialObstaclesData>().mAreaType == ObstacleAreaType.Circular)
                                {
                                    // A special circle is tested against this cell's box, using
                                    // the special piece's centre and radius.
                                    if (IsCritclesRectangularIntersection(aSuccessCreateObstacles[j].GetComponent<SpecialObstaclesData>().mCenterPosition, aSuccessCreateObstacles[j].GetComponent<SpecialObstaclesData>().mAreaRadius, mMoveLeftUpPosition[i], mMoveRightUpPosition[i], mMoveLeftDownPosition[i], mMoveRightDownPosition[i]))
                                    {
                                        mCreatePosition.Remove(mCanCreatePosition[i]);
                                        break;
                                    }
                                }
                                if (aSuccessCreateObstacles[j].GetComponent<SpecialObstaclesData>().mAreaType == ObstacleAreaType.Rectangle)
                                {
                                    // A special rectangle is compared with this cell's box, which
                                    // is passed first so that its edges are the ones
                                    // range-checked.
                                    if (IsRectangularRectanglarIntersection(mMoveLeftUpPosition[i], mMoveRightUpPosition[i], mMoveLeftDownPosition[i], mMoveRightDownPosition[i], aSuccessCreateObstacles[j].GetComponent<SpecialObstaclesData>().mCurrLeftUpPosition, aSuccessCreateObstacles[j].GetComponent<SpecialObstaclesData>().mCurrRightUpPosition, aSuccessCreateObstacles[j].GetComponent<SpecialObstaclesData>().mCurrLeftDownPosition, aSuccessCreateObstacles[j].GetComponent<SpecialObstaclesData>().mCurrRightDownPosition))
                                    {
                                        mCreatePosition.Remove(mCanCreatePosition[i]);
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                if (aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mNotMoveAreaType == ObstacleAreaType.Circular)
                                {
                                    // The circle radius taken here is the earlier piece's
                                    // mMovementRadius, although the branch is chosen by its
                                    // mNotMoveAreaType.
                                    if (IsCritclesRectangularIntersection(aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mCenterPosition, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mMovementRadius, mMoveLeftUpPosition[i], mMoveRightUpPosition[i], mMoveLeftDownPosition[i], mMoveRightDownPosition[i]))
                                    {
                                        mCreatePosition.Remove(mCanCreatePosition[i]);
                                        break;
                                    }
                                }
                                if (aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mNotMoveAreaType == ObstacleAreaType.Rectangle)
                                {
                                    // The corners read here are the earlier piece's mNotMoveCurr
                                    // set, matching the branch chosen by its mNotMoveAreaType.
                                    if (IsRectangularRectanglarIntersection(mMoveLeftUpPosition[i], mMoveRightUpPosition[i], mMoveLeftDownPosition[i], mMoveRightDownPosition[i], aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mNotMoveCurrLeftUpPosition, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mNotMoveCurrRightUpPosition, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mNotMoveCurrLeftDownPosition, aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mNotMoveCurrRightDownPosition))
                                    {
                                        mCreatePosition.Remove(mCanCreatePosition[i]);
                                        break;
                                    }
                                }
                                if (aSuccessCreateObstacles[j].GetComponent<CreateObstaclesGameObject>().mNotMoveAreaType == ObstacleAreaType.Corner)
                                {
                                    // The corner layout again: each of the four boxes is compared
                                    // with the cell's box, one after another, until one of them
                                    // blocks it.
                                    if (IsRectangularRectanglarIntersection(mMoveLeftUpPosition[i], mMoveRightUpPosition[i], mMoveLeftDownPosition[i], mMoveRightDownPosition[i], new Vector3(-mThisSceneWidth, mThisSceneHight, 0), new Vector3(-mThisSceneWidth + 160, mThisSceneHight, 0), new Vector3(-mThisSceneWidth, mThisSceneHight - 170, 0), new Vector3(-mThisSceneWidth + 160, mThisSceneHight - 170, 0)))
                                    {
                                        mCreatePosition.Remove(mCanCreatePosition[i]);
                                        break;
                                    }
                                    if (IsRectangularRectanglarIntersection(mMoveLeftUpPosition[i], mMoveRightUpPosition[i], mMoveLeftDownPosition[i], mMoveRightDownPosition[i], new Vector3(mThisSceneWidth - 160, mThisSceneHight, 0), new Vector3(mThisSceneWidth, mThisSceneHight, 0), new Vector3(mThisSceneWidth - 160, mThisSceneHight - 170, 0), new Vector3(mThisSceneWidth, mThisSceneHight - 170, 0)))
                                    {
                                        mCreatePosition.Remove(mCanCreatePosition[i]);
                                        break;
                                    }
                                    if (IsRectangularRectanglarIntersection(mMoveLeftUpPosition[i], mMoveRightUpPosition[i], mMoveLeftDownPosition[i], mMoveRightDownPosition[i], new Vector3(-mThisSceneWidth, -mThisSceneHight + 170, 0), new Vector3(-mThisSceneWidth + 160, -mThisSceneHight + 170, 0), new Vector3(-mThisSceneWidth, -mThisSceneHight, 0), new Vector3(-mThisSceneWidth + 160, -mThisSceneHight, 0)))
                                    {
                                        mCreatePosition.Remove(mCanCreatePosition[i]);
                                        break;
                                    }
                                    if (IsRectangularRectanglarIntersection(mMoveLeftUpPosition[i], mMoveRightUpPosition[i], mMoveLeftDownPosition[i], mMoveRightDownPosition[i], new Vector3(mThisSceneWidth - 160, -mThisSceneHight + 170, 0), new Vector3(mThisSceneWidth, -mThisSceneHight + 170, 0), new Vector3(mThisSceneWidth - 160, -mThisSceneHight, 0), new Vector3(mThisSceneWidth, -mThisSceneHight, 0)))
                                    {
                                        mCreatePosition.Remove(mCanCreatePosition[i]);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Entry point for one obstacle. The order is fixed: InitDate builds the grid and sets
    /// mThisSceneWidth and mThisSceneHight, the filter then reads both, and only then a cell is
    /// picked. Returns false when the screen has no free cell for the drawn shape.
    /// </summary>
    public bool SetObstaclesTypeState(ObstaclesTypes aObstaclesTypes, float aObstacleRadius, float aObstacleLenght, float aObstacleWidth,  float aDistance, float aBorderDistance, List<GameObject> aSuccessCreateObstacles,float aRewardRadius=0f)
    {
        // aRewardRadius defaults to 0, so an obstacle enters SetDate with both radii at 0. Each
        // shape block then writes the radii it needs.
        InitDate(aObstaclesTypes, aObstacleRadius, aObstacleLenght, aObstacleWidth, aRewardRadius, aDistance, aBorderDistance);
        SetCanCreatePosition(aSuccessCreateObstacles);
        // aBorderDistance is passed again because the mover states need their inner travel limits
        // when the animation starts.
        return CreateObstacles(aBorderDistance);
    }
    /// <summary>
    /// Reward area. It is used only by the Coin, Bomb, Rocket, Magnet and prop branches of SetDate.
    /// </summary>
    private float mWidth;
    private float mHight;
    /// <summary>
    /// mStartX is read only by the Coin block, to anchor its first cell. The other reward blocks
    /// anchor at the left screen edge and read mStartY alone.
    /// </summary>
    private float mStartX;
    private float mStartY;
    /// <summary>
    /// Entry point for rewards. mWidth, mHight, mStartX and mStartY must be stored before InitDate,
    /// because the Coin, Bomb, Rocket, Magnet and prop branches of SetDate size their grids from
    /// them.
    /// </summary>
    public bool SetObstaclesRewardTypeState(ObstaclesTypes aObstaclesTypes, float aStartX,float aStartY,float aWidth,float aHight,float aObstacleRadius, float aObstacleLenght, float aObstacleWidth, float aDistance, float aBorderDistance, List<GameObject> aSuccessCreateObstacles, float aRewardRadius = 0f)
    {
        mHight = aHight;
        mWidth = aWidth;
        mStartX = aStartX;
        mStartY=aStartY;
        InitDate(aObstaclesTypes, aObstacleRadius, aObstacleLenght, aObstacleWidth, aRewardRadius, aDistance, aBorderDistance);
        // Rewards are filtered against resting areas. Space an obstacle covers only while moving
        // can therefore still receive a reward, while space its resting body fills cannot.
        SetCanCreateReWardPosition(aSuccessCreateObstacles);
        return CreateObstacles(aBorderDistance);
    }
    /// <summary>
    /// 设置数据
    /// </summary>
    void SetDate(float aObstacleRadius, float aObstacleLenght, float aObstacleWidth, float aDistance, float aBorderDistance)
    {

        // Every grid and corner list is emptied first, so a second call on the same component
        // starts from nothing. The blocks below only append.
        mCanCreatePosition.Clear();
        mMoveLeftUpPosition.Clear();
        mMoveLeftDownPosition.Clear();
        mMoveRightUpPosition.Clear();
        mMoveRightDownPosition.Clear();
        mNotMoveLeftUpPosition.Clear();
        mNotMoveLeftDownPosition.Clear();
        mNotMoveRightUpPosition.Clear();
        mNotMoveRightDownPosition.Clear();
        // Screen position (0,100) is the left edge at the top. Its negated x is the half width and
        // its y is the half height, so the grid spans -aThisWidth..aThisWidth and
        // -aThisHight..aThisHight. In portrait 720x1280 this gives 360 and 640.
        float aThisWidth = -GetPositionAtFullScreen(0, 100).x;
        float aThisHight = GetPositionAtFullScreen(0, 100).y;
        // tempIndex multiplies the shape size and becomes the uniform scale, and angle becomes
        // mAngle. Both keep these starting values in blocks that do not set them.
        int tempIndex = 0;
        float angle = 0f;
        // Each shape has its own if block on mObstaclesTypes. A value that matches no block leaves
        // every list empty, so the filter has nothing to keep and CreateObstacles returns false.
        if (mObstaclesTypes == ObstaclesTypes.SingleCircular)
        {
            // Random.Range with ints excludes the upper bound, so 0..5 covers all six cases. The
            // default case is never hit.
            switch (Random.Range(0, 6))
            {
                case 0:
                    mObstaclesStateType = ObstaclesStateType.Standstill;
                    break;
                case 1:
                    mObstaclesStateType = ObstaclesStateType.CenterScale;

                    break;
                case 2:
                    mObstaclesStateType = ObstaclesStateType.CenterPivot;

                    break;
                case 3:
                    mObstaclesStateType = ObstaclesStateType.ZScale;

                    break;
                case 4:
                    mObstaclesStateType = ObstaclesStateType.MoveLeftRight;

                    break;
                case 5:
                    mObstaclesStateType = ObstaclesStateType.MoveUpDown;
                    break;
                default:

                    break;
            }
            // Only the block for the drawn state runs. Each sets the grid, both radii, both area
            // types and the scale for that motion.
            if (mObstaclesStateType == ObstaclesStateType.Standstill)
            {
                // The drawn value is overwritten, so the scale stays 1 in this branch.
                tempIndex = Random.Range(1, 3);
                tempIndex = 1;
                // Cell pitch is the diameter plus the gap on both sides. With radius 30 and
                // distance 10 the pitch is 80, and a half width of 360 gives floor(720/80) = 9, so
                // i runs 0..9 and x runs from -360 to 360.
                float tempScaleWidth = (aObstacleRadius + aDistance) * tempIndex * 2;
                // lineCount is the number of pitch steps across the width, and columnCount the
                // number across the height.
                int lineCount = Mathf.FloorToInt((aThisWidth * 2) / tempScaleWidth);
                int columnCount = Mathf.FloorToInt((aThisHight * 2) / tempScaleWidth);
                // The +1 makes the last row and column land on or inside the far edge, not one
                // pitch short of it.
                for (int i = 0; i < lineCount + 1; i++)
                {
                    for (int j = 0; j < columnCount + 1; j++)
                    {
                        // Cells are added column by column: i moves right from the left edge and j
                        // moves down from the top. The index of cell (i, j) is i * (columnCount +
                        // 1) + j, so with columnCount 16, cell (2, 3) is entry 37.
                        mCanCreatePosition.Add(new Vector3(-aThisWidth + tempScaleWidth * i, aThisHight - tempScaleWidth * j, 0));
                    }
                }
                mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
                mLine = lineCount;
                mColumn = columnCount;
                // The circle used for overlap is half the pitch, so neighbouring cells touch but
                // do not overlap.
                mMovementRadius = tempScaleWidth / 2f;
                mAreaRadius = tempScaleWidth / 2f;
                mScaleNumber = 0;
                mMovementAreaType = ObstacleAreaType.Circular;
                // Both area types are Circular with equal radii. A standing circle therefore looks
                // the same to later obstacles and to later rewards.
                mNotMoveAreaType = ObstacleAreaType.Circular;

                // Circular states keep all corner lists empty. CreateObstacles indexes them only
                // for Rectangle areas, so an empty list is never read.
                mMoveLeftUpPosition.Clear();
                mMoveLeftDownPosition.Clear();
                mMoveRightUpPosition.Clear();
                mMoveRightDownPosition.Clear();
                mNotMoveLeftUpPosition.Clear();
                mNotMoveLeftDownPosition.Clear();
                mNotMoveRightUpPosition.Clear();
                mNotMoveRightDownPosition.Clear();
            }
            if (mObstaclesStateType == ObstaclesStateType.CenterScale)
            {
                tempIndex = Random.Range(1, 4);
                tempIndex = 1;
                // The int Range has an exclusive upper bound, so num is always tempIndex + 1,
                // which is 2. The grid is spaced for the fully scaled size while the resting area
                // uses the unscaled one.
                int num = Random.Range(tempIndex + 1, tempIndex + 2);
                // The pitch uses num, the peak scale, while tempScaleWidth1 uses the resting size.
                // Radius 30 and gap 10 give a pitch of 160 and a moving radius of 80, but a
                // resting radius of only 40.
                float tempScaleWidth = (aObstacleRadius + aDistance) * num * 2;
                float tempScaleWidth1 = (aObstacleRadius + aDistance) * tempIndex * 2;
                int lineCount = Mathf.FloorToInt((aThisWidth * 2) / tempScaleWidth);
                int columnCount = Mathf.FloorToInt((aThisHight * 2) / tempScaleWidth);
                for (int i = 0; i < lineCount + 1; i++)
                {
                    for (int j = 0; j < columnCount + 1; j++)
                    {
                        mCanCreatePosition.Add(new Vector3(-aThisWidth + tempScaleWidth * i, aThisHight - tempScaleWidth * j, 0));
                    }
                }
                mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
                mLine = lineCount;
                mColumn = columnCount;
                mMovementRadius = tempScaleWidth / 2f;
                mAreaRadius = tempScaleWidth1 / 2f;
                // num becomes mScaleNumber, which CreateObstacles passes to SingleCircularScale.
                mScaleNumber = num;
                mMovementAreaType = ObstacleAreaType.Circular;
                mNotMoveAreaType = ObstacleAreaType.Circular;

                mMoveLeftUpPosition.Clear();
                mMoveLeftDownPosition.Clear();
                mMoveRightUpPosition.Clear();
                mMoveRightDownPosition.Clear();
                mNotMoveLeftUpPosition.Clear();
                mNotMoveLeftDownPosition.Clear();
                mNotMoveRightUpPosition.Clear();
                mNotMoveRightDownPosition.Clear();
            }
            if (mObstaclesStateType == ObstaclesStateType.CenterPivot)
            {
                tempIndex = Random.Range(1, 4);
                tempIndex = 1;
                // A pivoting piece sweeps about 3.5 radii from its centre, so the cell is widened
                // to fit that sweep. It has no resting area (None), so rewards ignore it.
                float l = (aObstacleRadius * 3.5f + aDistance) * tempIndex * 2;
                int lineCount = Mathf.FloorToInt((aThisWidth * 2) / l);
                int columnCount = Mathf.FloorToInt((aThisHight * 2) / l);
                for (int i = 0; i < lineCount + 1; i++)
                {
                    for (int j = 0; j < columnCount + 1; j++)
                    {
                        mCanCreatePosition.Add(new Vector3(-aThisWidth + l * i, aThisHight - l * j, 0));
                    }
                }
                mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
                mLine = lineCount;
                mColumn = columnCount;
                // The moving radius is half the widened pitch. Radius 30 and gap 10 give (105 +
                // 10) * 2 = 230, so the radius is 115.
                mMovementRadius = l / 2f;
                mAreaRadius = 0;
                mScaleNumber = 0;
                mMovementAreaType = ObstacleAreaType.Circular;
                mNotMoveAreaType = ObstacleAreaType.None;
                mMoveLeftUpPosition.Clear();
                mMoveLeftDownPosition.Clear();
                mMoveRightUpPosition.Clear();
                mMoveRightDownPosition.Clear();
                mNotMoveLeftUpPosition.Clear();
                mNotMoveLeftDownPosition.Clear();
                mNotMoveRightUpPosition.Clear();
                mNotMoveRightDownPosition.Clear();
            }
            if (mObstaclesStateType == ObstaclesStateType.MoveLeftRight)
            {
                tempIndex = Random.Range(1, 4);
                tempIndex = 1;
                float tempScaleWidth = (aObstacleRadius + aDistance) * tempIndex * 2;
                // The rows follow y only. With a half height of 640 and a pitch of 80, lineCount
                // is 16, so rows run from y = 640 down to y = -560.
                int lineCount = Mathf.FloorToInt((aThisHight * 2) / tempScaleWidth);
                // Only one column exists, at the left edge inset by the border. Each row gets a
                // rectangle spanning to the matching inset on the right, which covers the whole
                // horizontal path. There is no +1 here, so the bottom row at exactly -aThisHight
                // is not produced.
                for (int j = 0; j < lineCount; j++)
                {
                    // Every cell shares this x. Candidates therefore differ only by row, and the
                    // filter decides which rows are free.
                    mCanCreatePosition.Add(new Vector3(-aThisWidth + aBorderDistance, aThisHight - tempScaleWidth * j, 0));
                    // The swept box is one pitch tall and reaches half a pitch past the travel on
                    // both sides. A half width of 360, a border of 40 and a pitch of 80 give row 0
                    // a box from x -360 to 360 and from y 680 to 600.
                    mMoveLeftUpPosition.Add(new Vector3(-aThisWidth + aBorderDistance - (tempScaleWidth / 2f), aThisHight + (tempScaleWidth / 2f) - tempScaleWidth * j, 0));
                    mMoveLeftDownPosition.Add(new Vector3(-aThisWidth + aBorderDistance - (tempScaleWidth / 2f), aThisHight - (tempScaleWidth / 2f) - tempScaleWidth * j, 0));
                    mMoveRightUpPosition.Add(new Vector3(aThisWidth - aBorderDistance + (tempScaleWidth / 2f), aThisHight + (tempScaleWidth / 2f) - tempScaleWidth * j, 0));
                    mMoveRightDownPosition.Add(new Vector3(aThisWidth - aBorderDistance + (tempScaleWidth / 2f), aThisHight - (tempScaleWidth / 2f) - tempScaleWidth * j, 0));
                }
                mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
                // mLine is 0, and mColumn holds the row count for this single-column layout.
                mLine = 0;
                mColumn = lineCount;
                // Radius zero because overlap for this state is tested only through the rectangle
                // lists.
                mMovementRadius = 0;
                mAreaRadius = 0;
                mScaleNumber = 0;
                mMovementAreaType = ObstacleAreaType.Rectangle;
                mNotMoveAreaType = ObstacleAreaType.None;
                mNotMoveLeftUpPosition.Clear();
                mNotMoveLeftDownPosition.Clear();
                mNotMoveRightUpPosition.Clear();
                mNotMoveRightDownPosition.Clear();
            }
            if (mObstaclesStateType == ObstaclesStateType.MoveUpDown)
            {
                tempIndex = Random.Range(1, 4);
                tempIndex = 1;
                float tempScaleWidth = (aObstacleRadius + aDistance) * tempIndex * 2;
                int lineCount = Mathf.FloorToInt((aThisWidth * 2) / tempScaleWidth);
                // Only one row exists, at the top inset by the border. Each column's rectangle
                // reaches down past the bottom edge, covering the vertical path.
                for (int j = 0; j < lineCount; j++)
                {
                    // All cells share y = top minus border and step right by the pitch from the
                    // left edge, without the extra column the full grids get.
                    mCanCreatePosition.Add(new Vector3(-aThisWidth + tempScaleWidth * j, aThisHight - aBorderDistance, 0));
                    mMoveLeftUpPosition.Add(new Vector3(-aThisWidth - (tempScaleWidth / 2f) + tempScaleWidth * j, aThisHight - aBorderDistance + (tempScaleWidth / 2f), 0));
                    // The lower corners sit below the screen. A half height of 640, a border of 40
                    // and a pitch of 80 put them at y = -720.
                    mMoveLeftDownPosition.Add(new Vector3(-aThisWidth - (tempScaleWidth / 2f) + tempScaleWidth * j, -aThisHight - aBorderDistance - (tempScaleWidth / 2f), 0));
                    mMoveRightUpPosition.Add(new Vector3(-aThisWidth + (tempScaleWidth / 2f) + tempScaleWidth * j, aThisHight - aBorderDistance + (tempScaleWidth / 2f), 0));
                    mMoveRightDownPosition.Add(new Vector3(-aThisWidth + (tempScaleWidth / 2f) + tempScaleWidth * j, -aThisHight - aBorderDistance - (tempScaleWidth / 2f), 0));
                }
                mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
                mLine = lineCount;
                mColumn = 0;
                mMovementRadius = 0;
                mAreaRadius = 0;
                mScaleNumber = 0;
                mMovementAreaType = ObstacleAreaType.Rectangle;
                mNotMoveAreaType = ObstacleAreaType.None;
                mNotMoveLeftUpPosition.Clear();
                mNotMoveLeftDownPosition.Clear();
                mNotMoveRightUpPosition.Clear();
                mNotMoveRightDownPosition.Clear();
            }
            if (mObstaclesStateType == ObstaclesStateType.ZScale)
            {
                tempIndex = Random.Range(1, 4);
                tempIndex = 1;
                // Here the upper bound is tempIndex + 3, so num is 2 or 3.
                int num = Random.Range(tempIndex + 1, tempIndex + 3);
                // The pitch ignores num, so this grid matches the Standstill grid. num reaches
                // only SingleCircularZScale, through mScaleNumber.
                float tempScaleWidth = (aObstacleRadius + aDistance) * tempIndex * 2;
                int lineCount = Mathf.FloorToInt((aThisWidth * 2) / tempScaleWidth);
                int columnCount = Mathf.FloorToInt((aThisHight * 2) / tempScaleWidth);
                for (int i = 0; i < lineCount + 1; i++)
                {
                    for (int j = 0; j < columnCount + 1; j++)
                    {
                        mCanCreatePosition.Add(new Vector3(-aThisWidth + tempScaleWidth * i, aThisHight - tempScaleWidth * j, 0));
                    }
                }
                mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
                mLine = lineCount;
                mColumn = columnCount;
                mMovementRadius = tempScaleWidth / 2f;
                mAreaRadius = tempScaleWidth / 2f;
                mScaleNumber = num;
                mMovementAreaType = ObstacleAreaType.Circular;
                mNotMoveAreaType = ObstacleAreaType.Circular;
                mMoveLeftUpPosition.Clear();
                mMoveLeftDownPosition.Clear();
                mMoveRightUpPosition.Clear();
                mMoveRightDownPosition.Clear();
                mNotMoveLeftUpPosition.Clear();
                mNotMoveLeftDownPosition.Clear();
                mNotMoveRightUpPosition.Clear();
                mNotMoveRightDownPosition.Clear();
            }
            // No circular state draws an angle, so mAngle ends at 0 for this shape.
            mAngle = angle;
            // The current corners are reset so that a reused component does not report the box of
            // its previous placement until CreateObstacles writes new ones.
            mMoveCurrLeftUpPosition = Vector3.zero;
            mMoveCurrRightUpPosition = Vector3.zero;
            mMoveCurrLeftDownPosition = Vector3.zero;
            mMoveCurrRightDownPosition = Vector3.zero;
            mNotMoveCurrLeftUpPosition = Vector3.zero;
            mNotMoveCurrRightUpPosition = Vector3.zero;
            mNotMoveCurrLeftDownPosition = Vector3.zero;
            mNotMoveCurrRightDownPosition = Vector3.zero;
        }
        if (mObstaclesTypes == ObstaclesTypes.SingleElliptical)
        {
            // This shape has nine possible states. Each is drawn with equal chance, since the int
            // range stops before 9.
            switch (Random.Range(0, 9))
            {
                case 0:
                    mObstaclesStateType = ObstaclesStateType.Standstill;
                    break;
                case 1:
                    mObstaclesStateType = ObstaclesStateType.CenterScale;

                    break;
                case 2:
                    mObstaclesStateType = ObstaclesStateType.XScale;
                    break;
                case 3:
                    mObstaclesStateType = ObstaclesStateType.YScale;
                    break;
                case 4:
                    mObstaclesStateType = ObstaclesStateType.ZScale;
                    break;
                case 5:
                    mObstaclesStateType = ObstaclesStateType.MoveUpDown;
                    break;
                case 6:
                    mObstaclesStateType = ObstaclesStateType.MoveLeftRight;
                    break;
                case 7:
                    mObstaclesStateType = ObstaclesStateType.RotateSelf;
                    break;
                case 8:
                    mObstaclesStateType = ObstaclesStateType.CenterPivot;
                    break;
                default:

                    break;
            }
            if (mObstaclesStateType == ObstaclesStateType.Standstill)
            {
                tempIndex = Random.Range(2, 6);
                tempIndex = 1;
                // The float Range is inclusive of both ends. A spread of -360..360 covers every
                // orientation twice, which keeps the distribution even.
                angle = Random.Range(-360f, 360f);
                // tempPosition holds the padded corners turned about the origin. Length 100, width
                // 40 and gap 10 at 90 degrees give (-30,-60), (-30,60), (30,-60) and (30,60).
                Vector3[] tempPosition = GetEllipseerticeSymmetryPosition(aObstacleLenght, aObstacleWidth, tempIndex, angle, aDistance);
                // min and max start at 0, so the box always contains the origin. The rotated
                // corners are symmetric about it anyway.
                float minX = 0f;
                float maxX = 0f;
                float minY = 0f;
                float maxY = 0f;
                for (int i = 0; i < tempPosition.Length; i++)
                {
                    if (tempPosition[i].x < minX)
                    {
                        minX = tempPosition[i].x;
                    }
                    if (tempPosition[i].x > maxX)
                    {
                        maxX = tempPosition[i].x;
                    }
                    if (tempPosition[i].y < minY)
                    {
                        minY = tempPosition[i].y;
                    }
                    if (tempPosition[i].y > maxY)
                    {
                        maxY = tempPosition[i].y;
                    }
                }
                // Grid pitch is the axis-aligned box around the rotated rectangle. Cells therefore
                // never overlap, whatever the angle.
                float tempHight = maxY - minY;
                // For that 90-degree example the box is 60 wide and 120 tall. A 720 by 1280 screen
                // then gives floor(720/60) = 12 and floor(1280/120) = 10.
                float tempWidth = maxX - minX;
                int lineCount = Mathf.FloorToInt((aThisWidth * 2) / tempWidth);
                int columnCount = Mathf.FloorToInt((aThisHight * 2) / tempHight);
                for (int i = 0; i < lineCount + 1; i++)
                {
                    for (int j = 0; j < columnCount + 1; j++)
                    {
                        mCanCreatePosition.Add(new Vector3(-aThisWidth + tempWidth * i, aThisHight - tempHight * j, 0));
                        // Corner offsets come from the rotated shape and are shifted to each cell.
                        // Index 0..3 is left-up, right-up, left-down, right-down before rotation.
                        mMoveLeftUpPosition.Add(new Vector3(tempPosition[0].x - aThisWidth + tempWidth * i, tempPosition[0].y + aThisHight - tempHight * j, 0));
                        mMoveRightUpPosition.Add(new Vector3(tempPosition[1].x - aThisWidth + tempWidth * i, tempPosition[1].y + aThisHight - tempHight * j, 0));
                        mMoveLeftDownPosition.Add(new Vector3(tempPosition[2].x - aThisWidth + tempWidth * i, tempPosition[2].y + aThisHight - tempHight * j, 0));
                        mMoveRightDownPosition.Add(new Vector3(tempPosition[3].x - aThisWidth + tempWidth * i, tempPosition[3].y + aThisHight - tempHight * j, 0));
                        // A standing piece rests where it sweeps, so the resting lists copy the
                        // moving corners.
                        mNotMoveLeftUpPosition.Add(new Vector3(tempPosition[0].x - aThisWidth + tempWidth * i, tempPosition[0].y + aThisHight - tempHight * j, 0));
                        mNotMoveRightUpPosition.Add(new Vector3(tempPosition[1].x - aThisWidth + tempWidth * i, tempPosition[1].y + aThisHight - tempHight * j, 0));
                        mNotMoveLeftDownPosition.Add(new Vector3(tempPosition[2].x - aThisWidth + tempWidth * i, tempPosition[2].y + aThisHight - tempHight * j, 0));
                        mNotMoveRightDownPosition.Add(new Vector3(tempPosition[3].x - aThisWidth + tempWidth * i, tempPosition[3].y + aThisHight - tempHight * j, 0));
                    }
                }
                mMovementRadius = 0f;
                mAreaRadius = 0f;
                mMovementAreaType = ObstacleAreaType.Rectangle;
                mNotMoveAreaType = ObstacleAreaType.Rectangle;
                mAngle = angle;
                mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
                mLine = lineCount;
                mColumn = columnCount;
                mScaleNumber = 0;
            }
            if (mObstaclesStateType == ObstaclesStateType.CenterScale)
            {
                tempIndex = Random.Range(2, 6);
                tempIndex = 1;
                int scaleNumber = UnityEngine.Random.Range(tempIndex + 1, tempIndex + 2);
                angle = Random.Range(-360f, 360f);
                // The moving box is built at the scaled size and the resting box at the unscaled
                // size, so rewards may use space that is filled only at peak scale.
                Vector3[] tempPosition = GetEllipseerticeSymmetryPosition(aObstacleLenght, aObstacleWidth, scaleNumber, angle, aDistance);
                Vector3[] tempPosition1 = GetEllipseerticeSymmetryPosition(aObstacleLenght, aObstacleWidth, tempIndex, angle, aDistance);
                float minX = 0f;
                float maxX = 0f;
                float minY = 0f;
                float maxY = 0f;
                // Only the scaled corners set the pitch, so the cells are spaced for the peak
                // size.
                for (int i = 0; i < tempPosition.Length; i++)
                {
                    if (tempPosition[i].x < minX)
                    {
                        minX = tempPosition[i].x;
                    }
                    if (tempPosition[i].x > maxX)
                    {
                        maxX = tempPosition[i].x;
                    }
                    if (tempPosition[i].y < minY)
                    {
                        minY = tempPosition[i].y;
                    }
                    if (tempPosition[i].y > maxY)
                    {
                        maxY = tempPosition[i].y;
                    }
                }
                float tempHight = maxY - minY;
                float tempWidth = maxX - minX;
                int lineCount = Mathf.FloorToInt((aThisWidth * 2) / tempWidth);
                int columnCount = Mathf.FloorToInt((aThisHight * 2) / tempHight);
                for (int i = 0; i < lineCount + 1; i++)
                {
                    for (int j = 0; j < columnCount + 1; j++)
                    {
                        mCanCreatePosition.Add(new Vector3(-aThisWidth + tempWidth * i, aThisHight - tempHight * j, 0));
                        mMoveLeftUpPosition.Add(new Vector3(tempPosition[0].x - aThisWidth + tempWidth * i, tempPosition[0].y + aThisHight - tempHight * j, 0));
                        mMoveRightUpPosition.Add(new Vector3(tempPosition[1].x - aThisWidth + tempWidth * i, tempPosition[1].y + aThisHight - tempHight * j, 0));
                        mMoveLeftDownPosition.Add(new Vector3(tempPosition[2].x - aThisWidth + tempWidth * i, tempPosition[2].y + aThisHight - tempHight * j, 0));
                        mMoveRightDownPosition.Add(new Vector3(tempPosition[3].x - aThisWidth + tempWidth * i, tempPosition[3].y + aThisHight - tempHight * j, 0));
                        // The resting corners come from tempPosition1, turned by the same angle
                        // about the same cell centre, so the resting box lies inside the swept
                        // one.
                        mNotMoveLeftUpPosition.Add(new Vector3(tempPosition1[0].x - aThisWidth + tempWidth * i, tempPosition1[0].y + aThisHight - tempHight * j, 0));
                        mNotMoveRightUpPosition.Add(new Vector3(tempPosition1[1].x - aThisWidth + tempWidth * i, tempPosition1[1].y + aThisHight - tempHight * j, 0));
                        mNotMoveLeftDownPosition.Add(new Vector3(tempPosition1[2].x - aThisWidth + tempWidth * i, tempPosition1[2].y + aThisHight - tempHight * j, 0));
                        mNotMoveRightDownPosition.Add(new Vector3(tempPosition1[3].x - aThisWidth + tempWidth * i, tempPosition1[3].y + aThisHight - tempHight * j, 0));
                    }
                }
                mMovementRadius =  0;
                mAreaRadius =  0;
                mMovementAreaType = ObstacleAreaType.Rectangle;
                mNotMoveAreaType = ObstacleAreaType.Rectangle;
                mAngle = angle;
                mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
                mLine = lineCount;
                mColumn = columnCount;
                // scaleNumber is passed on to SingleEllipticalScale at placement.
                mScaleNumber = scaleNumber;
            }
            if (mObstaclesStateType == ObstaclesStateType.XScale)
            {
                tempIndex = Random.Range(2, 6);
                tempIndex = 1;
                int xScale = UnityEngine.Random.Range(tempIndex + 1, tempIndex + 2);
                angle = Random.Range(-360f, 360f);
                // The 4-argument overload takes the Y factor before the X factor, so xScale
                // stretches only the length axis here.
                Vector3[] tempPosition = GetEllipseerticeSymmetryPosition(aObstacleLenght, aObstacleWidth, tempIndex, xScale, angle, aDistance);
                // The resting box is the unstretched shape at the same angle.
                Vector3[] tempPosition1 = GetEllipseerticeSymmetryPosition(aObstacleLenght, aObstacleWidth, tempIndex, angle, aDistance);
                float minX = 0f;
                float maxX = 0f;
                float minY = 0f;
                float maxY = 0f;
                for (int i = 0; i < tempPosition.Length; i++)
                {
                    if (tempPosition[i].x < minX)
                    {
                        minX = tempPosition[i].x;
                    }
                    if (tempPosition[i].x > maxX)
                    {
                        maxX = tempPosition[i].x;
                    }
                    if (tempPosition[i].y < minY)
                    {
                        minY = tempPosition[i].y;
                    }
                    if (tempPosition[i].y > maxY)
                    {
                        maxY = tempPosition[i].y;
                    }
                }
                float tempHight = maxY - minY;
                float tempWidth = maxX - minX;
                int lineCount = Mathf.FloorToInt((aThisWidth * 2) / tempWidth);
                int columnCount = Mathf.FloorToInt((aThisHight * 2) / tempHight);
                for (int i = 0; i < lineCount + 1; i++)
                {
                    for (int j = 0; j < columnCount + 1; j++)
                    {
                        mCanCreatePosition.Add(new Vector3(-aThisWidth + tempWidth * i, aThisHight - tempHight * j, 0));
                        mMoveLeftUpPosition.Add(new Vector3(tempPosition[0].x - aThisWidth + tempWidth * i, tempPosition[0].y + aThisHight - tempHight * j, 0));
                        mMoveRightUpPosition.Add(new Vector3(tempPosition[1].x - aThisWidth + tempWidth * i, tempPosition[1].y + aThisHight - tempHight * j, 0));
                        mMoveLeftDownPosition.Add(new Vector3(tempPosition[2].x - aThisWidth + tempWidth * i, tempPosition[2].y + aThisHight - tempHight * j, 0));
                        mMoveRightDownPosition.Add(new Vector3(tempPosition[3].x - aThisWidth + tempWidth * i, tempPosition[3].y + aThisHight - tempHight * j, 0));
                        mNotMoveLeftUpPosition.Add(new Vector3(tempPosition1[0].x - aThisWidth + tempWidth * i, tempPosition1[0].y + aThisHight - tempHight * j, 0));
                        mNotMoveRightUpPosition.Add(new Vector3(tempPosition1[1].x - aThisWidth + tempWidth * i, tempPosition1[1].y + aThisHight - tempHight * j, 0));
                        mNotMoveLeftDownPosition.Add(new Vector3(tempPosition1[2].x - aThisWidth + tempWidth * i, tempPosition1[2].y + aThisHight - tempHight * j, 0));
                        mNotMoveRightDownPosition.Add(new Vector3(tempPosition1[3].x - aThisWidth + tempWidth * i, tempPosition1[3].y + aThisHight - tempHight * j, 0));
                    }
                }
                mMovementRadius = 0;
                mAreaRadius = 0;
                mMovementAreaType = ObstacleAreaType.Rectangle;
                mNotMoveAreaType = ObstacleAreaType.Rectangle;
                mAngle = angle;
                mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
                mLine = lineCount;
                mColumn = columnCount;
                // xScale is the factor later handed to SingleEllipticalXScale.
                mScaleNumber = xScale;
            }
            if (mObstaclesStateType == ObstaclesStateType.YScale)
            {
                tempIndex = Random.Range(2, 6);
                tempIndex = 1;
                int yScale = UnityEngine.Random.Range(tempIndex + 1, tempIndex + 2);
                angle = Random.Range(-360f, 360f);
                // The Y factor yScale comes first, so only the width axis is stretched.
                Vector3[] tempPosition = GetEllipseerticeSymmetryPosition(aObstacleLenght, aObstacleWidth, yScale, tempIndex, angle, aDistance);
                // As in XScale, the resting box is the plain shape, so rewards see the unstretched
                // body.
                Vector3[] tempPosition1 = GetEllipseerticeSymmetryPosition(aObstacleLenght, aObstacleWidth, tempIndex, angle, aDistance);
                float minX = 0f;
                float maxX = 0f;
                float minY = 0f;
                float maxY = 0f;
                for (int i = 0; i < tempPosition.Length; i++)
                {
                    if (tempPosition[i].x < minX)
                    {
                        minX = tempPosition[i].x;
                    }
                    if (tempPosition[i].x > maxX)
                    {
                        maxX = tempPosition[i].x;
                    }
                    if (tempPosition[i].y < minY)
                    {
                        minY = tempPosition[i].y;
                    }
                    if (tempPosition[i].y > maxY)
                    {
                        maxY = tempPosition[i].y;
                    }
                }
                float tempHight = maxY - minY;
                float tempWidth = maxX - minX;
                int lineCount = Mathf.FloorToInt((aThisWidth * 2) / tempWidth);
                int columnCount = Mathf.FloorToInt((aThisHight * 2) / tempHight);
                for (int i = 0; i < lineCount + 1; i++)
                {
                    for (int j = 0; j < columnCount + 1; j++)
                    {
                        mCanCreatePosition.Add(new Vector3(-aThisWidth + tempWidth * i, aThisHight - tempHight * j, 0));
                        mMoveLeftUpPosition.Add(new Vector3(tempPosition[0].x - aThisWidth + tempWidth * i, tempPosition[0].y + aThisHight - tempHight * j, 0));
                        mMoveRightUpPosition.Add(new Vector3(tempPosition[1].x - aThisWidth + tempWidth * i, tempPosition[1].y + aThisHight - tempHight * j, 0));
                        mMoveLeftDownPosition.Add(new Vector3(tempPosition[2].x - aThisWidth + tempWidth * i, tempPosition[2].y + aThisHight - tempHight * j, 0));
                        mMoveRightDownPosition.Add(new Vector3(tempPosition[3].x - aThisWidth + tempWidth * i, tempPosition[3].y + aThisHight - tempHight * j, 0));
                        mNotMoveLeftUpPosition.Add(new Vector3(tempPosition1[0].x - aThisWidth + tempWidth * i, tempPosition1[0].y + aThisHight - tempHight * j, 0));
                        mNotMoveRightUpPosition.Add(new Vector3(tempPosition1[1].x - aThisWidth + tempWidth * i, tempPosition1[1].y + aThisHight - tempHight * j, 0));
                        mNotMoveLeftDownPosition.Add(new Vector3(tempPosition1[2].x - aThisWidth + tempWidth * i, tempPosition1[2].y + aThisHight - tempHight * j, 0));
                        mNotMoveRightDownPosition.Add(new Vector3(tempPosition1[3].x - aThisWidth + tempWidth * i, tempPosition1[3].y + aThisHight - tempHight * j, 0));
                    }
                }
                mMovementRadius = 0;
                mAreaRadius = 0;
                mMovementAreaType = ObstacleAreaType.Rectangle;
                mNotMoveAreaType = ObstacleAreaType.Rectangle;
                mAngle = angle;
                mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
                mLine = lineCount;
                mColumn = columnCount;
                // yScale reaches SingleEllipticalYScale through mScaleNumber.
                mScaleNumber = yScale;
            }
            if (mObstaclesStateType == ObstaclesStateType.ZScale)
            {
                tempIndex = Random.Range(2, 6);
                tempIndex = 1;
                // scaleNumber is drawn, but the corners use tempIndex, so the grid equals the
                // Standstill grid. The factor is used only by SingleEllipticalZScale.
                int scaleNumber = UnityEngine.Random.Range(tempIndex + 1, tempIndex + 2);
                angle = Random.Range(-360f, 360f);
                Vector3[] tempPosition = GetEllipseerticeSymmetryPosition(aObstacleLenght, aObstacleWidth, tempIndex, angle, aDistance);
                float minX = 0f;
                float maxX = 0f;
                float minY = 0f;
                float maxY = 0f;
                for (int i = 0; i < tempPosition.Length; i++)
                {
                    if (tempPosition[i].x < minX)
                    {
                        minX = tempPosition[i].x;
                    }
                    if (tempPosition[i].x > maxX)
                    {
                        maxX = tempPosition[i].x;
                    }
                    if (tempPosition[i].y < minY)
                    {
                        minY = tempPosition[i].y;
                    }
                    if (tempPosition[i].y > maxY)
                    {
                        maxY = tempPosition[i].y;
                    }
                }
                float tempHight = maxY - minY;
                float tempWidth = maxX - minX;
                int lineCount = Mathf.FloorToInt((aThisWidth * 2) / tempWidth);
                int columnCount = Mathf.FloorToInt((aThisHight * 2) / tempHight);
                for (int i = 0; i < lineCount + 1; i++)
                {
                    for (int j = 0; j < columnCount + 1; j++)
                    {
                        mCanCreatePosition.Add(new Vector3(-aThisWidth + tempWidth * i, aThisHight - tempHight * j, 0));
                        mMoveLeftUpPosition.Add(new Vector3(tempPosition[0].x - aThisWidth + tempWidth * i, tempPosition[0].y + aThisHight - tempHight * j, 0));
                        mMoveRightUpPosition.Add(new Vector3(tempPosition[1].x - aThisWidth + tempWidth * i, tempPosition[1].y + aThisHight - tempHight * j, 0));
                        mMoveLeftDownPosition.Add(new Vector3(tempPosition[2].x - aThisWidth + tempWidth * i, tempPosition[2].y + aThisHight - tempHight * j, 0));
                        mMoveRightDownPosition.Add(new Vector3(tempPosition[3].x - aThisWidth + tempWidth * i, tempPosition[3].y + aThisHight - tempHight * j, 0));
                        mNotMoveLeftUpPosition.Add(new Vector3(tempPosition[0].x - aThisWidth + tempWidth * i, tempPosition[0].y + aThisHight - tempHight * j, 0));
                        mNotMoveRightUpPosition.Add(new Vector3(tempPosition[1].x - aThisWidth + tempWidth * i, tempPosition[1].y + aThisHight - tempHight * j, 0));
                        mNotMoveLeftDownPosition.Add(new Vector3(tempPosition[2].x - aThisWidth + tempWidth * i, tempPosition[2].y + aThisHight - tempHight * j, 0));
                        mNotMoveRightDownPosition.Add(new Vector3(tempPosition[3].x - aThisWidth + tempWidth * i, tempPosition[3].y + aThisHight - tempHight * j, 0));
                    }
                }
                mMovementRadius = 0;
                mAreaRadius = 0;
                mMovementAreaType = ObstacleAreaType.Rectangle;
                mNotMoveAreaType = ObstacleAreaType.Rectangle;
                mAngle = angle;
                mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
                mLine = lineCount;
                mColumn = columnCount;
                mScaleNumber = scaleNumber;
            }
            if (mObstaclesStateType == ObstaclesStateType.MoveUpDown)
            {
                tempIndex = Random.Range(2, 6);
                tempIndex = 1;
                // The angle is drawn here too, so a vertical mover may be tilted at any angle
                // while it travels.
                angle = Random.Range(-360f, 360f);
                Vector3[] tempPosition = GetEllipseerticeSymmetryPosition(aObstacleLenght, aObstacleWidth, tempIndex, angle, aDistance);
                float minX = 0f;
                float maxX = 0f;
                float minY = 0f;
                float maxY = 0f;
                for (int i = 0; i < tempPosition.Length; i++)
                {
                    if (tempPosition[i].x < minX)
                    {
                        minX = tempPosition[i].x;
                    }
                    if (tempPosition[i].x > maxX)
                    {
                        maxX = tempPosition[i].x;
                    }
                    if (tempPosition[i].y < minY)
                    {
                        minY = tempPosition[i].y;
                    }
                    if (tempPosition[i].y > maxY)
                    {
                        maxY = tempPosition[i].y;
                    }
                }
                float tempHight = maxY - minY;
                float tempWidth = maxX - minX;
                int lineCount = Mathf.FloorToInt((aThisWidth * 2) / tempWidth);
                int columnCount = Mathf.FloorToInt((aThisHight * 2) / tempHight);
                // Vertical mover: one row at the top, inset by the border. Its rectangle runs down
                // to the bottom inset using the shape's own extents.
                for (int i = 0; i < lineCount; i++)
                {
                    mCanCreatePosition.Add(new Vector3(-aThisWidth + tempWidth * i, aThisHight - aBorderDistance, 0));
                    // The box adds the rotated shape's extents to the top and bottom rows. A half
                    // height of 640, a border of 40, maxY 30 and minY -30 give a top of 630 and a
                    // bottom of -630.
                    mMoveLeftUpPosition.Add(new Vector3(minX - aThisWidth + tempWidth * i, aThisHight - aBorderDistance + maxY, 0));
                    mMoveRightUpPosition.Add(new Vector3(maxX - aThisWidth + tempWidth * i, aThisHight - aBorderDistance + maxY, 0));
                    mMoveLeftDownPosition.Add(new Vector3(minX - aThisWidth + tempWidth * i, -aThisHight + aBorderDistance + minY, 0));
                    mMoveRightDownPosition.Add(new Vector3(maxX - aThisWidth + tempWidth * i, -aThisHight + aBorderDistance + minY, 0));
                }
                mMovementRadius = 0;
                mAreaRadius = 0;
                mMovementAreaType = ObstacleAreaType.Rectangle;
                // Vertical movers have no resting area, so rewards ignore them.
                mNotMoveAreaType = ObstacleAreaType.None;
                mAngle = angle;
                mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
                mLine = lineCount;
                mColumn = columnCount;
                mScaleNumber = 0;
                mNotMoveLeftUpPosition.Clear();
                mNotMoveLeftDownPosition.Clear();
                mNotMoveRightUpPosition.Clear();
                mNotMoveRightDownPosition.Clear();
            }
            if (mObstaclesStateType == ObstaclesStateType.MoveLeftRight)
            {
                tempIndex = Random.Range(2, 6);
                tempIndex = 1;
                // As for the vertical mover, the drawn angle tilts the shape while it travels
                // sideways.
                angle = Random.Range(-360f, 360f);
                Vector3[] tempPosition = GetEllipseerticeSymmetryPosition(aObstacleLenght, aObstacleWidth, tempIndex, angle, aDistance);
                float minX = 0f;
                float maxX = 0f;
                float minY = 0f;
                float maxY = 0f;
                for (int i = 0; i < tempPosition.Length; i++)
                {
                    if (tempPosition[i].x < minX)
                    {
                        minX = tempPosition[i].x;
                    }
                    if (tempPosition[i].x > maxX)
                    {
                        maxX = tempPosition[i].x;
                    }
                    if (tempPosition[i].y < minY)
                    {
                        minY = tempPosition[i].y;
                    }
                    if (tempPosition[i].y > maxY)
                    {
                        maxY = tempPosition[i].y;
                    }
                }
                float tempHight = maxY - minY;
                float tempWidth = maxX - minX;
                int lineCount = Mathf.FloorToInt((aThisWidth * 2) / tempWidth);
                int columnCount = Mathf.FloorToInt((aThisHight * 2) / tempHight);
                // Horizontal mover: one column at the left inset. The rectangle runs to the right
                // inset.
                for (int i = 0; i < columnCount; i++)
                {
                    // Rows step down by the rotated box height, and each cell sits at the left
                    // inset.
                    mCanCreatePosition.Add(new Vector3(-aThisWidth + aBorderDistance, aThisHight - tempHight * i, 0));
                    mMoveLeftUpPosition.Add(new Vector3(-aThisWidth + aBorderDistance + minX, maxY + aThisHight - tempHight * i, 0));
                    // The right corners reach past the right inset by maxX. A half width of 360, a
                    // border of 40 and maxX 60 put them at x = 380.
                    mMoveRightUpPosition.Add(new Vector3(aThisWidth - aBorderDistance + maxX, maxY + aThisHight - tempHight * i, 0));
                    mMoveLeftDownPosition.Add(new Vector3(-aThisWidth + aBorderDistance + minX, minY + aThisHight - tempHight * i, 0));
                    mMoveRightDownPosition.Add(new Vector3(aThisWidth - aBorderDistance + maxX, minY + aThisHight - tempHight * i, 0));
                }
                mMovementRadius = 0;
                mAreaRadius = 0;
                mMovementAreaType = ObstacleAreaType.Rectangle;
                mNotMoveAreaType = ObstacleAreaType.None;
                mAngle = angle;
                mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
                mLine = lineCount;
                mColumn = columnCount;
                mScaleNumber = 0;
                mNotMoveLeftUpPosition.Clear();
                mNotMoveLeftDownPosition.Clear();
                mNotMoveRightUpPosition.Clear();
                mNotMoveRightDownPosition.Clear();
            }
            if (mObstaclesStateType == ObstaclesStateType.RotateSelf)
            {
                tempIndex = Random.Range(1, 4);
                tempIndex = 1;
                // A self-rotating piece sweeps a circle of half its longest side, so that half
                // side plus the gap is the radius of the cell.
                float temp = aObstacleLenght > aObstacleWidth ? aObstacleLenght : aObstacleWidth;
                // Length 100, width 40 and gap 10 give ((100 / 2) + 10) * 2 = 120. Centres 120
                // apart keep the circles of neighbouring turning pieces from overlapping.
                float tempScaleWidth = ((temp / 2) * tempIndex + aDistance) * 2;
                int lineCount = Mathf.FloorToInt((aThisWidth * 2) / tempScaleWidth);
                int columnCount = Mathf.FloorToInt((aThisHight * 2) / tempScaleWidth);
                for (int i = 0; i < lineCount + 1; i++)
                {
                    for (int j = 0; j < columnCount + 1; j++)
                    {
                        mCanCreatePosition.Add(new Vector3(-aThisWidth + tempScaleWidth * i, aThisHight - tempScaleWidth * j, 0));
                    }
                }
                mMovementRadius = tempScaleWidth / 2f;
                mAreaRadius = tempScaleWidth / 2f;
                mMovementAreaType = ObstacleAreaType.Circular;
                mNotMoveAreaType = ObstacleAreaType.Circular;
                mAngle = angle;
                mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
                mLine = lineCount;
                mColumn = columnCount;
                mScaleNumber = 0;
                mMoveLeftUpPosition.Clear();
                mMoveLeftDownPosition.Clear();
                mMoveRightUpPosition.Clear();
                mMoveRightDownPosition.Clear();
                mNotMoveLeftUpPosition.Clear();
                mNotMoveLeftDownPosition.Clear();
                mNotMoveRightUpPosition.Clear();
                mNotMoveRightDownPosition.Clear();
            }
            if (mObstaclesStateType == ObstaclesStateType.CenterPivot)
            {
                tempIndex = Random.Range(1, 4);
                tempIndex = 1;
                // aObstacleLenght / 2 is used as the radius here, with the same 3.5 factor as the
                // circular pivot.
                float tempScaleWidth = (aObstacleLenght / 2 * 3.5f + aDistance) * tempIndex * 2;
                int lineCount = Mathf.FloorToInt((aThisWidth * 2) / tempScaleWidth);
                int columnCount = Mathf.FloorToInt((aThisHight * 2) / tempScaleWidth);
                for (int i = 0; i < lineCount + 1; i++)
                {
                    for (int j = 0; j < columnCount + 1; j++)
                    {
                        mCanCreatePosition.Add(new Vector3(-aThisWidth + tempScaleWidth * i, aThisHight - tempScaleWidth * j, 0));
                    }
                }
                // Length 100 and gap 10 give (175 + 10) * 2 = 370. On a 720-wide screen floor(720
                // / 370) = 1, so the grid has two columns, at x = -360 and x = 10.
                mMovementRadius = tempScaleWidth / 2;
                mAreaRadius = 0;
                mMovementAreaType = ObstacleAreaType.Circular;
                mNotMoveAreaType = ObstacleAreaType.None;
                mAngle = angle;
                mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
                mLine = lineCount;
                mColumn = columnCount;
                mScaleNumber = 0;
                mMoveLeftUpPosition.Clear();
                mMoveLeftDownPosition.Clear();
                mMoveRightUpPosition.Clear();
                mMoveRightDownPosition.Clear();
                mNotMoveLeftUpPosition.Clear();
                mNotMoveLeftDownPosition.Clear();
                mNotMoveRightUpPosition.Clear();
                mNotMoveRightDownPosition.Clear();
            }
            mMoveCurrLeftUpPosition = Vector3.zero;
            mMoveCurrRightUpPosition = Vector3.zero;
            mMoveCurrLeftDownPosition = Vector3.zero;
            mMoveCurrRightDownPosition = Vector3.zero;
            mNotMoveCurrLeftUpPosition = Vector3.zero;
            mNotMoveCurrRightUpPosition = Vector3.zero;
            mNotMoveCurrLeftDownPosition = Vector3.zero;
            mNotMoveCurrRightDownPosition = Vector3.zero;
        }
        if (mObstaclesTypes == ObstaclesTypes.TwoCircular)
        {
            // The two-circle shape has two states, drawn evenly.
            switch (Random.Range(0, 2))
            {
                case 0:
                    mObstaclesStateType = ObstaclesStateType.Standstill;
                    break;
                case 1:
                    mObstaclesStateType = ObstaclesStateType.CenterPivot;

                    break;
                default:

                    break;
            }
            if (mObstaclesStateType == ObstaclesStateType.Standstill)
            {
                // The two-part shapes either stand still or pivot. Standing ones get a rectangle
                // grid from their rotated bounds, and pivoting ones get a circle grid.
                tempIndex = Random.Range(2, 6);
                tempIndex = 1;
                angle = Random.Range(-360f, 360f);
                // The corners come from length and width only, so aObstacleRadius is not read in
                // this state.
                Vector3[] tempPosition = GetTwoCircularPosition(aObstacleLenght, aObstacleWidth, tempIndex, angle, aDistance);
                float minX = 0f;
                float maxX = 0f;
                float minY = 0f;
                float maxY = 0f;
                for (int i = 0; i < tempPosition.Length; i++)
                {
                    if (tempPosition[i].x < minX)
                    {
                        minX = tempPosition[i].x;
                    }
                    if (tempPosition[i].x > maxX)
                    {
                        maxX = tempPosition[i].x;
                    }
                    if (tempPosition[i].y < minY)
                    {
                        minY = tempPosition[i].y;
                    }
                    if (tempPosition[i].y > maxY)
                    {
                        maxY = tempPosition[i].y;
                    }
                }
                float tempHight = maxY - minY;
                float tempWidth = maxX - minX;
                int lineCount = Mathf.FloorToInt((aThisWidth * 2) / tempWidth);
                int columnCount = Mathf.FloorToInt((aThisHight * 2) / tempHight);
                for (int i = 0; i < lineCount + 1; i++)
                {
                    for (int j = 0; j < columnCount + 1; j++)
                    {
                        mCanCreatePosition.Add(new Vector3(-aThisWidth + tempWidth * i, aThisHight - tempHight * j, 0));
                        mMoveLeftUpPosition.Add(new Vector3(tempPosition[0].x - aThisWidth + tempWidth * i, tempPosition[0].y + aThisHight - tempHight * j, 0));
                        mMoveRightUpPosition.Add(new Vector3(tempPosition[1].x - aThisWidth + tempWidth * i, tempPosition[1].y + aThisHight - tempHight * j, 0));
                        mMoveLeftDownPosition.Add(new Vector3(tempPosition[2].x - aThisWidth + tempWidth * i, tempPosition[2].y + aThisHight - tempHight * j, 0));
                        mMoveRightDownPosition.Add(new Vector3(tempPosition[3].x - aThisWidth + tempWidth * i, tempPosition[3].y + aThisHight - tempHight * j, 0));
                        mNotMoveLeftUpPosition.Add(new Vector3(tempPosition[0].x - aThisWidth + tempWidth * i, tempPosition[0].y + aThisHight - tempHight * j, 0));
                        mNotMoveRightUpPosition.Add(new Vector3(tempPosition[1].x - aThisWidth + tempWidth * i, tempPosition[1].y + aThisHight - tempHight * j, 0));
                        mNotMoveLeftDownPosition.Add(new Vector3(tempPosition[2].x - aThisWidth + tempWidth * i, tempPosition[2].y + aThisHight - tempHight * j, 0));
                        mNotMoveRightDownPosition.Add(new Vector3(tempPosition[3].x - aThisWidth + tempWidth * i, tempPosition[3].y + aThisHight - tempHight * j, 0));
                    }
                }
                mMovementRadius = 0;
                mAreaRadius = 0;
                mMovementAreaType = ObstacleAreaType.Rectangle;
                mNotMoveAreaType = ObstacleAreaType.Rectangle;
                mAngle = angle;
                mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
                mLine = lineCount;
                mColumn = columnCount;
                mScaleNumber = 0;
            }
            if (mObstaclesStateType == ObstaclesStateType.CenterPivot)
            {
                tempIndex = Random.Range(1, 4);
                tempIndex = 1;
                angle = Random.Range(-360f, 360f);
                // Here the gap is added once to the diameter, not twice, so cells are closer than
                // in the single-shape branches.
                float tempScaleWidth = (aObstacleRadius * tempIndex*2f) + aDistance;
                // tempScaleWidth1 halves the radius to give the resting circle. Radius 30 and gap
                // 10 give a moving pitch of 70 and a radius of 35, and a resting size of 40 with
                // an area radius of 20.
                float tempScaleWidth1 = (aObstacleRadius / 2f * tempIndex*2f) + aDistance;
                int lineCount = Mathf.FloorToInt((aThisWidth * 2) / (tempScaleWidth));
                int columnCount = Mathf.FloorToInt((aThisHight * 2) / (tempScaleWidth));
                for (int i = 0; i < lineCount + 1; i++)
                {
                    for (int j = 0; j < columnCount + 1; j++)
                    {
                        mCanCreatePosition.Add(new Vector3(-aThisWidth + (tempScaleWidth) * i, aThisHight - (tempScaleWidth) * j, 0));
                    }
                }
                mMovementRadius = tempScaleWidth / 2;
                mAreaRadius = tempScaleWidth1 / 2;
                mMovementAreaType = ObstacleAreaType.Circular;
                mNotMoveAreaType = ObstacleAreaType.Circular;
                mAngle = angle;
                mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
                mLine = lineCount;
                mColumn = columnCount;
                mScaleNumber = 0;
                mMoveLeftUpPosition.Clear();
                mMoveLeftDownPosition.Clear();
                mMoveRightUpPosition.Clear();
                mMoveRightDownPosition.Clear();
                mNotMoveLeftUpPosition.Clear();
                mNotMoveLeftDownPosition.Clear();
                mNotMoveRightUpPosition.Clear();
                mNotMoveRightDownPosition.Clear();
            }
            mMoveCurrLeftUpPosition = Vector3.zero;
            mMoveCurrRightUpPosition = Vector3.zero;
            mMoveCurrLeftDownPosition = Vector3.zero;
            mMoveCurrRightDownPosition = Vector3.zero;
            mNotMoveCurrLeftUpPosition = Vector3.zero;
            mNotMoveCurrRightUpPosition = Vector3.zero;
            mNotMoveCurrLeftDownPosition = Vector3.zero;
            mNotMoveCurrRightDownPosition = Vector3.zero;
        }
        if (mObstaclesTypes == ObstaclesTypes.TwoElliptical)
        {
            switch (Random.Range(0, 2))
            {
                case 0:
                    mObstaclesStateType = ObstaclesStateType.Standstill;
                    break;
                case 1:
                    mObstaclesStateType = ObstaclesStateType.CenterPivot;

                    break;
                default:

                    break;
            }
            if (mObstaclesStateType == ObstaclesStateType.Standstill)
            {
                tempIndex = Random.Range(2, 6);
                tempIndex = 1;
                angle = Random.Range(-360f, 360f);
                // The off-centre box from GetTwoEllipticalPosition sets the pitch, so cells are
                // spaced by its rotated bounds.
                Vector3[] tempPosition = GetTwoEllipticalPosition(aObstacleRadius, aObstacleLenght, aObstacleWidth, tempIndex, angle, aDistance);
                float minX = 0f;
                float maxX = 0f;
                float minY = 0f;
                float maxY = 0f;
                for (int i = 0; i < tempPosition.Length; i++)
                {
                    if (tempPosition[i].x < minX)
                    {
                        minX = tempPosition[i].x;
                    }
                    if (tempPosition[i].x > maxX)
                    {
                        maxX = tempPosition[i].x;
                    }
                    if (tempPosition[i].y < minY)
                    {
                        minY = tempPosition[i].y;
                    }
                    if (tempPosition[i].y > maxY)
                    {
                        maxY = tempPosition[i].y;
                    }
                }
                float tempHight = maxY - minY;
                float tempWidth = maxX - minX;
                int lineCount = Mathf.FloorToInt((aThisWidth * 2) / tempWidth);
                int columnCount = Mathf.FloorToInt((aThisHight * 2) / tempHight);
                for (int i = 0; i < lineCount + 1; i++)
                {
                    for (int j = 0; j < columnCount + 1; j++)
                    {
                        mCanCreatePosition.Add(new Vector3(-aThisWidth + tempWidth * i, aThisHight - tempHight * j, 0));
                        mMoveLeftUpPosition.Add(new Vector3(tempPosition[0].x - aThisWidth + tempWidth * i, tempPosition[0].y + aThisHight - tempHight * j, 0));
                        mMoveRightUpPosition.Add(new Vector3(tempPosition[1].x - aThisWidth + tempWidth * i, tempPosition[1].y + aThisHight - tempHight * j, 0));
                        mMoveLeftDownPosition.Add(new Vector3(tempPosition[2].x - aThisWidth + tempWidth * i, tempPosition[2].y + aThisHight - tempHight * j, 0));
                        mMoveRightDownPosition.Add(new Vector3(tempPosition[3].x - aThisWidth + tempWidth * i, tempPosition[3].y + aThisHight - tempHight * j, 0));
                        mNotMoveLeftUpPosition.Add(new Vector3(tempPosition[0].x - aThisWidth + tempWidth * i, tempPosition[0].y + aThisHight - tempHight * j, 0));
                        mNotMoveRightUpPosition.Add(new Vector3(tempPosition[1].x - aThisWidth + tempWidth * i, tempPosition[1].y + aThisHight - tempHight * j, 0));
                        mNotMoveLeftDownPosition.Add(new Vector3(tempPosition[2].x - aThisWidth + tempWidth * i, tempPosition[2].y + aThisHight - tempHight * j, 0));
                        mNotMoveRightDownPosition.Add(new Vector3(tempPosition[3].x - aThisWidth + tempWidth * i, tempPosition[3].y + aThisHight - tempHight * j, 0));
                    }
                }
                mMovementRadius =  0;
                mAreaRadius =  0;
                mMovementAreaType = ObstacleAreaType.Rectangle;
                mNotMoveAreaType = ObstacleAreaType.Rectangle;
                mAngle = angle;
                mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
                mLine = lineCount;
                mColumn = columnCount;
                mScaleNumber = 0;
            }
            if (mObstaclesStateType == ObstaclesStateType.CenterPivot)
            {
                tempIndex = Random.Range(1, 4);
                tempIndex = 1;
                angle = Random.Range(-360f, 360f);
                // The resting area is the central rectangle whose length is (length - radius) * 2.
                // Its rectangle lists are filled in parallel with the grid, while the moving lists
                // are cleared.
                Vector3[] tempPosition = GetEllipseerticeSymmetryPosition((aObstacleLenght - aObstacleRadius) * 2, aObstacleWidth, tempIndex, angle, aDistance);
                // The resting rectangles use the same pitch as the grid, so index i still matches
                // cell i when CreateObstacles looks it up.
                float tempScaleWidth = (aObstacleRadius * 2 * tempIndex) + aDistance;
                int lineCount = Mathf.FloorToInt((aThisWidth * 2) / (tempScaleWidth));
                int columnCount = Mathf.FloorToInt((aThisHight * 2) / (tempScaleWidth));
                for (int i = 0; i < lineCount + 1; i++)
                {
                    for (int j = 0; j < columnCount + 1; j++)
                    {
                        mCanCreatePosition.Add(new Vector3(-aThisWidth + (tempScaleWidth) * i, aThisHight - (tempScaleWidth) * j, 0));
                        mNotMoveLeftUpPosition.Add(new Vector3(tempPosition[0].x - aThisWidth + (tempScaleWidth) * i, tempPosition[0].y + aThisHight - (tempScaleWidth) * j, 0));
                        mNotMoveRightUpPosition.Add(new Vector3(tempPosition[1].x - aThisWidth + (tempScaleWidth) * i, tempPosition[1].y + aThisHight - (tempScaleWidth) * j, 0));
                        mNotMoveLeftDownPosition.Add(new Vector3(tempPosition[2].x - aThisWidth + (tempScaleWidth) * i, tempPosition[2].y + aThisHight - (tempScaleWidth) * j, 0));
                        mNotMoveRightDownPosition.Add(new Vector3(tempPosition[3].x - aThisWidth + (tempScaleWidth) * i, tempPosition[3].y + aThisHight - (tempScaleWidth) * j, 0));
                    }
                }
                // The moving area is the circle of half a pitch, and the resting area is the
                // central rectangle.
                mMovementRadius = (tempScaleWidth) / 2;
                mAreaRadius = 0;
                mMovementAreaType = ObstacleAreaType.Circular;
                mNotMoveAreaType = ObstacleAreaType.Rectangle;
                mAngle = angle;
                mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
                mLine = lineCount;
                mColumn = columnCount;
                mScaleNumber = 0;
                mMoveLeftUpPosition.Clear();
                mMoveLeftDownPosition.Clear();
                mMoveRightUpPosition.Clear();
                mMoveRightDownPosition.Clear();
            }
            mMoveCurrLeftUpPosition = Vector3.zero;
            mMoveCurrRightUpPosition = Vector3.zero;
            mMoveCurrLeftDownPosition = Vector3.zero;
            mMoveCurrRightDownPosition = Vector3.zero;
            mNotMoveCurrLeftUpPosition = Vector3.zero;
            mNotMoveCurrRightUpPosition = Vector3.zero;
            mNotMoveCurrLeftDownPosition = Vector3.zero;
            mNotMoveCurrRightDownPosition = Vector3.zero;
        }
        if (mObstaclesTypes == ObstaclesTypes.EllipseCylinder)
        {
            switch (Random.Range(0, 2))
            {
                case 0:
                    mObstaclesStateType = ObstaclesStateType.Standstill;
                    break;
                case 1:
                    mObstaclesStateType = ObstaclesStateType.CenterPivot;

                    break;
                default:

                    break;
            }
            if (mObstaclesStateType == ObstaclesStateType.Standstill)
            {
                tempIndex = Random.Range(2, 6);
                tempIndex = 1;
                angle = Random.Range(-360f, 360f);
                // GetEllipseCylinderPosition gives the same numbers as GetTwoEllipticalPosition,
                // so this grid matches the two-ellipse grid for equal inputs.
                Vector3[] tempPosition = GetEllipseCylinderPosition(aObstacleRadius, aObstacleLenght, aObstacleWidth, tempIndex, angle, aDistance);
                float minX = 0f;
                float maxX = 0f;
                float minY = 0f;
                float maxY = 0f;
                for (int i = 0; i < tempPosition.Length; i++)
                {
                    if (tempPosition[i].x < minX)
                    {
                        minX = tempPosition[i].x;
                    }
                    if (tempPosition[i].x > maxX)
                    {
                        maxX = tempPosition[i].x;
                    }
                    if (tempPosition[i].y < minY)
                    {
                        minY = tempPosition[i].y;
                    }
                    if (tempPosition[i].y > maxY)
                    {
                        maxY = tempPosition[i].y;
                    }
                }
                float tempHight = maxY - minY;
                float tempWidth = maxX - minX;
                int lineCount = Mathf.FloorToInt((aThisWidth * 2) / tempWidth);
                int columnCount = Mathf.FloorToInt((aThisHight * 2) / tempHight);
                for (int i = 0; i < lineCount + 1; i++)
                {
                    for (int j = 0; j < columnCount + 1; j++)
                    {
                        mCanCreatePosition.Add(new Vector3(-aThisWidth + tempWidth * i, aThisHight - tempHight * j, 0));
                        mMoveLeftUpPosition.Add(new Vector3(tempPosition[0].x - aThisWidth + tempWidth * i, tempPosition[0].y + aThisHight - tempHight * j, 0));
                        mMoveRightUpPosition.Add(new Vector3(tempPosition[1].x - aThisWidth + tempWidth * i, tempPosition[1].y + aThisHight - tempHight * j, 0));
                        mMoveLeftDownPosition.Add(new Vector3(tempPosition[2].x - aThisWidth + tempWidth * i, tempPosition[2].y + aThisHight - tempHight * j, 0));
                        mMoveRightDownPosition.Add(new Vector3(tempPosition[3].x - aThisWidth + tempWidth * i, tempPosition[3].y + aThisHight - tempHight * j, 0));
                        mNotMoveLeftUpPosition.Add(new Vector3(tempPosition[0].x - aThisWidth + tempWidth * i, tempPosition[0].y + aThisHight - tempHight * j, 0));
                        mNotMoveRightUpPosition.Add(new Vector3(tempPosition[1].x - aThisWidth + tempWidth * i, tempPosition[1].y + aThisHight - tempHight * j, 0));
                        mNotMoveLeftDownPosition.Add(new Vector3(tempPosition[2].x - aThisWidth + tempWidth * i, tempPosition[2].y + aThisHight - tempHight * j, 0));
                        mNotMoveRightDownPosition.Add(new Vector3(tempPosition[3].x - aThisWidth + tempWidth * i, tempPosition[3].y + aThisHight - tempHight * j, 0));
                    }
                }
                mMovementRadius = 0;
                mAreaRadius = 0;
                mMovementAreaType = ObstacleAreaType.Rectangle;
                mNotMoveAreaType = ObstacleAreaType.Rectangle;
                mAngle = angle;
                mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
                mLine = lineCount;
                mColumn = columnCount;
                mScaleNumber = 0;
            }
            if (mObstaclesStateType == ObstaclesStateType.CenterPivot)
            {
                tempIndex = Random.Range(1, 4);
                tempIndex = 1;
                angle = Random.Range(-360f, 360f);
                // This pivot state mirrors the two-ellipse one: a circle for sweeping and a
                // central rectangle for resting.
                float tempScaleWidth = (aObstacleRadius * tempIndex * 2) + aDistance;
                Vector3[] tempPosition = GetEllipseerticeSymmetryPosition((aObstacleLenght - aObstacleRadius) * 2, aObstacleWidth, tempIndex, angle, aDistance);
                int lineCount = Mathf.FloorToInt((aThisWidth * 2) / (tempScaleWidth));
                int columnCount = Mathf.FloorToInt((aThisHight * 2) / (tempScaleWidth));
                for (int i = 0; i < lineCount + 1; i++)
                {
                    for (int j = 0; j < columnCount + 1; j++)
                    {
                        mCanCreatePosition.Add(new Vector3(-aThisWidth + (tempScaleWidth) * i, aThisHight - (tempScaleWidth) * j, 0));
                        mNotMoveLeftUpPosition.Add(new Vector3(tempPosition[0].x - aThisWidth + (tempScaleWidth) * i, tempPosition[0].y + aThisHight - (tempScaleWidth) * j, 0));
                        mNotMoveRightUpPosition.Add(new Vector3(tempPosition[1].x - aThisWidth + (tempScaleWidth) * i, tempPosition[1].y + aThisHight - (tempScaleWidth) * j, 0));
                        mNotMoveLeftDownPosition.Add(new Vector3(tempPosition[2].x - aThisWidth + (tempScaleWidth) * i, tempPosition[2].y + aThisHight - (tempScaleWidth) * j, 0));
                        mNotMoveRightDownPosition.Add(new Vector3(tempPosition[3].x - aThisWidth + (tempScaleWidth) * i, tempPosition[3].y + aThisHight - (tempScaleWidth) * j, 0));
                    }
                }
                // mAreaRadius is not set in this branch, so it keeps the value InitDate copied
                // from the reward radius.
                mMovementRadius = (tempScaleWidth) / 2;
                mMovementAreaType = ObstacleAreaType.Circular;
                mNotMoveAreaType = ObstacleAreaType.Rectangle;
                mAngle = angle;
                mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
                mLine = lineCount;
                mColumn = columnCount;
                mScaleNumber = 0;
                mMoveLeftUpPosition.Clear();
                mMoveLeftDownPosition.Clear();
                mMoveRightUpPosition.Clear();
                mMoveRightDownPosition.Clear();
            }
            mMoveCurrLeftUpPosition = Vector3.zero;
            mMoveCurrRightUpPosition = Vector3.zero;
            mMoveCurrLeftDownPosition = Vector3.zero;
            mMoveCurrRightDownPosition = Vector3.zero;
            mNotMoveCurrLeftUpPosition = Vector3.zero;
            mNotMoveCurrRightUpPosition = Vector3.zero;
            mNotMoveCurrLeftDownPosition = Vector3.zero;
            mNotMoveCurrRightDownPosition = Vector3.zero;
        }
        if (mObstaclesTypes == ObstaclesTypes.CylinderEllipse)
        {
            switch (Random.Range(0, 2))
            {
                case 0:
                    mObstaclesStateType = ObstaclesStateType.Standstill;
                    break;
                case 1:
                    mObstaclesStateType = ObstaclesStateType.CenterPivot;

                    break;
                default:

                    break;
            }
            if (mObstaclesStateType == ObstaclesStateType.Standstill)
            {
                tempIndex = Random.Range(2, 6);
                tempIndex = 1;
                angle = Random.Range(-360f, 360f);
                // GetCylinderEllipsePosition mirrors the box left to right, so the long side lies
                // to the right of the pivot.
                Vector3[] tempPosition = GetCylinderEllipsePosition(aObstacleRadius, aObstacleLenght, aObstacleWidth, tempIndex, angle, aDistance);
                float minX = 0f;
                float maxX = 0f;
                float minY = 0f;
                float maxY = 0f;
                for (int i = 0; i < tempPosition.Length; i++)
                {
                    if (tempPosition[i].x < minX)
                    {
                        minX = tempPosition[i].x;
                    }
                    if (tempPosition[i].x > maxX)
                    {
                        maxX = tempPosition[i].x;
                    }
                    if (tempPosition[i].y < minY)
                    {
                        minY = tempPosition[i].y;
                    }
                    if (tempPosition[i].y > maxY)
                    {
                        maxY = tempPosition[i].y;
                    }
                }
                float tempHight = maxY - minY;
                float tempWidth = maxX - minX;
                int lineCount = Mathf.FloorToInt((aThisWidth * 2) / tempWidth);
                int columnCount = Mathf.FloorToInt((aThisHight * 2) / tempHight);
                for (int i = 0; i < lineCount + 1; i++)
                {
                    for (int j = 0; j < columnCount + 1; j++)
                    {
                        mCanCreatePosition.Add(new Vector3(-aThisWidth + tempWidth * i, aThisHight - tempHight * j, 0));
                        mMoveLeftUpPosition.Add(new Vector3(tempPosition[0].x - aThisWidth + tempWidth * i, tempPosition[0].y + aThisHight - tempHight * j, 0));
                        mMoveRightUpPosition.Add(new Vector3(tempPosition[1].x - aThisWidth + tempWidth * i, tempPosition[1].y + aThisHight - tempHight * j, 0));
                        mMoveLeftDownPosition.Add(new Vector3(tempPosition[2].x - aThisWidth + tempWidth * i, tempPosition[2].y + aThisHight - tempHight * j, 0));
                        mMoveRightDownPosition.Add(new Vector3(tempPosition[3].x - aThisWidth + tempWidth * i, tempPosition[3].y + aThisHight - tempHight * j, 0));
                        mNotMoveLeftUpPosition.Add(new Vector3(tempPosition[0].x - aThisWidth + tempWidth * i, tempPosition[0].y + aThisHight - tempHight * j, 0));
                        mNotMoveRightUpPosition.Add(new Vector3(tempPosition[1].x - aThisWidth + tempWidth * i, tempPosition[1].y + aThisHight - tempHight * j, 0));
                        mNotMoveLeftDownPosition.Add(new Vector3(tempPosition[2].x - aThisWidth + tempWidth * i, tempPosition[2].y + aThisHight - tempHight * j, 0));
                        mNotMoveRightDownPosition.Add(new Vector3(tempPosition[3].x - aThisWidth + tempWidth * i, tempPosition[3].y + aThisHight - tempHight * j, 0));
                    }
                }
                mMovementRadius = 0;
                mAreaRadius = 0;
                mMovementAreaType = ObstacleAreaType.Rectangle;
                mNotMoveAreaType = ObstacleAreaType.Rectangle;
                mAngle = angle;
                mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
                mLine = lineCount;
                mColumn = columnCount;
                mScaleNumber = 0;
            }
            if (mObstaclesStateType == ObstaclesStateType.CenterPivot)
            {
                tempIndex = Random.Range(1, 4);
                tempIndex = 1;
                angle = Random.Range(-360f, 360f);
                float tempScaleWidth = (aObstacleRadius * tempIndex * 2) + aDistance;
                // The resting circle is based on half the width plus the gap, which is narrower
                // than the moving circle.
                float tempScaleWidth1 = (aObstacleWidth / 2 + aDistance) * tempIndex * 2;
                int lineCount = Mathf.FloorToInt((aThisWidth * 2) / (tempScaleWidth));
                int columnCount = Mathf.FloorToInt((aThisHight * 2) / (tempScaleWidth));
                for (int i = 0; i < lineCount + 1; i++)
                {
                    for (int j = 0; j < columnCount + 1; j++)
                    {
                        mCanCreatePosition.Add(new Vector3(-aThisWidth + tempScaleWidth * i, aThisHight - tempScaleWidth * j, 0));
                    }
                }
                mMovementRadius = tempScaleWidth / 2;
                // Width 40 and gap 10 give (20 + 10) * 2 = 60, so the resting radius is 30. With
                // radius 30, the moving radius is (60 + 10) / 2 = 35.
                mAreaRadius = tempScaleWidth1 / 2;
                mMovementAreaType = ObstacleAreaType.Circular;
                mNotMoveAreaType = ObstacleAreaType.Circular;
                mAngle = angle;
                mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
                mLine = lineCount;
                mColumn = columnCount;
                mScaleNumber = 0;
                mMoveLeftUpPosition.Clear();
                mMoveLeftDownPosition.Clear();
                mMoveRightUpPosition.Clear();
                mMoveRightDownPosition.Clear();
                mNotMoveLeftUpPosition.Clear();
                mNotMoveLeftDownPosition.Clear();
                mNotMoveRightUpPosition.Clear();
                mNotMoveRightDownPosition.Clear();
            }
            mMoveCurrLeftUpPosition = Vector3.zero;
            mMoveCurrRightUpPosition = Vector3.zero;
            mMoveCurrLeftDownPosition = Vector3.zero;
            mMoveCurrRightDownPosition = Vector3.zero;
            mNotMoveCurrLeftUpPosition = Vector3.zero;
            mNotMoveCurrRightUpPosition = Vector3.zero;
            mNotMoveCurrLeftDownPosition = Vector3.zero;
            mNotMoveCurrRightDownPosition = Vector3.zero;
        }
        if (mObstaclesTypes == ObstaclesTypes.MultipleCylinder)
        {
            // This shape has no state switch. The grid is the plain circular one, yet an angle is
            // still drawn and applied to the model.
            tempIndex = Random.Range(1, 4);
            tempIndex = 1;
            angle = Random.Range(-360f, 360f);
            // The pitch and radii are as in the circular Standstill block: radius 30 and gap 10
            // give a pitch of 80 and a radius of 40.
            float tempScaleWidth = ((aObstacleRadius + aDistance) * tempIndex * 2);
            int lineCount = Mathf.FloorToInt((aThisWidth * 2) / tempScaleWidth);
            int columnCount = Mathf.FloorToInt((aThisHight * 2) / tempScaleWidth);
            for (int i = 0; i < lineCount + 1; i++)
            {
                for (int j = 0; j < columnCount + 1; j++)
                {
                    mCanCreatePosition.Add(new Vector3(-aThisWidth + tempScaleWidth * i, aThisHight - tempScaleWidth * j, 0));
                }
            }
            mMovementRadius = tempScaleWidth / 2f;
            mAreaRadius = tempScaleWidth / 2f;
            mMovementAreaType = ObstacleAreaType.Circular;
            mNotMoveAreaType = ObstacleAreaType.Circular;
            mAngle = angle;
            mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
            mLine = lineCount;
            mColumn = columnCount;
            mScaleNumber = 0;
            mMoveLeftUpPosition.Clear();
            mMoveLeftDownPosition.Clear();
            mMoveRightUpPosition.Clear();
            mMoveRightDownPosition.Clear();
            mNotMoveLeftUpPosition.Clear();
            mNotMoveLeftDownPosition.Clear();
            mNotMoveRightUpPosition.Clear();
            mNotMoveRightDownPosition.Clear();
            mMoveCurrLeftUpPosition = Vector3.zero;
            mMoveCurrRightUpPosition = Vector3.zero;
            mMoveCurrLeftDownPosition = Vector3.zero;
            mMoveCurrRightDownPosition = Vector3.zero;
            mNotMoveCurrLeftUpPosition = Vector3.zero;
            mNotMoveCurrRightUpPosition = Vector3.zero;
            mNotMoveCurrLeftDownPosition = Vector3.zero;
            mNotMoveCurrRightDownPosition = Vector3.zero;
        }
        if (mObstaclesTypes == ObstaclesTypes.EllipseCenter)
        {
            tempIndex = Random.Range(1, 4);
            tempIndex = 1;
            angle = Random.Range(-360f, 360f);
            // GetEllipseCenterSymmetryPosition computes the same corners as
            // GetEllipseerticeSymmetryPosition.
            Vector3[] tempPosition = GetEllipseCenterSymmetryPosition(aObstacleLenght, aObstacleWidth, tempIndex, angle, aDistance);
            float minX = 0f;
            float maxX = 0f;
            float minY = 0f;
            float maxY = 0f;
            for (int i = 0; i < tempPosition.Length; i++)
            {
                if (tempPosition[i].x < minX)
                {
                    minX = tempPosition[i].x;
                }
                if (tempPosition[i].x > maxX)
                {
                    maxX = tempPosition[i].x;
                }
                if (tempPosition[i].y < minY)
                {
                    minY = tempPosition[i].y;
                }
                if (tempPosition[i].y > maxY)
                {
                    maxY = tempPosition[i].y;
                }
            }
            float tempHight = maxY - minY;
            float tempWidth = maxX - minX;
            // Moving and resting lists get the same corners, as in the single-ellipse Standstill
            // block.
            int lineCount = Mathf.FloorToInt((aThisWidth * 2) / tempWidth);
            int columnCount = Mathf.FloorToInt((aThisHight * 2) / tempHight);
            for (int i = 0; i < lineCount + 1; i++)
            {
                for (int j = 0; j < columnCount + 1; j++)
                {
                    mCanCreatePosition.Add(new Vector3(-aThisWidth + tempWidth * i, aThisHight - tempHight * j, 0));
                    mMoveLeftUpPosition.Add(new Vector3(tempPosition[0].x - aThisWidth + tempWidth * i, tempPosition[0].y + aThisHight - tempHight * j, 0));
                    mMoveRightUpPosition.Add(new Vector3(tempPosition[1].x - aThisWidth + tempWidth * i, tempPosition[1].y + aThisHight - tempHight * j, 0));
                    mMoveLeftDownPosition.Add(new Vector3(tempPosition[2].x - aThisWidth + tempWidth * i, tempPosition[2].y + aThisHight - tempHight * j, 0));
                    mMoveRightDownPosition.Add(new Vector3(tempPosition[3].x - aThisWidth + tempWidth * i, tempPosition[3].y + aThisHight - tempHight * j, 0));
                    mNotMoveLeftUpPosition.Add(new Vector3(tempPosition[0].x - aThisWidth + tempWidth * i, tempPosition[0].y + aThisHight - tempHight * j, 0));
                    mNotMoveRightUpPosition.Add(new Vector3(tempPosition[1].x - aThisWidth + tempWidth * i, tempPosition[1].y + aThisHight - tempHight * j, 0));
                    mNotMoveLeftDownPosition.Add(new Vector3(tempPosition[2].x - aThisWidth + tempWidth * i, tempPosition[2].y + aThisHight - tempHight * j, 0));
                    mNotMoveRightDownPosition.Add(new Vector3(tempPosition[3].x - aThisWidth + tempWidth * i, tempPosition[3].y + aThisHight - tempHight * j, 0));
                }
            }
            mMovementRadius = 0;
            mAreaRadius = 0;
            mMovementAreaType = ObstacleAreaType.Rectangle;
            mNotMoveAreaType = ObstacleAreaType.Rectangle;
            mAngle = angle;
            mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
            mLine = lineCount;
            mColumn = columnCount;
            mScaleNumber = 0;
            mMoveCurrLeftUpPosition = Vector3.zero;
            mMoveCurrRightUpPosition = Vector3.zero;
            mMoveCurrLeftDownPosition = Vector3.zero;
            mMoveCurrRightDownPosition = Vector3.zero;
            mNotMoveCurrLeftUpPosition = Vector3.zero;
            mNotMoveCurrRightUpPosition = Vector3.zero;
            mNotMoveCurrLeftDownPosition = Vector3.zero;
            mNotMoveCurrRightDownPosition = Vector3.zero;
        }
        if (mObstaclesTypes == ObstaclesTypes.CylinderCenter)
        {
            tempIndex = Random.Range(1, 4);
            tempIndex = 1;
            angle = Random.Range(-360f, 360f);
            // The grid and radii match the MultipleCylinder block, including the drawn angle.
            float tempScaleWidth = (aObstacleRadius + aDistance) * tempIndex * 2f;
            int lineCount = Mathf.FloorToInt((aThisWidth * 2) / tempScaleWidth);
            int columnCount = Mathf.FloorToInt((aThisHight * 2) / tempScaleWidth);
            for (int i = 0; i < lineCount + 1; i++)
            {
                for (int j = 0; j < columnCount + 1; j++)
                {
                    mCanCreatePosition.Add(new Vector3(-aThisWidth + tempScaleWidth * i, aThisHight - tempScaleWidth * j, 0));
                }
            }
            mMovementRadius = tempScaleWidth / 2f;
            mAreaRadius = tempScaleWidth / 2f;
            mMovementAreaType = ObstacleAreaType.Circular;
            mNotMoveAreaType = ObstacleAreaType.Circular;
            mAngle = angle;
            mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
            mLine = lineCount;
            mColumn = columnCount;
            mScaleNumber = 0;
            mMoveLeftUpPosition.Clear();
            mMoveLeftDownPosition.Clear();
            mMoveRightUpPosition.Clear();
            mMoveRightDownPosition.Clear();
            mNotMoveLeftUpPosition.Clear();
            mNotMoveLeftDownPosition.Clear();
            mNotMoveRightUpPosition.Clear();
            mNotMoveRightDownPosition.Clear();
            mMoveCurrLeftUpPosition = Vector3.zero;
            mMoveCurrRightUpPosition = Vector3.zero;
            mMoveCurrLeftDownPosition = Vector3.zero;
            mMoveCurrRightDownPosition = Vector3.zero;
            mNotMoveCurrLeftUpPosition = Vector3.zero;
            mNotMoveCurrRightUpPosition = Vector3.zero;
            mNotMoveCurrLeftDownPosition = Vector3.zero;
            mNotMoveCurrRightDownPosition = Vector3.zero;
        }
        if (mObstaclesTypes == ObstaclesTypes.FourCourners)
        {
            // A single candidate at the origin. The piece is placed there and occupies the four
            // corner boxes, not the cell itself.
            mCanCreatePosition.Add(new Vector3(0, 0, 0));
            tempIndex = 1;
            angle = 0;
            mMovementRadius = 0;
            mAreaRadius = 0;
            mMovementAreaType = ObstacleAreaType.Corner;
            mNotMoveAreaType = ObstacleAreaType.Corner;
            mAngle = angle;
            mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
            // A single cell, so both counts are 1.
            mLine = 1;
            mColumn = 1;
            mScaleNumber = 0;
            mMoveLeftUpPosition.Clear();
            mMoveLeftDownPosition.Clear();
            mMoveRightUpPosition.Clear();
            mMoveRightDownPosition.Clear();
            mNotMoveLeftUpPosition.Clear();
            mNotMoveLeftDownPosition.Clear();
            mNotMoveRightUpPosition.Clear();
            mNotMoveRightDownPosition.Clear();
            mMoveCurrLeftUpPosition = Vector3.zero;
            mMoveCurrRightUpPosition = Vector3.zero;
            mMoveCurrLeftDownPosition = Vector3.zero;
            mMoveCurrRightDownPosition = Vector3.zero;
            mNotMoveCurrLeftUpPosition = Vector3.zero;
            mNotMoveCurrRightUpPosition = Vector3.zero;
            mNotMoveCurrLeftDownPosition = Vector3.zero;
            mNotMoveCurrRightDownPosition = Vector3.zero;
        }
        if (mObstaclesTypes == ObstaclesTypes.Coin)
        {
            tempIndex = 1;
            float tempScaleWidth = (aObstacleRadius + aDistance) * tempIndex * 2;
            // Reward grids are sized from the area given to SetObstaclesRewardTypeState and have
            // no +1, so cells stay inside it. With width 400 and pitch 80 this gives 5 cells.
            int lineCount = Mathf.FloorToInt((mWidth) / tempScaleWidth);
            int columnCount = Mathf.FloorToInt((mHight) / tempScaleWidth);
            for (int i = 0; i < lineCount; i++)
            {
                for (int j = 0; j < columnCount; j++)
                {
                    // Cells start at (mStartX, mStartY) and step right and down by the pitch. A
                    // start of (-200, 300) and a pitch of 80 give (-200, 300), (-200, 220) and so
                    // on.
                    mCanCreatePosition.Add(new Vector3(mStartX + tempScaleWidth * i, mStartY-j* tempScaleWidth, 0));
                }
            }
            // Both radii are half the pitch. Later rewards see mAreaRadius, and this reward's own
            // cells are tested with mMovementRadius.
            mAreaRadius = tempScaleWidth / 2f;
            mMovementRadius = tempScaleWidth / 2f;
            mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
            mLine = lineCount;
            mColumn = columnCount;
            mScaleNumber = 0;
            mMovementAreaType = ObstacleAreaType.Circular;
            mNotMoveAreaType = ObstacleAreaType.Circular;
            mMoveLeftUpPosition.Clear();
            mMoveLeftDownPosition.Clear();
            mMoveRightUpPosition.Clear();
            mMoveRightDownPosition.Clear();
            mNotMoveLeftUpPosition.Clear();
            mNotMoveLeftDownPosition.Clear();
            mNotMoveRightUpPosition.Clear();
            mNotMoveRightDownPosition.Clear();
            mMoveCurrLeftUpPosition = Vector3.zero;
            mMoveCurrRightUpPosition = Vector3.zero;
            mMoveCurrLeftDownPosition = Vector3.zero;
            mMoveCurrRightDownPosition = Vector3.zero;
            mNotMoveCurrLeftUpPosition = Vector3.zero;
            mNotMoveCurrRightUpPosition = Vector3.zero;
            // Reward positions leave every current-corner field at zero until CreateObstacles sets
            // them for the chosen cell.
            mNotMoveCurrLeftDownPosition = Vector3.zero;
            mNotMoveCurrRightDownPosition = Vector3.zero;
        }
        if (mObstaclesTypes == ObstaclesTypes.Bomb)
        {
            tempIndex = 1;
            // The bomb pitch follows the coin rule; only the starting point differs.
            float tempScaleWidth = (aObstacleRadius + aDistance) * tempIndex * 2;
            int lineCount = Mathf.FloorToInt((mWidth) / tempScaleWidth);
            int columnCount = Mathf.FloorToInt((mHight) / tempScaleWidth);
            for (int i = 0; i < lineCount; i++)
            {
                for (int j = 0; j < columnCount; j++)
                {
                    // Bomb, Magnet and the props start at the left screen edge, inset by one
                    // radius, and 30 above mStartY. Only their counts come from mWidth and mHight,
                    // and mStartX is not used.
                    mCanCreatePosition.Add(new Vector3(-aThisWidth + aObstacleRadius + tempScaleWidth * i, mStartY +30f- aObstacleRadius-j*tempScaleWidth, 0));
                }
            }
            mAreaRadius = tempScaleWidth / 2f;
            mMovementRadius = tempScaleWidth / 2f;
            mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
            mLine = lineCount;
            mColumn = columnCount;
            mScaleNumber = 0;
            mMovementAreaType = ObstacleAreaType.Circular;
            mNotMoveAreaType = ObstacleAreaType.Circular;
            mMoveLeftUpPosition.Clear();
            mMoveLeftDownPosition.Clear();
            mMoveRightUpPosition.Clear();
            mMoveRightDownPosition.Clear();
            mNotMoveLeftUpPosition.Clear();
            mNotMoveLeftDownPosition.Clear();
            mNotMoveRightUpPosition.Clear();
            mNotMoveRightDownPosition.Clear();
            mMoveCurrLeftUpPosition = Vector3.zero;
            mMoveCurrRightUpPosition = Vector3.zero;
            mMoveCurrLeftDownPosition = Vector3.zero;
            mMoveCurrRightDownPosition = Vector3.zero;
            mNotMoveCurrLeftUpPosition = Vector3.zero;
            mNotMoveCurrRightUpPosition = Vector3.zero;
            mNotMoveCurrLeftDownPosition = Vector3.zero;
            mNotMoveCurrRightDownPosition = Vector3.zero;
        }
        if (mObstaclesTypes == ObstaclesTypes.Rocket)
        {
            tempIndex = 1;
            // Rockets ignore aDistance and aObstacleRadius; the pitch comes straight from length
            // and width.
            float tempWidth = aObstacleWidth;
            float tempLen = aObstacleLenght;
            // Rockets use length for the column pitch and width for the row pitch. The corner
            // boxes have half widths of tempWidth/2 in x and tempLen/2 in y, so the box is upright
            // while the pitch is sideways.
            int lineCount = Mathf.FloorToInt((mWidth) / tempLen);
            int columnCount = Mathf.FloorToInt((mHight) / tempWidth);
            for (int i = 0; i < lineCount; i++)
            {
                for (int j = 0; j < columnCount; j++)
                {
                    // Width 40, length 100, half width 360 and mStartY 500 give a first cell at
                    // (-310, 510), with a box from x -330 to -290 and from y 560 to 460.
                    mCanCreatePosition.Add(new Vector3(-aThisWidth +tempLen/2 + tempLen * i, mStartY + 30f - tempWidth/2f - tempWidth * j, 0));
                     mMoveLeftUpPosition.Add(new Vector3(-tempWidth/2f-aThisWidth + tempLen / 2 + tempLen * i, tempLen / 2 + mStartY + 30f - tempWidth / 2f - tempWidth * j, 0));
                     mMoveRightUpPosition.Add(new Vector3(tempWidth / 2f - aThisWidth + tempLen / 2 + tempLen * i, tempLen / 2 + mStartY + 30f - tempWidth / 2f - tempWidth * j, 0));
                     mMoveLeftDownPosition.Add(new Vector3(-tempWidth / 2f - aThisWidth + tempLen / 2 + tempLen * i, -tempLen / 2 + mStartY + 30f - tempWidth / 2f - tempWidth * j, 0));
                     mMoveRightDownPosition.Add(new Vector3(tempWidth / 2f - aThisWidth + tempLen / 2 + tempLen * i, -tempLen / 2 + mStartY + 30f - tempWidth / 2f - tempWidth * j, 0));
                    mNotMoveLeftUpPosition.Add(new Vector3(-tempWidth / 2f - aThisWidth + tempLen / 2 + tempLen * i, tempLen / 2 + mStartY + 30f - tempWidth / 2f - tempWidth * j, 0));
                    mNotMoveRightUpPosition.Add(new Vector3(tempWidth / 2f - aThisWidth + tempLen / 2 + tempLen * i, tempLen / 2 + mStartY + 30f - tempWidth / 2f - tempWidth * j, 0));
                    mNotMoveLeftDownPosition.Add(new Vector3(-tempWidth / 2f - aThisWidth + tempLen / 2 + tempLen * i, -tempLen / 2 + mStartY + 30f - tempWidth / 2f - tempWidth * j, 0));
                    mNotMoveRightDownPosition.Add(new Vector3(tempWidth / 2f - aThisWidth + tempLen / 2 + tempLen * i, -tempLen / 2 + mStartY + 30f - tempWidth / 2f - tempWidth * j, 0));
                     }
            }
            // Rockets are rectangles in both filters, so the corner lists above must hold one
            // entry per cell.
            mMovementRadius = 0;
            mAreaRadius = 0;
            mMovementAreaType = ObstacleAreaType.Rectangle;
            mNotMoveAreaType = ObstacleAreaType.Rectangle;
            // angle is still 0 from its declaration in this branch, so rockets are never rotated.
            mAngle = angle;
            mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
            mLine = lineCount;
            mColumn = columnCount;
            mScaleNumber = 0;
            mMoveCurrLeftUpPosition = Vector3.zero;
            mMoveCurrRightUpPosition = Vector3.zero;
            mMoveCurrLeftDownPosition = Vector3.zero;
            mMoveCurrRightDownPosition = Vector3.zero;
            mNotMoveCurrLeftUpPosition = Vector3.zero;
            mNotMoveCurrRightUpPosition = Vector3.zero;
            mNotMoveCurrLeftDownPosition = Vector3.zero;
            mNotMoveCurrRightDownPosition = Vector3.zero;
        }
        if (mObstaclesTypes == ObstaclesTypes.Magnet)
        {
            tempIndex = 1;
            float tempScaleWidth = (aObstacleRadius + aDistance) * tempIndex * 2;
            int lineCount = Mathf.FloorToInt((mWidth) / tempScaleWidth);
            int columnCount = Mathf.FloorToInt((mHight) / tempScaleWidth);
            for (int i = 0; i < lineCount; i++)
            {
                for (int j = 0; j < columnCount; j++)
                {
                    // Magnets use the bomb layout: the first cell is one radius in from the left
                    // edge and 30 minus one radius above mStartY.
                    mCanCreatePosition.Add(new Vector3(-aThisWidth +aObstacleRadius + tempScaleWidth * i, mStartY + 30f - aObstacleRadius - j * tempScaleWidth, 0));
                }
            }
            mAreaRadius = tempScaleWidth / 2f;
            mMovementRadius = tempScaleWidth / 2f;
            mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
            mLine = lineCount;
            mColumn = columnCount;
            mScaleNumber = 0;
            mMovementAreaType = ObstacleAreaType.Circular;
            mNotMoveAreaType = ObstacleAreaType.Circular;
            mMoveLeftUpPosition.Clear();
            mMoveLeftDownPosition.Clear();
            mMoveRightUpPosition.Clear();
            mMoveRightDownPosition.Clear();
            mNotMoveLeftUpPosition.Clear();
            mNotMoveLeftDownPosition.Clear();
            mNotMoveRightUpPosition.Clear();
            mNotMoveRightDownPosition.Clear();
            mMoveCurrLeftUpPosition = Vector3.zero;
            mMoveCurrRightUpPosition = Vector3.zero;
            mMoveCurrLeftDownPosition = Vector3.zero;
            mMoveCurrRightDownPosition = Vector3.zero;
            mNotMoveCurrLeftUpPosition = Vector3.zero;
            mNotMoveCurrRightUpPosition = Vector3.zero;
            mNotMoveCurrLeftDownPosition = Vector3.zero;
            mNotMoveCurrRightDownPosition = Vector3.zero;
        }
        if (mObstaclesTypes == ObstaclesTypes.StaticProp)
        {
            tempIndex = 1;
            float tempScaleWidth = (aObstacleRadius + aDistance) * tempIndex * 2;
            int lineCount = Mathf.FloorToInt((mWidth) / tempScaleWidth);
            int columnCount = Mathf.FloorToInt((mHight) / tempScaleWidth);
            for (int i = 0; i < lineCount; i++)
            {
                for (int j = 0; j < columnCount; j++)
                {
                    // Static props share the bomb and magnet layout, so the same reward filter
                    // rules apply to them.
                    mCanCreatePosition.Add(new Vector3(-aThisWidth + aObstacleRadius + tempScaleWidth * i, mStartY + 30f - aObstacleRadius - j * tempScaleWidth, 0));
                }
            }
            mAreaRadius = tempScaleWidth / 2f;
            mMovementRadius = tempScaleWidth / 2f;
            mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
            mLine = lineCount;
            mColumn = columnCount;
            mScaleNumber = 0;
            mMovementAreaType = ObstacleAreaType.Circular;
            mNotMoveAreaType = ObstacleAreaType.Circular;
            mMoveLeftUpPosition.Clear();
            mMoveLeftDownPosition.Clear();
            mMoveRightUpPosition.Clear();
            mMoveRightDownPosition.Clear();
            mNotMoveLeftUpPosition.Clear();
            mNotMoveLeftDownPosition.Clear();
            mNotMoveRightUpPosition.Clear();
            mNotMoveRightDownPosition.Clear();
            mMoveCurrLeftUpPosition = Vector3.zero;
            mMoveCurrRightUpPosition = Vector3.zero;
            mMoveCurrLeftDownPosition = Vector3.zero;
            mMoveCurrRightDownPosition = Vector3.zero;
            mNotMoveCurrLeftUpPosition = Vector3.zero;
            mNotMoveCurrRightUpPosition = Vector3.zero;
            mNotMoveCurrLeftDownPosition = Vector3.zero;
            mNotMoveCurrRightDownPosition = Vector3.zero;
        }
        if (mObstaclesTypes == ObstaclesTypes.PressProp)
        {
            tempIndex = 1;
            float tempScaleWidth = (aObstacleRadius + aDistance) * tempIndex * 2;
            int lineCount = Mathf.FloorToInt((mWidth) / tempScaleWidth);
            int columnCount = Mathf.FloorToInt((mHight) / tempScaleWidth);
            for (int i = 0; i < lineCount; i++)
            {
                for (int j = 0; j < columnCount; j++)
                {
                    // Press props use that layout as well, with circular moving and resting areas.
                    mCanCreatePosition.Add(new Vector3(-aThisWidth + aObstacleRadius + tempScaleWidth * i, mStartY + 30f - aObstacleRadius - j * tempScaleWidth, 0));
                }
            }
            mAreaRadius = tempScaleWidth / 2f;
            mMovementRadius = tempScaleWidth / 2f;
            mObstaclesScale = new Vector3(tempIndex, tempIndex, tempIndex);
            mLine = lineCount;
            mColumn = columnCount;
            mScaleNumber = 0;
            mMovementAreaType = ObstacleAreaType.Circular;
            mNotMoveAreaType = ObstacleAreaType.Circular;
            mMoveLeftUpPosition.Clear();
            mMoveLeftDownPosition.Clear();
            mMoveRightUpPosition.Clear();
            mMoveRightDownPosition.Clear();
            mNotMoveLeftUpPosition.Clear();
            mNotMoveLeftDownPosition.Clear();
            mNotMoveRightUpPosition.Clear();
            mNotMoveRightDownPosition.Clear();
            mMoveCurrLeftUpPosition = Vector3.zero;
            mMoveCurrRightUpPosition = Vector3.zero;
            mMoveCurrLeftDownPosition = Vector3.zero;
            mMoveCurrRightDownPosition = Vector3.zero;
            mNotMoveCurrLeftUpPosition = Vector3.zero;
            mNotMoveCurrRightUpPosition = Vector3.zero;
            mNotMoveCurrLeftDownPosition = Vector3.zero;
            mNotMoveCurrRightDownPosition = Vector3.zero;
        }
        // These are stored last and read afterwards by the corner boxes in both filter methods and
        // by the move limits in CreateObstacles.
        mThisSceneWidth = aThisWidth;
        mThisSceneHight = aThisHight;
    }
    /// <summary>
    /// The reward radius is stored first as a default. Every branch in SetDate that handles a known
    /// type overwrites both radii, except where a branch leaves one unassigned; there the earlier
    /// value stays.
    /// </summary>
    void InitDate(ObstaclesTypes aObstaclesTypes, float aObstacleRadius, float aObstacleLenght, float aObstacleWidth, float aRewardRadius, float aDistance, float aBorderDistance)
    {
        // The type is stored first because SetDate reads mObstaclesTypes, not a parameter, to
        // choose its block.
        this.mObstaclesTypes = aObstaclesTypes;
        mMovementRadius = aRewardRadius;
        mAreaRadius = aRewardRadius;
        // aRewardRadius ends here; SetDate receives only the shape sizes and distances.
        SetDate(aObstacleRadius, aObstacleLenght, aObstacleWidth, aDistance, aBorderDistance);
    }

    // 将游戏目标在屏幕中的相对位置换算为真实坐标，以便设置场景中物件坐标
    // 屏幕横竖比
    public static Vector2 GetPositionAtFullScreen(float x_0_100, float y_0_100)
    {
		float screen_x_100=0;
		float screen_y_100=0;
		//横版适应

		if(DD.DDPositionCenter.GetScreenAspect1()<1){
			// When GetScreenAspect1 returns less than 1, the width is set to 720 and the height
			// follows the real screen ratio. Otherwise the height is set to 1280.
			screen_x_100=720;
			// A 1080 by 1920 screen gives 720 * 1920 / 1080 = 1280.
			screen_y_100=screen_x_100 * (Screen.height*1.0f/Screen.width);

		}else{
			screen_y_100=1280;
			// A 1920 by 1080 screen gives 1280 * 1920 / 1080, about 2275.6.
			screen_x_100=screen_y_100 * (Screen.width*1.0f/Screen.height);
		}
        // Subtracting 50 moves the origin to the screen centre. Dividing by 100 turns the 0..100
        // scale into a fraction of the reference size.
        float moveX = screen_x_100 * (x_0_100 - 50f);
        float moveY = screen_y_100 * (y_0_100 - 50f);

        // (0, 100) on a 720 by 1280 reference gives (720 * -50, 1280 * 50) / 100 = (-360, 640).
        return new Vector2(moveX, moveY) / 100f;
    }
    /// <summary>
    /// Returns the four corners of a length by width box, each padded by aDistance and rotated
    /// about the origin by aAngle degrees. The order is left-up, right-up, left-down, right-down
    /// before rotation. Example: length 100, width 40, distance 10 at angle 0 gives (-60,30),
    /// (60,30), (-60,-30), (60,-30).
    /// </summary>
    Vector3[] GetEllipseerticeSymmetryPosition(float aLenght, float aWidth, int aIndexScale, float aAngle, float aDistance)
    {
        Vector3[] aPositionArray = new Vector3[4];
        // Each half extent adds the gap once, so the boxes of neighbouring cells keep 2 *
        // aDistance between the shapes inside them.
        float tempWithd = aIndexScale * (aWidth / 2) + aDistance;
        float tempLeight = aIndexScale * (aLenght / 2) + aDistance;
        float angle = aAngle;
        aPositionArray[0] = new Vector3(0 - tempLeight, tempWithd + 0, 0);
        aPositionArray[1] = new Vector3(tempLeight, tempWithd + 0, 0);
        aPositionArray[2] = new Vector3(0 - tempLeight, 0 - tempWithd + 0, 0);
        aPositionArray[3] = new Vector3(tempLeight, 0 - tempWithd + 0, 0);
        // All corners turn about the origin; SetDate then shifts them to each cell.
        aPositionArray[0] = PointRotate(new Vector3(0, 0, 0), aPositionArray[0], angle);
        aPositionArray[1] = PointRotate(new Vector3(0, 0, 0), aPositionArray[1], angle);
        aPositionArray[2] = PointRotate(new Vector3(0, 0, 0), aPositionArray[2], angle);
        aPositionArray[3] = PointRotate(new Vector3(0, 0, 0), aPositionArray[3], angle);
        return aPositionArray;
    }
    /// <summary>
    /// Computes the same corners as the 5-argument GetEllipseerticeSymmetryPosition.
    /// </summary>
    Vector3[] GetEllipseCenterSymmetryPosition(float aLenght, float aWidth, int aIndexScale, float aAngle, float aDistance)
    {
        Vector3[] aPositionArray = new Vector3[4];
        float tempWithd = aIndexScale * (aWidth / 2) + aDistance;
        float tempLeight = aIndexScale * (aLenght / 2) + aDistance;
        float angle = aAngle;
        aPositionArray[0] = new Vector3(0 - tempLeight, tempWithd + 0, 0);
        aPositionArray[1] = new Vector3(tempLeight, tempWithd + 0, 0);
        aPositionArray[2] = new Vector3(0 - tempLeight, 0 - tempWithd + 0, 0);
        aPositionArray[3] = new Vector3(tempLeight, 0 - tempWithd + 0, 0);
        aPositionArray[0] = PointRotate(new Vector3(0, 0, 0), aPositionArray[0], angle);
        aPositionArray[1] = PointRotate(new Vector3(0, 0, 0), aPositionArray[1], angle);
        aPositionArray[2] = PointRotate(new Vector3(0, 0, 0), aPositionArray[2], angle);
        aPositionArray[3] = PointRotate(new Vector3(0, 0, 0), aPositionArray[3], angle);
        return aPositionArray;
    }

    /// <summary>
    /// Both half extents use the width, and the right side uses half the length. The box is
    /// therefore asymmetric: it reaches farther right than left whenever the length exceeds the
    /// width.
    /// </summary>
    Vector3[] GetTwoCircularPosition(float aLength, float aWidth, int aIndexScale, float aAngle, float aDistance)
    {
        Vector3[] aPositionArray = new Vector3[4];
        float leftCicularRadius = aIndexScale * (aWidth / 2) + aDistance;
        float rightCicularRadius = aIndexScale * (aWidth / 2) + aDistance;
        // Width 40, length 100 and gap 10 give a left reach of 30, a right reach of 60 and a half
        // height of 30 before rotation.
        float distance = aIndexScale * (aLength / 2) + aDistance;
        float angle = aAngle;
        aPositionArray[0] = new Vector3(0 - rightCicularRadius, leftCicularRadius + 0, 0);
        aPositionArray[1] = new Vector3(distance, leftCicularRadius + 0, 0);
        aPositionArray[2] = new Vector3(0 - rightCicularRadius, 0 - leftCicularRadius + 0, 0);
        aPositionArray[3] = new Vector3(distance, 0 - leftCicularRadius + 0, 0);
        aPositionArray[0] = PointRotate(new Vector3(0, 0, 0), aPositionArray[0], angle);
        aPositionArray[1] = PointRotate(new Vector3(0, 0, 0), aPositionArray[1], angle);
        aPositionArray[2] = PointRotate(new Vector3(0, 0, 0), aPositionArray[2], angle);
        aPositionArray[3] = PointRotate(new Vector3(0, 0, 0), aPositionArray[3], angle);
        return aPositionArray;
    }
    /// <summary>
    /// The box extends (length - radius) to the left and radius to the right of the origin, so the
    /// pivot sits off centre.
    /// </summary>
    Vector3[] GetTwoEllipticalPosition(float aRadius, float aLenght, float aWidth, int aIndexScale, float aAngle, float aDistance)
    {
        Vector3[] aPositionArray = new Vector3[4];
        float heightAngle = aIndexScale * (aWidth / 2) + aDistance;
        // Radius 20, length 100, width 40 and gap 10 give 90 to the left, 30 to the right and a
        // half height of 30.
        float maxLenght = aIndexScale * (aLenght - aRadius) + aDistance;
        float minLenght = aIndexScale * ((aRadius)) + aDistance;
        float aLocation = aAngle;
        aPositionArray[0] = new Vector3(0 - maxLenght, heightAngle + 0, 0);
        aPositionArray[1] = new Vector3(minLenght, heightAngle + 0, 0);
        aPositionArray[2] = new Vector3(0 - maxLenght, 0 - heightAngle + 0, 0);
        aPositionArray[3] = new Vector3(minLenght, 0 - heightAngle + 0, 0);
        aPositionArray[0] = PointRotate(new Vector3(0, 0, 0), aPositionArray[0], aLocation);
        aPositionArray[1] = PointRotate(new Vector3(0, 0, 0), aPositionArray[1], aLocation);
        aPositionArray[2] = PointRotate(new Vector3(0, 0, 0), aPositionArray[2], aLocation);
        aPositionArray[3] = PointRotate(new Vector3(0, 0, 0), aPositionArray[3], aLocation);
        return aPositionArray;
    }
    /// <summary>
    /// Returns the same corners as GetTwoEllipticalPosition for the same inputs.
    /// </summary>
    Vector3[] GetEllipseCylinderPosition(float aRadius, float aLenght, float aWidth, int aIndexScale, float aAngle, float aDistance)
    {
        Vector3[] aPositionArray = new Vector3[4];
        float heightAngle = aIndexScale * (aWidth / 2) + aDistance;
        float maxLenght = aIndexScale * (aLenght - aRadius) + aDistance;
        float minLenght = aIndexScale * ((aRadius)) + aDistance;
        float aLocation = aAngle;
        aPositionArray[0] = new Vector3(0 - maxLenght, heightAngle + 0, 0);
        aPositionArray[1] = new Vector3(minLenght, heightAngle + 0, 0);
        aPositionArray[2] = new Vector3(0 - maxLenght, 0 - heightAngle + 0, 0);
        aPositionArray[3] = new Vector3(minLenght, 0 - heightAngle + 0, 0);
        aPositionArray[0] = PointRotate(new Vector3(0, 0, 0), aPositionArray[0], aLocation);
        aPositionArray[1] = PointRotate(new Vector3(0, 0, 0), aPositionArray[1], aLocation);
        aPositionArray[2] = PointRotate(new Vector3(0, 0, 0), aPositionArray[2], aLocation);
        aPositionArray[3] = PointRotate(new Vector3(0, 0, 0), aPositionArray[3], aLocation);
        return aPositionArray;
    }
    /// <summary>
    /// Mirror of GetEllipseCylinderPosition: the short side (radius) lies to the left and the long
    /// side to the right.
    /// </summary>
    Vector3[] GetCylinderEllipsePosition(float aRadius, float aLenght, float aWidth, int aIndexScale, float aAngle, float aDistance)
    {
        Vector3[] aPositionArray = new Vector3[4];
        float heightAngle = aIndexScale * (aWidth / 2) + aDistance;
        float maxLenght = aIndexScale * (aLenght - aRadius) + aDistance;
        float minLenght = aIndexScale * ((aRadius)) + aDistance;
        float aLocation = aAngle;
        // With radius 20, length 100, width 40 and gap 10, the box reaches 30 to the left and 90
        // to the right.
        aPositionArray[0] = new Vector3(0 - minLenght, heightAngle, 0);
        aPositionArray[1] = new Vector3(maxLenght, heightAngle, 0);
        aPositionArray[2] = new Vector3(0 - minLenght, 0 - heightAngle, 0);
        aPositionArray[3] = new Vector3(maxLenght, 0 - heightAngle, 0);
        aPositionArray[0] = PointRotate(new Vector3(0, 0, 0), aPositionArray[0], aLocation);
        aPositionArray[1] = PointRotate(new Vector3(0, 0, 0), aPositionArray[1], aLocation);
        aPositionArray[2] = PointRotate(new Vector3(0, 0, 0), aPositionArray[2], aLocation);
        aPositionArray[3] = PointRotate(new Vector3(0, 0, 0), aPositionArray[3], aLocation);
        return aPositionArray;
    }
    /// <summary>
    /// Same as the 5-argument form, with separate factors for the width axis (aIndexYScale) and the
    /// length axis (aIndexXScale). Callers pass the Y factor first.
    /// </summary>
    Vector3[] GetEllipseerticeSymmetryPosition(float aLenght, float aWidth, int aIndexYScale,int aIndexXScale, float aAngle, float aDistance)
    {
        Vector3[] aPositionArray = new Vector3[4];
        // Width 40, length 100, factors 1 and 2, and gap 10 give half extents of 30 and 110.
        float tempWithd = aIndexYScale * (aWidth / 2) + aDistance;
        float tempLeight = aIndexXScale * (aLenght / 2) + aDistance;
        float angle = aAngle;
        aPositionArray[0] = new Vector3(0 - tempLeight, tempWithd + 0, 0);
        aPositionArray[1] = new Vector3(tempLeight, tempWithd + 0, 0);
        aPositionArray[2] = new Vector3(0 - tempLeight, 0 - tempWithd + 0, 0);
        aPositionArray[3] = new Vector3(tempLeight, 0 - tempWithd + 0, 0);
        aPositionArray[0] = PointRotate(new Vector3(0, 0, 0), aPositionArray[0], angle);
        aPositionArray[1] = PointRotate(new Vector3(0, 0, 0), aPositionArray[1], angle);
        aPositionArray[2] = PointRotate(new Vector3(0, 0, 0), aPositionArray[2], angle);
        aPositionArray[3] = PointRotate(new Vector3(0, 0, 0), aPositionArray[3], angle);
        return aPositionArray;
    }
    /// <summary>
    /// Rotates counter-clockwise by angle degrees about aCenter, with the same sense as a positive
    /// Z euler angle in Unity. Example: (10,0) turned by 90 gives (0,10). Z is kept unchanged.
    /// </summary>
    Vector3 PointRotate(Vector3 aCenter, Vector3 aPoint, double angle)
    {
        // Negating the angle together with the sign pattern below gives a standard
        // counter-clockwise rotation.
        double radian = -angle * (Mathf.PI / 180f);
        // Expanding with radian = -angle gives x' = dx*cos(a) - dy*sin(a) and y' = dx*sin(a) +
        // dy*cos(a). (60, 30) at 90 degrees becomes (-30, 60).
        float rorateX = (float)((aPoint.x - aCenter.x) * System.Math.Cos(radian) + (aPoint.y - aCenter.y) * System.Math.Sin(radian) + aCenter.x);
        float rorateY = (float)(-(aPoint.x - aCenter.x) * System.Math.Sin(radian) + (aPoint.y - aCenter.y) * System.Math.Cos(radian) + aCenter.y);
        Vector3 newPoint = new Vector3(rorateX, rorateY, aPoint.z);
        return newPoint;
    }
    /// <summary>
    /// Places this object at one random cell from mCreatePosition, copies the matching corner sets
    /// into the mMoveCurr and mNotMoveCurr fields, applies rotation and scale, and starts the
    /// motion on the Obstacles component. It returns false and changes nothing when no cell is
    /// left, so the caller learns that this shape did not fit on the current screen.
    /// </summary>
    bool CreateObstacles(float aBorderDistance)
    {
        if (mCreatePosition.Count > 0)
        {
            // The int range stops before Count, so every surviving cell is equally likely.
            int index = Random.Range(0, mCreatePosition.Count);
            base.transform.localPosition = mCreatePosition[index];
            // mCenterPosition is the value later pieces read for circle tests, so it is set before
            // anything else about the piece.
            mCenterPosition = mCreatePosition[index];
            if (mMovementAreaType == ObstacleAreaType.Rectangle)
            {
                // mCreatePosition holds copies of entries from mCanCreatePosition, so IndexOf
                // finds the cell's original index. The corner lists were filled in the same loop
                // order as mCanCreatePosition, so that index selects this cell's rectangle. The
                // match uses exact Vector3 equality, which holds because the values are copied,
                // not recomputed.
                int tempIndex = mCanCreatePosition.IndexOf(mCenterPosition);
                // The swept corners of the chosen cell become this piece's mMoveCurr set, which
                // later obstacles read.
                mMoveCurrLeftUpPosition = mMoveLeftUpPosition[tempIndex];
                mMoveCurrLeftDownPosition = mMoveLeftDownPosition[tempIndex];
                mMoveCurrRightUpPosition = mMoveRightUpPosition[tempIndex];
                mMoveCurrRightDownPosition = mMoveRightDownPosition[tempIndex];
            }
            if (mNotMoveAreaType == ObstacleAreaType.Rectangle)
            {
                // The resting corners are looked up with the same index into the mNotMove lists.
                int tempIndex = mCanCreatePosition.IndexOf(mCenterPosition);
                mNotMoveCurrLeftUpPosition = mNotMoveLeftUpPosition[tempIndex];
                mNotMoveCurrLeftDownPosition = mNotMoveLeftDownPosition[tempIndex];
                mNotMoveCurrRightUpPosition = mNotMoveRightUpPosition[tempIndex];
                mNotMoveCurrRightDownPosition = mNotMoveRightDownPosition[tempIndex];
            }
            // Both mAngle and PointRotate turn counter-clockwise about Z. The stored corner
            // rectangles therefore line up with the rotated model.
            base.transform.eulerAngles = new Vector3(0, 0, mAngle);
            // localScale is set outright, not multiplied, so any local scale the object had is
            // replaced.
            base.transform.localScale = mObstaclesScale;
            //继承物体脚本
            if (mObstaclesTypes == ObstaclesTypes.SingleCircular)
            {
                if (mObstaclesStateType == ObstaclesStateType.Standstill)
                {
                    // Standstill only records the state; no animation call follows.
                    base.gameObject.GetComponent<Obstacles>().mObstaclesStateType = mObstaclesStateType;
                }
                if (mObstaclesStateType == ObstaclesStateType.CenterScale)
                {
                    base.gameObject.GetComponent<Obstacles>().mObstaclesStateType = mObstaclesStateType;
                    // mScaleNumber, drawn in SetDate, is the factor the scale animation receives.
                    base.gameObject.GetComponent<Obstacles>().SingleCircularScale(mScaleNumber);
                }
                if (mObstaclesStateType == ObstaclesStateType.CenterPivot)
                {
                    base.gameObject.GetComponent<Obstacles>().mObstaclesStateType = mObstaclesStateType;
                    // The pivot call takes no arguments, so nothing of the grid size reaches the
                    // animation.
                    base.gameObject.GetComponent<Obstacles>().SingleCircularCenterPivot();
                }
                if (mObstaclesStateType == ObstaclesStateType.MoveLeftRight)
                {
                    base.gameObject.GetComponent<Obstacles>().mObstaclesStateType = mObstaclesStateType;
                    // The limit passed is the inner x edge. For example, a half width of 360 and a
                    // border of 40 let the obstacle travel up to x = 320.
                    base.gameObject.GetComponent<Obstacles>().SingleCircularMoveLeftRight(mThisSceneWidth- aBorderDistance);
                }
                if (mObstaclesStateType == ObstaclesStateType.MoveUpDown)
                {
                    base.gameObject.GetComponent<Obstacles>().mObstaclesStateType = mObstaclesStateType;
                    // The lower y limit for the vertical motion is the bottom screen edge moved
                    // inward by the border distance.
                    base.gameObject.GetComponent<Obstacles>().SingleCircularMoveUpDown(-mThisSceneHight + aBorderDistance);
                }
                if (mObstaclesStateType == ObstaclesStateType.ZScale)
                {
                    base.gameObject.GetComponent<Obstacles>().mObstaclesStateType = mObstaclesStateType;
                    // mScaleNumber is 2 or 3 here. ReStartZScaleDoTween later passes the same
                    // value again.
                    base.gameObject.GetComponent<Obstacles>().SingleCircularZScale(mScaleNumber);
                }
            }
            if (mObstaclesTypes == ObstaclesTypes.SingleElliptical)
            {
                if (mObstaclesStateType == ObstaclesStateType.Standstill)
                {
                    base.gameObject.GetComponent<Obstacles>().mObstaclesStateType = mObstaclesStateType;
                }
                if (mObstaclesStateType == ObstaclesStateType.CenterScale)
                {
                    base.gameObject.GetComponent<Obstacles>().mObstaclesStateType = mObstaclesStateType;
                    // SingleEllipticalScale receives the peak factor that also set the grid pitch.
                    base.gameObject.GetComponent<Obstacles>().SingleEllipticalScale(mScaleNumber);
                }
                if (mObstaclesStateType == ObstaclesStateType.XScale)
                {
                    base.gameObject.GetComponent<Obstacles>().mObstaclesStateType = mObstaclesStateType;
                    // XScale passes the length-axis factor; YScale below passes the width-axis
                    // factor.
                    base.gameObject.GetComponent<Obstacles>().SingleEllipticalXScale(mScaleNumber);
                }
                if (mObstaclesStateType == ObstaclesStateType.YScale)
                {
                    base.gameObject.GetComponent<Obstacles>().mObstaclesStateType = mObstaclesStateType;
                    base.gameObject.GetComponent<Obstacles>().SingleEllipticalYScale(mScaleNumber);
                }
                if (mObstaclesStateType == ObstaclesStateType.ZScale)
                {
                    base.gameObject.GetComponent<Obstacles>().mObstaclesStateType = mObstaclesStateType;
                    base.gameObject.GetComponent<Obstacles>().SingleEllipticalZScale(mScaleNumber);
                }
                if (mObstaclesStateType == ObstaclesStateType.MoveUpDown)
                {
                    base.gameObject.GetComponent<Obstacles>().mObstaclesStateType = mObstaclesStateType;
                    // Elliptical pieces reuse the circular move calls because only the travel
                    // limit matters to them, not the shape.
                    base.gameObject.GetComponent<Obstacles>().SingleCircularMoveUpDown(-mThisSceneHight + aBorderDistance);
                }
                if (mObstaclesStateType == ObstaclesStateType.MoveLeftRight)
                {
                    base.gameObject.GetComponent<Obstacles>().mObstaclesStateType = mObstaclesStateType;
                    // The horizontal limit is the right inset, the same x at which the swept boxes
                    // in SetDate end before their padding.
                    base.gameObject.GetComponent<Obstacles>().SingleCircularMoveLeftRight(mThisSceneWidth - aBorderDistance);
                }
                if (mObstaclesStateType == ObstaclesStateType.RotateSelf)
                {
                    // RotateSelf only records the state; no call follows.
                    base.gameObject.GetComponent<Obstacles>().mObstaclesStateType = mObstaclesStateType;

                }
                if (mObstaclesStateType == ObstaclesStateType.CenterPivot)
                {
                    base.gameObject.GetComponent<Obstacles>().mObstaclesStateType = mObstaclesStateType;
                    // The elliptical pivot call takes no arguments either.
                    base.gameObject.GetComponent<Obstacles>().SingleEllipticalCenterPivot();
                }
            }
            if (mObstaclesTypes == ObstaclesTypes.TwoCircular)
            {
                // The two-part and mixed shapes only record the state, whether it is Standstill or
                // CenterPivot.
                base.gameObject.GetComponent<Obstacles>().mObstaclesStateType = mObstaclesStateType;
            }
            if (mObstaclesTypes == ObstaclesTypes.TwoElliptical)
            {
                base.gameObject.GetComponent<Obstacles>().mObstaclesStateType = mObstaclesStateType;
            }
            if (mObstaclesTypes == ObstaclesTypes.EllipseCylinder || mObstaclesTypes == ObstaclesTypes.CylinderEllipse)
            {
                base.gameObject.GetComponent<Obstacles>().mObstaclesStateType = mObstaclesStateType;
            }
            //当前简单障碍物生成完毕
            mCreatePosition.Clear();
            return true;
        }
        else
        {
            // Nothing is written on failure, so the transform and area fields still hold the
            // previous placement, if there was one.
            return false;
        }

    }
    /// <summary>
    /// /点到线的最短距离
    /// </summary>
    /// <param name="aCenter"></param>
    /// <param name="aLintPoint"></param>
    /// <param name="aLintPoint2"></param>
    /// <returns></returns>
    float PointToLineShortestDis(Vector3 aCenter, Vector3 aLintPoint, Vector3 aLintPoint2)
    {
        // abPow is the squared length of the segment, and apbDotab is the dot product of the
        // segment with the vector to the point.
        float abPow = Mathf.Pow(aLintPoint2.x - aLintPoint.x, 2) + Mathf.Pow(aLintPoint2.y - aLintPoint.y, 2) + Mathf.Pow(aLintPoint2.z - aLintPoint.z, 2);
        float apbDotab = ((aLintPoint2.x - aLintPoint.x) * (aCenter.x - aLintPoint.x) + (aLintPoint2.y - aLintPoint.y) * (aCenter.y - aLintPoint.y) + (aLintPoint2.z - aLintPoint.z) * (aCenter.z - aLintPoint.z));
        // A zero-length segment skips the division. The dot product is then 0 as well, so the
        // distance is measured to the single point.
        if (abPow > 0)
        {
            // After the division, apbDotab is the position t of the nearest point along the
            // segment: 0 at the start and 1 at the end.
            apbDotab /= abPow;
        }
        // Clamping the projection to 0..1 keeps the nearest point on the segment. Outside the
        // ends, the distance is measured to the nearer end point.
        if (apbDotab < 0)
        {
            // A point before the start projects below 0 and is measured to the start. For example,
            // (-200, 40) on the segment (-100, 40) to (100, 40) gives t = -0.5, which becomes 0.
            apbDotab = 0;
        }
        else if (apbDotab > 1)
        {
            apbDotab = 1;
        }
        // Returns the squared distance to start + t * (end - start). Point (0, 50) and segment
        // (-100, 40) to (100, 40) give t = 0.5, a nearest point of (0, 40) and a result of 100.
        return (((aLintPoint.x + apbDotab * (aLintPoint2.x - aLintPoint.x) - aCenter.x) * (aLintPoint.x + apbDotab * (aLintPoint2.x - aLintPoint.x) - aCenter.x)) +
          ((aLintPoint.y + apbDotab * (aLintPoint2.y - aLintPoint.y) - aCenter.y) * (aLintPoint.y + apbDotab * (aLintPoint2.y - aLintPoint.y) - aCenter.y)) +
          ((aLintPoint.z + apbDotab * (aLintPoint2.z - aLintPoint.z) - aCenter.z) * (aLintPoint.z + apbDotab * (aLintPoint2.z - aLintPoint.z) - aCenter.z)));
    }
    //点是否在多边形内
    bool IsInside(Vector3 aLeftPosition1, Vector3 aLeftPosition2, Vector3 aRightPosition1, Vector3 aRightPosition2, Vector3 aPoint)
    {
        // The corners take the point's z so that a depth offset does not distort the measured
        // angles.
        aLeftPosition1 = new Vector3(aLeftPosition1.x,aLeftPosition1.y,aPoint.z);
        aLeftPosition2 = new Vector3(aLeftPosition2.x, aLeftPosition2.y, aPoint.z);
        aRightPosition1 = new Vector3(aRightPosition1.x, aRightPosition1.y, aPoint.z);
        aRightPosition2 = new Vector3(aRightPosition2.x, aRightPosition2.y, aPoint.z);
        // The four angles are those subtended at the point by the left, top, right and bottom
        // edges. Inside a convex quadrilateral they go once around and add up to 360; at the
        // centre of a square each is 90. Outside, the sum is smaller.
        float a = Vector3.Angle(aPoint - aLeftPosition1, aPoint - aLeftPosition2);
        float b = Vector3.Angle(aPoint - aLeftPosition1, aPoint - aRightPosition1);
        float c = Vector3.Angle(aPoint - aRightPosition1, aPoint - aRightPosition2);
        float d = Vector3.Angle(aPoint - aRightPosition2, aPoint - aLeftPosition2);
        // Rounding absorbs float error, so points very near an edge may count as inside.
        if (Mathf.Round(a + b + c + d) == 360) 
            return true;
        return false;
    }
    //线线交点
    Vector3 GetIntersection(Vector3 aLinePointStart1, Vector3 aLintPointEnd1, Vector3 aLinePointStart2, Vector3 aLintPointEnd2)
    {
        // (-1, -1, -1) is returned for degenerate or parallel input, and callers test only its x
        // against -1.
        Vector3 temp = new Vector3(-1, -1, -1);
        //判断线是点
        if ((Mathf.Abs(aLintPointEnd1.y - aLinePointStart1.y) + Mathf.Abs(aLintPointEnd1.x - aLinePointStart1.x) + Mathf.Abs(aLintPointEnd2.y - aLinePointStart2.y) + Mathf.Abs(aLintPointEnd2.x - aLinePointStart2.x)) == 0)
        {
            if ((aLinePointStart2.x - aLinePointStart1.x + (aLinePointStart2.y - aLinePointStart1.y) == 0))
            {
                return temp;
            }
        }
        //判断线1是点
        if ((Mathf.Abs(aLintPointEnd1.y - aLinePointStart1.y) + Mathf.Abs(aLintPointEnd1.x - aLinePointStart1.x)) == 0)
        {
            if (((aLinePointStart1.x - aLintPointEnd2.x) * (aLinePointStart2.y - aLintPointEnd2.y) - (aLinePointStart1.y - aLintPointEnd2.y) * (aLinePointStart2.x - aLintPointEnd2.x)) == 0)
            {
                return temp;
            }
        }
        //判断线2是点
        if ((Mathf.Abs(aLintPointEnd2.y - aLinePointStart2.y) + Mathf.Abs(aLintPointEnd2.x - aLinePointStart2.x)) == 0)
        {
            if (((aLintPointEnd2.x - aLintPointEnd1.x) * (aLinePointStart1.y - aLintPointEnd1.y) - (aLintPointEnd2.y - aLintPointEnd1.y) * (aLinePointStart1.x - aLintPointEnd1.x)) == 0)
            {
                return temp;
            }
        }
        //判断线1和线2平行
        if (((aLintPointEnd1.y - aLinePointStart1.y) * (aLinePointStart2.x - aLintPointEnd2.x) - (aLintPointEnd1.x - aLinePointStart1.x) * (aLinePointStart2.y - aLintPointEnd2.y)) == 0)
        {
            // Parallel or coincident lines return the sentinel, so collinear edges are never
            // reported as crossing here.
            return temp;
        }
        // Line intersection from the two-point forms. The denominators are the same cross product
        // with opposite sign, checked just above.
        float x = ((aLintPointEnd1.x - aLinePointStart1.x) * (aLinePointStart2.x - aLintPointEnd2.x) * (aLinePointStart2.y - aLinePointStart1.y) - aLinePointStart2.x * (aLintPointEnd1.x - aLinePointStart1.x) * (aLinePointStart2.y - aLintPointEnd2.y) + aLinePointStart1.x * (aLintPointEnd1.y - aLinePointStart1.y) * (aLinePointStart2.x - aLintPointEnd2.x)) / ((aLintPointEnd1.y - aLinePointStart1.y) * (aLinePointStart2.x - aLintPointEnd2.x) - (aLintPointEnd1.x - aLinePointStart1.x) * (aLinePointStart2.y - aLintPointEnd2.y));
        float y = ((aLintPointEnd1.y - aLinePointStart1.y) * (aLinePointStart2.y - aLintPointEnd2.y) * (aLinePointStart2.x - aLinePointStart1.x) - aLinePointStart2.y * (aLintPointEnd1.y - aLinePointStart1.y) * (aLinePointStart2.x - aLintPointEnd2.x) + aLinePointStart1.y * (aLintPointEnd1.x - aLinePointStart1.x) * (aLinePointStart2.y - aLintPointEnd2.y)) / ((aLintPointEnd1.x - aLinePointStart1.x) * (aLinePointStart2.y - aLintPointEnd2.y) - (aLintPointEnd1.y - aLinePointStart1.y) * (aLinePointStart2.x - aLintPointEnd2.x));
        // z is always 0. Lines (0,0)-(10,10) and (0,10)-(10,0) meet at (5, 5): a numerator of
        // -1000 over -200 for x, and 1000 over 200 for y.
        temp = new Vector3(x, y, 0);
        return temp;
    }
    float GetMinValue(float temp1, float temp2)
    {
        return temp1 > temp2 ? temp2 : temp1;
    }
    float GetMaxValue(float temp1, float temp2)
    {
        return temp1 > temp2 ? temp1 : temp2;
    }
    // 两个矩形的边是否相交
    bool IsRectangularLineIntersection(Vector3 aLeftUpPosition1, Vector3 aRightUpPosition1, Vector3 aLeftDownPosition1, Vector3 aRightDownPosition1, Vector3 aLeftUpPosition2, Vector3 aRightUpPosition2, Vector3 aLeftDownPosition2, Vector3 aRightDownPosition2)
    {
        // Tests sixteen edge pairs: the first box's top, left, bottom and right edges against the
        // second box's top, right, bottom and left edges. The != checks drop crossings at any
        // endpoint of the two edges, so boxes that meet only at a corner point do not count.
        Vector3 tempIntersection;

        // 第一个矩上边与第二个矩上边
        tempIntersection = GetIntersection(aLeftUpPosition1, aRightUpPosition1, aLeftUpPosition2, aRightUpPosition2);
        // The range check is done only on the first rectangle's edge. A crossing on the extension
        // of the second edge still passes, so this test is wider than an exact segment test.
        if ((tempIntersection.x != -1) && (tempIntersection.x >= GetMinValue(aLeftUpPosition1.x, aRightUpPosition1.x)) && (tempIntersection.x <= GetMaxValue(aLeftUpPosition1.x, aRightUpPosition1.x))
            && (tempIntersection.y >= GetMinValue(aLeftUpPosition1.y, aRightUpPosition1.y)) && (tempIntersection.y <= GetMaxValue(aLeftUpPosition1.y, aRightUpPosition1.y)) && (tempIntersection != aLeftUpPosition1) && (tempIntersection != aLeftUpPosition2) && (tempIntersection != aRightUpPosition1) && (tempIntersection != aRightUpPosition2))
        {
            return true;
        }
        // 第一个矩上边与第二个矩右边
        tempIntersection = GetIntersection(aLeftUpPosition1, aRightUpPosition1, aRightDownPosition2, aRightUpPosition2);
        if ((tempIntersection.x != -1) && (tempIntersection.x >= GetMinValue(aLeftUpPosition1.x, aRightUpPosition1.x)) && (tempIntersection.x <= GetMaxValue(aLeftUpPosition1.x, aRightUpPosition1.x))
            && (tempIntersection.y >= GetMinValue(aLeftUpPosition1.y, aRightUpPosition1.y)) && (tempIntersection.y <= GetMaxValue(aLeftUpPosition1.y, aRightUpPosition1.y)) && (tempIntersection != aLeftUpPosition1) && (tempIntersection != aRightDownPosition2) && (tempIntersection != aRightUpPosition1) && (tempIntersection != aRightUpPosition2))
        {
            return true;
        }
        // 第一个矩上边与第二个矩下边
        tempIntersection = GetIntersection(aLeftUpPosition1, aRightUpPosition1, aRightDownPosition2, aLeftDownPosition2);
        if ((tempIntersection.x != -1) && (tempIntersection.x >= GetMinValue(aLeftUpPosition1.x, aRightUpPosition1.x)) && (tempIntersection.x <= GetMaxValue(aLeftUpPosition1.x, aRightUpPosition1.x))
            && (tempIntersection.y >= GetMinValue(aLeftUpPosition1.y, aRightUpPosition1.y)) && (tempIntersection.y <= GetMaxValue(aLeftUpPosition1.y, aRightUpPosition1.y)) && (tempIntersection != aLeftUpPosition1) && (tempIntersection != aRightDownPosition2) && (tempIntersection != aRightUpPosition1) && (tempIntersection != aLeftDownPosition2))
        {
            return true;
        }
        // 第一个矩上边与第二个矩左边
        tempIntersection = GetIntersection(aLeftUpPosition1, aRightUpPosition1, aLeftUpPosition2, aLeftDownPosition2);
        if ((tempIntersection.x != -1) && (tempIntersection.x >= GetMinValue(aLeftUpPosition1.x, aRightUpPosition1.x)) && (tempIntersection.x <= GetMaxValue(aLeftUpPosition1.x, aRightUpPosition1.x))
            && (tempIntersection.y >= GetMinValue(aLeftUpPosition1.y, aRightUpPosition1.y)) && (tempIntersection.y <= GetMaxValue(aLeftUpPosition1.y, aRightUpPosition1.y)) && (tempIntersection != aLeftUpPosition1) && (tempIntersection != aLeftUpPosition2) && (tempIntersection != aRightUpPosition1) && (tempIntersection != aLeftDownPosition2))
        {
            return true;
        }
        // 第一个矩左边与第二个矩上边
        tempIntersection = GetIntersection(aLeftUpPosition1, aLeftDownPosition1, aLeftUpPosition2, aRightUpPosition2);
        // From here the first box's left edge is tried against all four edges of the second box.
        if ((tempIntersection.x != -1) && (tempIntersection.x >= GetMinValue(aLeftUpPosition1.x, aLeftDownPosition1.x)) && (tempIntersection.x <= GetMaxValue(aLeftUpPosition1.x, aLeftDownPosition1.x))
            && (tempIntersection.y >= GetMinValue(aLeftUpPosition1.y, aLeftDownPosition1.y)) && (tempIntersection.y <= GetMaxValue(aLeftUpPosition1.y, aLeftDownPosition1.y)) && (tempIntersection != aLeftUpPosition1) && (tempIntersection != aLeftUpPosition2) && (tempIntersection != aLeftDownPosition1) && (tempIntersection != aRightUpPosition2))
        {
            return true;
        }
        // 第一个矩左边与第二个矩右边
        tempIntersection = GetIntersection(aLeftUpPosition1, aLeftDownPosition1, aRightDownPosition2, aRightUpPosition2);
        if ((tempIntersection.x != -1) && (tempIntersection.x >= GetMinValue(aLeftUpPosition1.x, aLeftDownPosition1.x)) && (tempIntersection.x <= GetMaxValue(aLeftUpPosition1.x, aLeftDownPosition1.x))
            && (tempIntersection.y >= GetMinValue(aLeftUpPosition1.y, aLeftDownPosition1.y)) && (tempIntersection.y <= GetMaxValue(aLeftUpPosition1.y, aLeftDownPosition1.y)) && (tempIntersection != aLeftUpPosition1) && (tempIntersection != aRightDownPosition2) && (tempIntersection != aLeftDownPosition1) && (tempIntersection != aRightUpPosition2))
        {
            return true;
        }
        // 第一个矩左边与第二个矩下边
        tempIntersection = GetIntersection(aLeftUpPosition1, aLeftDownPosition1, aRightDownPosition2, aLeftDownPosition2);
        if ((tempIntersection.x != -1) && (tempIntersection.x >= GetMinValue(aLeftUpPosition1.x, aLeftDownPosition1.x)) && (tempIntersection.x <= GetMaxValue(aLeftUpPosition1.x, aLeftDownPosition1.x))
            && (tempIntersection.y >= GetMinValue(aLeftUpPosition1.y, aLeftDownPosition1.y)) && (tempIntersection.y <= GetMaxValue(aLeftUpPosition1.y, aLeftDownPosition1.y)) && (tempIntersection != aLeftUpPosition1) && (tempIntersection != aRightDownPosition2) && (tempIntersection != aLeftDownPosition1) && (tempIntersection != aLeftDownPosition2))
        {
            return true;
        }
        // 第一个矩左边与第二个矩左边
        tempIntersection = GetIntersection(aLeftUpPosition1, aLeftDownPosition1, aLeftUpPosition2, aLeftDownPosition2);
        if ((tempIntersection.x != -1) && (tempIntersection.x >= GetMinValue(aLeftUpPosition1.x, aLeftDownPosition1.x)) && (tempIntersection.x <= GetMaxValue(aLeftUpPosition1.x, aLeftDownPosition1.x))
            && (tempIntersection.y >= GetMinValue(aLeftUpPosition1.y, aLeftDownPosition1.y)) && (tempIntersection.y <= GetMaxValue(aLeftUpPosition1.y, aLeftDownPosition1.y)) && (tempIntersection != aLeftUpPosition1) && (tempIntersection != aLeftUpPosition2) && (tempIntersection != aLeftDownPosition1) && (tempIntersection != aLeftDownPosition2))
        {
            return true;
        }
        // 第一个矩下边与第二个矩上边
        tempIntersection = GetIntersection(aRightDownPosition1, aLeftDownPosition1, aLeftUpPosition2, aRightUpPosition2);
        // The first box's bottom edge now takes its turn against the same four edges.
        if ((tempIntersection.x != -1) && (tempIntersection.x >= GetMinValue(aRightDownPosition1.x, aLeftDownPosition1.x)) && (tempIntersection.x <= GetMaxValue(aRightDownPosition1.x, aLeftDownPosition1.x))
            && (tempIntersection.y >= GetMinValue(aRightDownPosition1.y, aLeftDownPosition1.y)) && (tempIntersection.y <= GetMaxValue(aRightDownPosition1.y, aLeftDownPosition1.y)) && (tempIntersection != aRightDownPosition1) && (tempIntersection != aLeftUpPosition2) && (tempIntersection != aLeftDownPosition1) && (tempIntersection != aRightUpPosition2))
        {
            return true;
        }
        // 第一个矩下边与第二个矩右边
        tempIntersection = GetIntersection(aRightDownPosition1, aLeftDownPosition1, aRightDownPosition2, aRightUpPosition2);
        if ((tempIntersection.x != -1) && (tempIntersection.x >= GetMinValue(aRightDownPosition1.x, aLeftDownPosition1.x)) && (tempIntersection.x <= GetMaxValue(aRightDownPosition1.x, aLeftDownPosition1.x))
            && (tempIntersection.y >= GetMinValue(aRightDownPosition1.y, aLeftDownPosition1.y)) && (tempIntersection.y <= GetMaxValue(aRightDownPosition1.y, aLeftDownPosition1.y)) && (tempIntersection != aRightDownPosition1) && (tempIntersection != aRightDownPosition2) && (tempIntersection != aLeftDownPosition1) && (tempIntersection != aRightUpPosition2))
        {
            return true;
        }
        // 第一个矩下边与第二个矩下边
        tempIntersection = GetIntersection(aRightDownPosition1, aLeftDownPosition1, aRightDownPosition2, aLeftDownPosition2);
        if ((tempIntersection.x != -1) && (tempIntersection.x >= GetMinValue(aRightDownPosition1.x, aLeftDownPosition1.x)) && (tempIntersection.x <= GetMaxValue(aRightDownPosition1.x, aLeftDownPosition1.x))
            && (tempIntersection.y >= GetMinValue(aRightDownPosition1.y, aLeftDownPosition1.y)) && (tempIntersection.y <= GetMaxValue(aRightDownPosition1.y, aLeftDownPosition1.y)) && (tempIntersection != aRightDownPosition1) && (tempIntersection != aRightDownPosition2) && (tempIntersection != aLeftDownPosition1) && (tempIntersection != aLeftDownPosition2))
        {
            return true;
        }
        // 第一个矩下边与第二个矩左边
        tempIntersection = GetIntersection(aRightDownPosition1, aLeftDownPosition1, aLeftUpPosition2, aLeftDownPosition2);
        if ((tempIntersection.x != -1) && (tempIntersection.x >= GetMinValue(aRightDownPosition1.x, aLeftDownPosition1.x)) && (tempIntersection.x <= GetMaxValue(aRightDownPosition1.x, aLeftDownPosition1.x))
            && (tempIntersection.y >= GetMinValue(aRightDownPosition1.y, aLeftDownPosition1.y)) && (tempIntersection.y <= GetMaxValue(aRightDownPosition1.y, aLeftDownPosition1.y)) && (tempIntersection != aRightDownPosition1) && (tempIntersection != aLeftUpPosition2) && (tempIntersection != aLeftDownPosition1) && (tempIntersection != aLeftDownPosition2))
        {
            return true;
        }
        // 第一个矩右边与第二个矩上边
        tempIntersection = GetIntersection(aRightDownPosition1, aRightUpPosition1, aLeftUpPosition2, aRightUpPosition2);
        // Last come the pairs for the first box's right edge.
        if ((tempIntersection.x != -1) && (tempIntersection.x >= GetMinValue(aRightDownPosition1.x, aRightUpPosition1.x)) && (tempIntersection.x <= GetMaxValue(aRightDownPosition1.x, aRightUpPosition1.x))
            && (tempIntersection.y >= GetMinValue(aRightDownPosition1.y, aRightUpPosition1.y)) && (tempIntersection.y <= GetMaxValue(aRightDownPosition1.y, aRightUpPosition1.y)) && (tempIntersection != aRightDownPosition1) && (tempIntersection != aLeftUpPosition2) && (tempIntersection != aRightUpPosition1) && (tempIntersection != aRightUpPosition2))
        {
            return true;
        }
        // 第一个矩右边与第二个矩右边
        tempIntersection = GetIntersection(aRightDownPosition1, aRightUpPosition1, aRightDownPosition2, aRightUpPosition2);
        if ((tempIntersection.x != -1) && (tempIntersection.x >= GetMinValue(aRightDownPosition1.x, aRightUpPosition1.x)) && (tempIntersection.x <= GetMaxValue(aRightDownPosition1.x, aRightUpPosition1.x))
            && (tempIntersection.y >= GetMinValue(aRightDownPosition1.y, aRightUpPosition1.y)) && (tempIntersection.y <= GetMaxValue(aRightDownPosition1.y, aRightUpPosition1.y)) && (tempIntersection != aRightDownPosition1) && (tempIntersection != aRightDownPosition2) && (tempIntersection != aRightUpPosition1) && (tempIntersection != aRightUpPosition2))
        {
            return true;
        }
        // 第一个矩右边与第二个矩下边
        tempIntersection = GetIntersection(aRightDownPosition1, aRightUpPosition1, aRightDownPosition2, aLeftDownPosition2);
        if ((tempIntersection.x != -1) && (tempIntersection.x >= GetMinValue(aRightDownPosition1.x, aRightUpPosition1.x)) && (tempIntersection.x <= GetMaxValue(aRightDownPosition1.x, aRightUpPosition1.x))
            && (tempIntersection.y >= GetMinValue(aRightDownPosition1.y, aRightUpPosition1.y)) && (tempIntersection.y <= GetMaxValue(aRightDownPosition1.y, aRightUpPosition1.y)) && (tempIntersection != aRightDownPosition1) && (tempIntersection != aRightDownPosition2) && (tempIntersection != aRightUpPosition1) && (tempIntersection != aLeftDownPosition2))
        {
            return true;
        }
        // 第一个矩右边与第二个矩左边
        tempIntersection = GetIntersection(aRightDownPosition1, aRightUpPosition1, aLeftUpPosition2, aLeftDownPosition2);
        if ((tempIntersection.x != -1) && (tempIntersection.x >= GetMinValue(aRightDownPosition1.x, aRightUpPosition1.x)) && (tempIntersection.x <= GetMaxValue(aRightDownPosition1.x, aRightUpPosition1.x))
            && (tempIntersection.y >= GetMinValue(aRightDownPosition1.y, aRightUpPosition1.y)) && (tempIntersection.y <= GetMaxValue(aRightDownPosition1.y, aRightUpPosition1.y)) && (tempIntersection != aRightDownPosition1) && (tempIntersection != aLeftUpPosition2) && (tempIntersection != aRightUpPosition1) && (tempIntersection != aLeftDownPosition2))
        {
            return true;
        }
        // false when no crossing lies within the first box's edge spans away from the endpoints.
        return false;
    }
    /// <summary>
    /// Restarts the Z pulse for the two shapes that use ZScale, with the same scale number drawn
    /// when the piece was placed. Other types and states are left alone.
    /// </summary>
    public void ReStartZScaleDoTween()
    {
        // Calls the same Obstacles method that CreateObstacles used for ZScale, with the stored
        // mScaleNumber, so the pulse restarts with its original factor.
        if (mObstaclesTypes == ObstaclesTypes.SingleCircular)
        {
            if (mObstaclesStateType == ObstaclesStateType.ZScale)
            {
                base.gameObject.GetComponent<Obstacles>().SingleCircularZScale(mScaleNumber);
            }
        }
        if (mObstaclesTypes == ObstaclesTypes.SingleElliptical)
        {
            if (mObstaclesStateType == ObstaclesStateType.ZScale)
            {
                base.gameObject.GetComponent<Obstacles>().SingleEllipticalZScale(mScaleNumber);
            }
        }
    }
    /// <summary>
    /// Z轴缩放恢复
    /// </summary>
    public void PressDoTween()
    {
        // Only ZScale pieces are touched. DOScaleZ tweens localScale.z back to mObstaclesScale.z
        // over 0.2 seconds.
        if (mObstaclesStateType == ObstaclesStateType.ZScale)
        {
            base.transform.DOScaleZ(mObstaclesScale.z, 0.2f);
        }
    }
}
