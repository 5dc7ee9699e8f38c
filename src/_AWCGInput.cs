/*
 * Abstract receiver of the pointer events produced by WCGInputListener: press and release, drag
 * start, over, out, move, end and drop, click, double click, continue press and hold. The listener
 * calls Update on it each frame right after dispatching that frame's events.
 */
using UnityEngine;
using GarvaFen;

public abstract class _AWCGInput
{
    public abstract void OnPress(GameObject _go, bool _press);
    public abstract void OnDragStart(GameObject _go, MouseOrTouch _touchInfo);
    public abstract void OnDragOver(GameObject _overGo, GameObject _dragGo);
    public abstract void OnDragOut(GameObject _outGo, GameObject _dragGo);
    public abstract void OnDrag(GameObject _go, Vector2 _delta, MouseOrTouch _touchInfo);
    public abstract void OnDragEnd(GameObject _go);
    public abstract void OnDrop(GameObject _dropGo, GameObject _dragGo);

    public abstract void OnClick(GameObject _go);
    public abstract void OnDoubleClick(GameObject _go);
    public abstract void OnContinuePress(GameObject _go, float _time);
    public abstract void OnHold(GameObject _go);

    public abstract void Update();
}
