/*
 * Handles input while a skill is being aimed, sharing touches between the skill and the battle
 * camera. OnPress counts held presses from 0 to 2. With one press it records a camera start point
 * and notes whether the press began on the skill object; with two, Update scales the camera from
 * both touches every frame and refreshes the skill. Single-press drags then either move the skill
 * or pan the camera, and OnDrag does nothing while two presses are held.
 */
using UnityEngine;
using GarvaFen;
/// <summary>
/// 控制射击期间的输入事件
/// </summary>
public class WCGUseSkillInputListener : _AWCGInput
{
    /// <summary>
    /// True when the touch chosen at the last move to one press was on the skill object; drag
    /// start, drag and drag end follow the skill when it is set.
    /// </summary>
    bool _m_bPressSkill = false;
    int pressCount = 0;
    public WCGUseSkillInputListener()
    {

    }

    public override void Update()
    {
        if (pressCount == 2)
        {
            MouseOrTouch _op = WCGSingleton<WCGInputListener>.instance.GetTouch(EALGUIOpButtonType.OP_BTN);
            MouseOrTouch _assit = WCGSingleton<WCGInputListener>.instance.GetTouch(EALGUIOpButtonType.ASSIST_BTN);
            WCGSingleton<WCGBattleCameraControl>.instance.ScaleCamera(_op,_assit);
            WCGSingleton<WCGUseSkill>.instance.RefreshSkill();
        }
    }

    public override void OnPress(GameObject _go, bool _press)
    {
        // Clamped to the range 0 to 2 so that an extra release or a third touch cannot push the
        // count outside the cases handled.
        pressCount = _press ? pressCount + 1 : pressCount - 1;
        pressCount = Mathf.Clamp(pressCount, 0, 2);
        // Also runs when going from two presses back to one, so the camera start point is recorded
        // again.
        if(pressCount == 1)
        {
            MouseOrTouch _op = WCGSingleton<WCGInputListener>.instance.GetTouch(EALGUIOpButtonType.OP_BTN);
            MouseOrTouch _assit = WCGSingleton<WCGInputListener>.instance.GetTouch(EALGUIOpButtonType.ASSIST_BTN);
            // Uses the op button touch if it has started a press; otherwise uses the assist touch.
            MouseOrTouch pressMot = _op.pressStarted ? _op : _assit;
            WCGSingleton<WCGBattleCameraControl>.instance.RecordBegin(pressMot.pos, pressMot.opSerialize);
            WCGSingleton<WCGUseSkill>.instance.AddOpSerialize();
            if (null == WCGSingleton<WCGUseSkill>.instance.SkillGo)
            {
                _m_bPressSkill = false;
            }
            else
            {
                // Compares the pressed object with the skill object; a null skill object always
                // means a camera press.
                _m_bPressSkill = pressMot.pressed == WCGSingleton<WCGUseSkill>.instance.SkillGo;
            }
        }
    }

    public override void OnDragStart(GameObject _go, MouseOrTouch _touchInfo)
    {
        if (_m_bPressSkill)
        {
            WCGSingleton<WCGUseSkill>.instance.StartDragSkill();
        }
    }

    public override void OnDragOver(GameObject _overGo, GameObject _dragGo)
    {
    }

    public override void OnDragOut(GameObject _outGo, GameObject _dragGo)
    {
    }

    public override void OnDrag(GameObject _go, Vector2 _delta, MouseOrTouch _touchInfo)
    {
        // While two presses are held, Update handles the camera scaling, so drags are dropped
        // here.
        if (pressCount >= 2)
        { 
            return; 
        }
        if (_m_bPressSkill)
        {
            WCGSingleton<WCGUseSkill>.instance.dragSkill(_delta);
        }
        else
        {
            WCGSingleton<WCGBattleCameraControl>.instance.ChangeMousePos(_touchInfo.pos,_touchInfo.opSerialize);
        }
    }

    public override void OnDragEnd(GameObject _go)
    {
        if (_m_bPressSkill)
        {
            WCGSingleton<WCGUseSkill>.instance.EndDragSkill();
        }
    }

    public override void OnDrop(GameObject _dropGo, GameObject _dragGo)
    {
    }

    public override void OnClick(GameObject _go)
    {
    }

    public override void OnDoubleClick(GameObject _go)
    {
    }

    public override void OnContinuePress(GameObject _go, float _time)
    {

    }

    public override void OnHold(GameObject _go)
    {
    }
}
