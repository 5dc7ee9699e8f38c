/// <summary>
/// Turns touch and mouse input on the test battle screen into camera control and test actor
/// creation. A press counter, clamped to 0..2, picks the mode. With two presses, Update scales the
/// camera from both touches every frame. With one, the press records a drag origin and plain drags
/// move the camera. Clicks create an actor for the op manager's current data, and so do holds and
/// drags once a continue-press has started, though those two are limited to one creation per 0.1
/// seconds of unscaled time. Update does nothing while the camera controller has no control camera.
/// </summary>
public class WCGTestBattleInputListener : _AWCGInput
{
    public WCGTestBattleInputListener()
    {

    }

    public override void Update()
    {
        if (null == WCGCameraController.instance.controlCamera)
        {
            return;
        }

        // For pinch zoom, both tracked touches, the OP_BTN one and the ASSIST_BTN one, are passed
        // every frame while two presses are down.
        if (2 == pressCount)
        {
            MouseOrTouch _touch0 = WCGSingleton<WCGInputListener>.instance.GetTouch(GarvaFen.EALGUIOpButtonType.OP_BTN);
            MouseOrTouch _touch1 = WCGSingleton<WCGInputListener>.instance.GetTouch(GarvaFen.EALGUIOpButtonType.ASSIST_BTN);
            WCGSingleton<WCGBattleCameraControl>.instance.ScaleCamera(_touch0, _touch1);
        }
    }

    public override void OnPress(UnityEngine.GameObject _go, bool _press)
    {
        // Clamping keeps the count within 0..2 even when presses or releases arrive unevenly. For
        // example, press, press, press gives 2, and a following release gives 1, which records a
        // new drag origin.
        pressCount = _press ? pressCount + 1 : pressCount - 1;
        pressCount = UnityEngine.Mathf.Clamp(pressCount, 0, 2);

        if (1 != pressCount)    //只当pressCount=1时当做视角拖动, pressCount>=2已被处理
        {
            return;
        }

        MouseOrTouch _touch0 = WCGSingleton<WCGInputListener>.instance.GetTouch(GarvaFen.EALGUIOpButtonType.OP_BTN);
        MouseOrTouch _touch1 = WCGSingleton<WCGInputListener>.instance.GetTouch(GarvaFen.EALGUIOpButtonType.ASSIST_BTN);
        // The origin comes from whichever touch has pressStarted, preferring OP_BTN. It is paired
        // with that touch's opSerialize, the same kind of value that ChangeMousePos receives on
        // drag.
        UnityEngine.Vector2 _pos = _touch0.pressStarted ? _touch0.pos : _touch1.pos;
        int _serialize = _touch0.pressStarted ? _touch0.opSerialize : _touch1.opSerialize;
        WCGSingleton<WCGBattleCameraControl>.instance.RecordBegin(_pos, _serialize);
    }

    public override void OnDragStart(UnityEngine.GameObject _go, MouseOrTouch _touchInfo)//开始拖动时调用, 参数为鼠标或触碰的信息
    {
    }

    public override void OnDragOver(UnityEngine.GameObject _overGo, UnityEngine.GameObject _dragGo)
    {
    }

    public override void OnDragOut(UnityEngine.GameObject _outGo, UnityEngine.GameObject _dragGo)
    {
    }

    public override void OnDrag(UnityEngine.GameObject _go, UnityEngine.Vector2 _delta, MouseOrTouch _touchInfo) //正在拖动时一直调用, 参数为鼠标或触碰的信息
    {
        if (pressCount >= 2)
        {
            return;
        }

        // Once a continue-press has started, dragging creates actors instead of moving the camera,
        // at most once per _g_fClickDuration. For example, an actor created at t=2.00 means the
        // next one must wait until t=2.10.
        if (WCGSingleton<WCGInputListener>.instance.currentTouch.continuePressStarted)
        {
            if (UnityEngine.Time.unscaledTime < nextCreateTime)
            {
                return;
            }
            nextCreateTime = UnityEngine.Time.unscaledTime + _g_fClickDuration;
            Create();
        }
        else
        {
            WCGSingleton<WCGBattleCameraControl>.instance.ChangeMousePos(WCGSingleton<WCGInputListener>.instance.currentTouch.pos, WCGSingleton<WCGInputListener>.instance.currentTouch.opSerialize);
        }
    }

    public override void OnDragEnd(UnityEngine.GameObject _go)//结束拖动时调用, 参数为鼠标或触碰的信息
    {

    }

    public override void OnDrop(UnityEngine.GameObject _dropGo, UnityEngine.GameObject _dragGo)
    {
    }

    public override void OnClick(UnityEngine.GameObject _go)
    {
        if (pressCount >= 2)
        {
            return;
        }

        Create();
    }

    public override void OnDoubleClick(UnityEngine.GameObject _go)
    {
    }

    public override void OnContinuePress(UnityEngine.GameObject _go, float _time)
    {
    }

    public override void OnHold(UnityEngine.GameObject _go)
    {
        if (pressCount >= 2)
        {
            return;
        }

        // Hold creates only after a continue-press has started. It shares nextCreateTime with
        // OnDrag, so together they still create at most once per interval.
        if (false == WCGSingleton<WCGInputListener>.instance.currentTouch.continuePressStarted)
        {
            return;
        }

        if (UnityEngine.Time.unscaledTime < nextCreateTime)
        {
            return;
        }
        nextCreateTime = UnityEngine.Time.unscaledTime + _g_fClickDuration;
        Create();
    }

    private void Create()
    {
        OpponentUIGroupOpData _opData = WCGSingleton<WCGTestBattleOpMgr>.instance.CurrentOpData;
        if (null == _opData
            || null == _opData.actorRef
            || null == _opData.actorLevel
            || null == _opData.team)
        {
            return;
        }

        // CREATE_MODE takes priority over CREATE_NON_AI_ACTOR, and with neither toggle on nothing
        // is created. The full creation passes the data's infinite-HP flag and a BATTLE or DEFENCE
        // state chosen by isBattleMode.
        bool _b = _opData.getTgeState(EWCGTestBattleToggle.CREATE_MODE);
        if (_b)
        {
            WCGSingleton<WCGBattleInteract>.instance.CreateTestActor(WCGSingleton<WCGInputListener>.instance.currentTouch.pos
                , _opData.actorRef, _opData.level, _opData.team
                , _opData.isInfiniteHp
                , _opData.isBattleMode ? EWCGActorOpState.BATTLE : EWCGActorOpState.DEFENCE);
            return;
        }

        bool _bNonAi = _opData.getTgeState(EWCGTestBattleToggle.CREATE_NON_AI_ACTOR);
        if (_bNonAi)
        {
            WCGSingleton<WCGBattleInteract>.instance.CreateTestActorNoneAI(WCGSingleton<WCGInputListener>.instance.currentTouch.pos
                , _opData.actorRef, _opData.actorLevel, _opData.team);
            return;
        }
    }

    private int pressCount = 0;
    /// <summary>
    /// Minimum unscaled seconds between creations during a hold or drag. Clicks neither check nor
    /// move nextCreateTime.
    /// </summary>
    private static float _g_fClickDuration = 0.1f;
    private float nextCreateTime = 0;
};
