/*
 * Reads a drag-window type and an int target id from a colon-separated config string for the
 * ON_DRAG tutorial effect.
 */
using UnityEngine;

public class WCGTutorialEffectOnDrag : _AWCGTutorialEffectInfo
{
    private int _m_iTargetId;
    public int TargetID { get { return _m_iTargetId; } }

    private EWCGTutorialEffectDragWndType _m_eEffectDragType;
    public EWCGTutorialEffectDragWndType EffectDragType { get { return _m_eEffectDragType; } }

    protected WCGTutorialEffectOnDrag()
    {
        // Stays NONE only for an instance not built through readVariable, which always overwrites
        // it.
        _m_eEffectDragType = EWCGTutorialEffectDragWndType.NONE;
    }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.ON_DRAG; }
    }

    public static WCGTutorialEffectOnDrag readVariable(string _str)
    {
        string[] aIds = _str.Split(new char[] { ':' });
        if (aIds.Length < 2)
        {
            Debug.LogError("教程窗口OnDrag配置错误 - TutorialOnDrag example: enum:TargetID Error Str: " + _str);
            return null;
        }


        WCGTutorialEffectOnDrag info = new WCGTutorialEffectOnDrag();
        // Enum names match without regard to case; an unknown name or a non-numeric target throws
        // out of this method, and fields past the second are ignored.
        info._m_eEffectDragType = (EWCGTutorialEffectDragWndType)System.Enum.Parse(typeof(EWCGTutorialEffectDragWndType), aIds[0], true);
        info._m_iTargetId = int.Parse(aIds[1]);
        return info;
    }
}
