/*
 * Drives the player on the tower map. It holds the single live instance, the combat stats in
 * fightData and the saved progress in playerData, and turns direction commands into grid moves.
 * Each MoveUp, MoveDown, MoveLeft and MoveRight sets the facing, which also picks the walk
 * animation in PlayerMoveAnim. It then asks MapManager whether the next cell is road, wall or an
 * object to interact with. Move(List) replays a path as one direction call per timer tick, and
 * Move(int,int) slides the transform between cell positions. Start must run before any facing
 * change, because the direct setter writes into playerMoveAnim, which Start creates.
 */
using DataClass;
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;

public class PlayerControl : MonoBehaviour
{
    public static PlayerControl instance;

    /// <summary>
    /// 移动操作每步表，每一步一个方向
    /// </summary>
    List<Action> moveAction = new List<Action>();
    /// <summary>
    /// Emptying the list also halts a path in progress. The timer callback in Move(List) checks its
    /// index against the list count before each step, so any remaining ticks do nothing.
    /// </summary>
    public void MoveActionClear()
    {
        if (moveAction.Count > 0)
            moveAction.Clear();
    }
    /// <summary>
    /// 战斗信息
    /// </summary>
    public FightData fightData = new FightData();
    /// <summary>
    /// 玩家数据，与保存有关
    /// </summary>
    public PlayerData playerData = new PlayerData();

    private WndPlayerData wndPlayerData;
    private PlayerMoveAnim playerMoveAnim;
    /// <summary>
    /// currentX is the row (MoveUp decreases it, MoveDown increases it) and currentY is the column.
    /// Single-step moves keep both within 0 to 12.
    /// </summary>
    public int currentX = 12;
    public int currentY = 6;
    /// <summary>
    /// Holds the id that TimeManager passes to the path-step callback in Move(List).
    /// </summary>
    public int moveId = 0;
    /// <summary>
    /// Setting the facing also sets the key PlayerMoveAnim uses to pick its three-frame walk cycle,
    /// so this throws if Start has not yet created playerMoveAnim.
    /// </summary>
    public PlayerDirect direct
    {
        get { return _direct; }
        set
        {
            _direct = value;
            switch (_direct)
            {
                case PlayerDirect.Up:
                    playerMoveAnim.moveString = "Up";
                    break;
                case PlayerDirect.Down:
                    playerMoveAnim.moveString = "Down";
                    break;
                case PlayerDirect.Left:
                    playerMoveAnim.moveString = "Left";
                    break;
                case PlayerDirect.Right:
                    playerMoveAnim.moveString = "Right";
                    break;
            }
        }
    }
    private GameObject levelUpSprite;

    /// <summary>
    /// 战斗时修改属性值
    /// </summary>
    /// <param name="value"></param>
    public void SetHp(int value)
    {
        // The value is added, so damage arrives as a negative number; the hp view is refreshed
        // before the death check.
        fightData.hp += value;
        wndPlayerData.UpdateHpView();
        if (fightData.hp <= 0)
        {
            // 玩家死亡
            FightManager.Instance().PlayerDie();
        }
    }
    public void SetDefence(int value)
    {
        fightData.defence += value;
        wndPlayerData.UpdateDefenceView();
    }
    public void SetSpeed(int value)
    {
        fightData.speed += value;
        wndPlayerData.UpdateSpeedView();
    }
    public void SetAttack(int value)
    {
        fightData.attack += value;
        wndPlayerData.UpdateAttackView();
    }
    private int floorNumber;
    private PlayerDirect _direct;

    public int currentFloor
    {
        get
        {
            return floorNumber;
        }
        set
        {
            // Raising the floor also raises maxFloor, but lowering it never lowers maxFloor, so
            // maxFloor is the highest floor reached. WndChangeFloor uses it to decide which floor
            // buttons to show.
            floorNumber = value;
            if (floorNumber > playerData.maxFloor)
            {
                playerData.maxFloor = floorNumber;
            }
            ViewManager.Get<WndPlayerData>().UpdateFloorView();
        }
    }

