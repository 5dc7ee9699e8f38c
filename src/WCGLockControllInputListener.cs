/*
 * Input mode that ignores every touch and drag event. Its only action is in Update, where pressing
 * N replaces the shared input listener's current input with a new battle input listener, ending
 * this mode.
 */
using UnityEngine;
using GarvaFen;

public class WCGLockControllInputListener : _AWCGInput
{
    public WCGLockControllInputListener()
    {

    }

    public override void Update()
    {
        if (Input.GetKeyDown(KeyCode.N))
        {
            WCGSingleton<WCGInputListener>.instance.currentInput = new WCGBattleInputListener();
        }
    }

    public override void OnPress(GameObject _go, bool _press)
    {
    }

    public override void OnDragStart(GameObject _go, MouseOrTouch _touchInfo)
    {
    }

    public override void OnDragOver(GameObject _overGo, GameObject _dragGo)
    {
    }

    public override void OnDragOut(GameObject _outGo, GameObject _dragGo)
    {
    }

    public override void OnDrag(GameObject _go, Vector2 _delta, MouseOrTouch _touchInfo)
    {
    }

    public override void OnDragEnd(GameObject _go)
    {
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
