using UnityEngine;

/// <summary>
/// The rotation that camera-facing battle objects take: set from the battle camera when a battle
/// stage starts, back to identity when it ends.
/// </summary>
public class FaceCameraMgr
{
    private static FaceCameraMgr _g_instance = new FaceCameraMgr();

    public static FaceCameraMgr instance
    {
        get { return _g_instance; }
    }

    private Quaternion _m_qRotation;

    protected FaceCameraMgr()
    {
        _m_qRotation = Quaternion.identity;
    }

    public Quaternion rotation
    {
        get { return _m_qRotation; }
    }

    public void setRotation(Quaternion _rotation)
    {
        _m_qRotation = _rotation;
    }

    public void reset()
    {
        _m_qRotation = Quaternion.identity;
    }
}