    private void Awake()
    {
        instance = this;
    }

    // Start is called before the first frame update
    void Start()
    {
        wndPlayerData = ViewManager.Get<WndPlayerData>();
        playerMoveAnim = new PlayerMoveAnim();
        playerMoveAnim.Init(GetComponent<SpriteRenderer>());
        levelUpSprite = transform.Find("level_up").gameObject;
    }

    // Update is called once per frame
    void Update()
    {
        playerMoveAnim.Update();
    }
    private void NextItem(int nextX, int nextY)
    {

        // The cell is tested in this order: a road moves the player, a wall does nothing, and
        // anything else goes to the grid object's BeInteractive, which leaves currentX and
        // currentY unchanged here.
        if (MapManager.Instance().IsRoad(nextX, nextY, currentFloor))
        {
            // 道路则直接设置坐标
            Move(nextX, nextY);
        }
        else if (MapManager.Instance().IsWall(nextX, nextY, currentFloor))
        {
            // 墙则什么都不做
        }
        else
        {
            // 物体则执行物体交互
            MapManager.Instance().GetGrid(nextX, nextY, currentFloor).BeInteractive();
        }
    }
    public void MoveUp()
    {
        direct = PlayerDirect.Up;
        // Only the new row is bounds-checked. For example, at row 0 the next row is -1, so the
        // player turns to face up but does not move.
        int nextX = currentX - 1;
        if (nextX >= 0 && nextX <= 12)
            NextItem(nextX, currentY);
    }

    /// <summary>
    /// 记录每步执行
    /// </summary>
    /// <param name="aPoints"></param>
    public void Move(List<APoint> aPoints)
    {
        moveAction.Clear();
        int fx = currentX;
        int fy = currentY;

        // The path is read from the last element to the first, so aPoints must end with the first
        // cell to step into. A point becomes a direction action only if it is exactly one cell
        // from the planned position fx/fy along a row or column; any other point is skipped and
        // the planned position stays put. Example: from (12,6) with aPoints [(11,7),(11,6)],
        // (11,6) gives MoveUp and fx becomes 11, then (11,7) gives MoveRight.
        for (int i = aPoints.Count - 1; i >= 0; i--)
        {
            // 每次加入一步
            int cx = aPoints[i].X;
            int cy = aPoints[i].Y;
            if (fx == cx)
            {
                if (cy - fy == 1)
                {
                    moveAction.Add(MoveRight);
                    fy++;
                }
                else if (cy - fy == -1)
                {
                    moveAction.Add(MoveLeft);
                    fy--;
                }
            }
            else if (fy == cy)
            {
                if (cx - fx == 1)
                {
                    moveAction.Add(MoveDown);
                    fx++;
                }
                else if (cx - fx == -1)
                {
                    moveAction.Add(MoveUp);
                    fx--;
                }
            }
        }

        // The timer callback below shares mIndex. The first action runs now, then the callback
        // advances the index once per tick for Count - 1 more ticks, and stops early if the list
        // has shrunk.
        int mIndex = 0;
        // The first step runs at once; a path that gives no step moves nothing.
        if (moveAction.Count == 0)
            return;
        // Each action re-reads currentX and currentY when it runs. If a step meets a wall or an
        // object, the later steps start from where the player actually stands, not from the
        // planned cell.
        Action act = moveAction[mIndex];
        act();
        // 每次的间隔为一个 0.2秒
        moveId = TimeManager.Regist((id) => { moveId = id; mIndex++; if (mIndex < moveAction.Count) act = moveAction[mIndex]; else return; act(); }, 0, 0.2f, moveAction.Count - 1);
    }

    public void MoveDown()
    {
        direct = PlayerDirect.Down;
        int nextX = currentX + 1;
        if (nextX >= 0 && nextX <= 12)
            NextItem(nextX, currentY);
    }

