/*
 * Positions and turns a range indicator, and scales its mesh child to a requested width. Awake
 * stores the mesh's starting z scale once. setWidth always multiplies that stored value, so
 * repeated calls do not compound.
 */
using UnityEngine;

public class WCGBuildingDefaultRangeMono : _AWCGBasicRangeTagMono
{
    public Transform meshIndicator;

    public WCGBuildingDefaultRangeMono()
    {
    }

    private float _m_fInitRadiusScale;

    public void Awake()
    {
        if (meshIndicator == null)
        {
            return;
        }
        this._m_fInitRadiusScale = meshIndicator.localScale.z;
    }

    public override void setPos(Vector3 _pos)
    {
        this.transform.position = _pos;
    }

    public override void setWidth(float _width)
    {
        if (null == this.meshIndicator)
        {
            return;
        }
        Vector3 _currScale = this.meshIndicator.localScale;
        // Example: with a starting z scale of 2 and a width of 3, x and z both become 6, and y is
        // kept.
        _currScale.x = _currScale.z = this._m_fInitRadiusScale * _width;
        this.meshIndicator.localScale = _currScale;
    }

    public override void setForward(Vector3 _forward)
    {
        // Zeroing y keeps the indicator level, so it turns only around the vertical axis.
        _forward.y = 0;
        this.transform.rotation = Quaternion.LookRotation(_forward);
    }
}
