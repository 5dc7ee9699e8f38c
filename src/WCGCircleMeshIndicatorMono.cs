/*
 * Positions and aims a circular range marker. setPos moves this component's own transform, and
 * setForward turns it toward a direction flattened onto the horizontal plane. setWidth scales the
 * child mesh's x and z together from the z scale captured in Awake, so that scale stays 0 until
 * Awake has run.
 */
using UnityEngine;

public class WCGCircleMeshIndicatorMono : _AWCGBasicRangeTagMono
{
    public Transform meshIndicator;

    private float _m_fInitRadiusScale;

    public void Awake()
    {
        if (null == meshIndicator)
        {
            return;
        }

        _m_fInitRadiusScale = meshIndicator.localScale.z;
    }

    public override void setPos(Vector3 _pos)
    {
        this.transform.position = _pos;
    }

    public override void setWidth(float _width)
    {
        if (null == meshIndicator)
        {
            return;
        }

        Vector3 scale = meshIndicator.localScale;
        // Width multiplies the recorded scale, not the current one, so repeated calls don't
        // compound: an initial z of 0.5 with width 4 gives x = z = 2 every time, and y keeps its
        // value.
        scale.x = scale.z = _m_fInitRadiusScale * _width;
        meshIndicator.localScale = scale;
    }

    public override void setForward(Vector3 _forward)
    {
        _forward.y = 0;
        this.transform.rotation = Quaternion.LookRotation(_forward);
    }
}