    public void MoveLeft()
    {
        direct = PlayerDirect.Left;
        int nextY = currentY - 1;
        if (nextY >= 0 && nextY <= 12)
            NextItem(currentX, nextY);
    }

    public void MoveRight()
    {
        direct = PlayerDirect.Right;
        int nextY = currentY + 1;
        if (nextY >= 0 && nextY <= 12)
            NextItem(currentX, nextY);
    }

    public void Move(int targetX, int targetY)
    {
        // The start position is read before currentX and currentY change, and the target position
        // after, both from the current floor's cell objects. The transform then moves a quarter of
        // the difference on each of four ticks 0.05 apart, adding up to the full offset; cells 1
        // unit apart give four 0.25 steps.
        var playerPosition = MapManager.Instance().mapGos[currentFloor][currentX, currentY].transform.position;
        currentX = targetX;
        currentY = targetY;
        var targetPosition = MapManager.Instance().mapGos[currentFloor][currentX, currentY].transform.position;

        // 分四次平滑移动玩家
        TimeManager.Regist((id) => { transform.position += (targetPosition - playerPosition) / 4; }, 0, 0.05f, 4);
    }

    #region 数据
    /// <summary>
    /// 第一次进游戏时地图位置的设置
    /// </summary>
    public void SetFirstPosition()
    {
        // Setting currentFloor through the property refreshes the floor view and never lowers
        // maxFloor. The transform snaps straight to row 12, column 6, with no sliding tween.
        currentFloor = 0;
        currentX = 12;
        currentY = 6;
        this.direct = PlayerDirect.Down;
        transform.position = MapManager.Instance().mapGos[currentFloor][currentX, currentY].transform.position;
    }
    /// <summary>
    /// 读存档时地图位置的设置
    /// </summary>
    public void ReadDataSetFirstPos()
    {
        // The floor and cell come from SaveManager's data, and the facing is always reset to Down.
        this.currentFloor = SaveManager.Instance().data.currentFloor;
        this.currentX = SaveManager.Instance().data.currentX;
        this.currentY = SaveManager.Instance().data.currentY;
        this.direct = PlayerDirect.Down;
        transform.position = MapManager.Instance().mapGos[currentFloor][currentX, currentY].transform.position;
    }
    public void SetData()
    {
        // 战斗属性
        fightData.attack = 18;
        fightData.hp = 1200;
        fightData.defence = 3;
        fightData.speed = 10;
        fightData.name = "达拉崩吧";
        // playerData keeps a reference to this same fightData, so LevelUp raises the stats that
        // the fight and view code read.
        playerData.SetData(fightData);
        // 玩家属性
        playerData.money2 = 0;
        playerData.level = 1;
        playerData.maxFloor = 0;
        playerData.money1 = 0;
        playerData.itemList.Clear();
        playerData.keys.Clear();
        // Ids 210, 211 and 212 start with three keys each. PlayerData's key methods index the
        // dictionary directly, so only ids added here can be used. Clearing first stops Add from
        // throwing when a second new game runs this again.
        playerData.keys.Add(210, 3);
        playerData.keys.Add(211, 3);
        playerData.keys.Add(212, 3);
    }
    #endregion

    #region 升级相关
    public void OnLevelUp()
    {
        // The sprite rises 0.5 local units over 3 seconds. It is then hidden and put back at local
        // zero, not at the y it started from.
        levelUpSprite.SetActive(true);
        levelUpSprite.transform.DOLocalMoveY(levelUpSprite.transform.localPosition.y + 0.5f, 3).OnComplete(() =>
        {
            levelUpSprite.SetActive(false);
            // 因为在还原isActive时还在继续往上移，所以恢复坐标
            levelUpSprite.transform.localPosition = Vector3.zero;
        });

    }
    #endregion
}
