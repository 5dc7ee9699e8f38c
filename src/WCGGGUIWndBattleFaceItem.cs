/*
 * Represents one face slot in the battle face window, holding the group id it serves and at most
 * one face object. Hiding, reset and discard all release the held face. Showing plays the appear
 * animation when the prefab has one.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndBattleFaceItem : _ATALBasicUISubWnd<WCGGGUIMonoBattleFaceItem>
{
    private GameObject _m_goFaceObj = null;
    private int _m_iGroupId = 0;

    public WCGGGUIWndBattleFaceItem(WCGGGUIMonoBattleFaceItem _wnd)
        :base(_wnd)
    {
    }

    public int groupId { get { return _m_iGroupId; } }

    protected override void _onShowWnd() 
    {
        if (null != wnd.animAppear)
        {
            wnd.animAppear.Play();
        }
    }

    protected override void _onHideWnd() 
    {
        clearFaceObj();
    }

    protected override void _onReset() 
    {
        clearFaceObj();
    }

    protected override void _onDiscard() 
    {
        clearFaceObj();
    }

    protected override void _onWndInitDone() 
    {
        if (null == wnd) return;
        _m_goFaceObj = null;
    }

    public void setFaceGroup(int _groupId)
    {
        // Only the battle face window sets this; until then the id stays 0.
        _m_iGroupId = _groupId;
    }

    public void clearFaceObj()
    {
        if (null == _m_goFaceObj) return;
        ALCommon.releaseGameObj(_m_goFaceObj);
        _m_goFaceObj = null;
    }

    /// <summary>
    /// The face is reparented under this slot with zero local position and unit scale. Any earlier
    /// face is not released here, so the caller clears it first.
    /// </summary>
    public void setFaceObj(GameObject _faceObj)
    {
        if (null == _faceObj) return;
        _m_goFaceObj = _faceObj;
        _faceObj.transform.SetParent(go.transform);
        _faceObj.transform.localPosition = Vector3.zero;
        _faceObj.transform.localScale = Vector3.one;
    }
}
