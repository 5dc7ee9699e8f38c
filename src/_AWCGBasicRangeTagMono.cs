using UnityEngine;

/// <summary>
/// Base of the range markers shown on the map (building range, skill range and skill tracking
/// tags). Each marker places, sizes and turns itself; the calls that a marker's shape has no use
/// for do nothing.
/// </summary>
public abstract class _AWCGBasicRangeTagMono : MonoBehaviour
{
    public abstract void setPos(Vector3 _pos);
    public abstract void setWidth(float _width);
    public abstract void setForward(Vector3 _forward);

    public virtual void setLength(float _length) { }
    public virtual void setAngle(float _angle) { }
    public virtual void setTargetRelativePos(Vector3 _relativePos, float _minRange) { }
    public virtual void setLimitMode(bool _limit) { }
    public virtual void setMaxWidth(float _maxWidth) { }

    /// <summary>
    /// Called when the marker goes back to its cache.
    /// </summary>
    public virtual void reset() { }
}
