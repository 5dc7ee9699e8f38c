/*
 * Holds a group id, a scale factor that starts at 1 and the RectTransform of a visual sprite
 * object, and enables that object when constructed. Only the scale can be changed afterwards; the
 * id and the transform stay fixed.
 */
using UnityEngine;
using GarvaFen;
public class TeamMateVisualSpriteRecTransform
{
    private long _m_lGroupId;
    private RectTransform _m_rVisualSpriteRecTransform;
    private float _m_fScale;
    public TeamMateVisualSpriteRecTransform(long _groupId, GameObject _visualSpriteRecTransform)
    {
        _m_lGroupId = _groupId;
        _m_fScale = 1f;
        ALUGUICommon.setGameObjEnable(_visualSpriteRecTransform);
        _m_rVisualSpriteRecTransform = _visualSpriteRecTransform.GetComponent<RectTransform>();
    }
    public long GroupId {
        get {
            return _m_lGroupId;
        }
    }
    public RectTransform VisualSpriteRecTransform {
        get {
            return _m_rVisualSpriteRecTransform;
        }
    }
    public float Scale {
        get {
            return _m_fScale;
        }
        set {
            _m_fScale = value;
        }
    }
}
