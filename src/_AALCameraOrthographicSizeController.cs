/*
 * Abstract base for a source of orthographic camera size: subclasses report the current size,
 * change speed, target value, whether it is still moving and a priority, and implement
 * checkUpdate, which returns a controller. The init flag is one-way, since setInited sets it and
 * nothing here clears it.
 */
using UnityEngine;

public abstract class _AALCameraOrthographicSizeController
{
    protected bool _m_bIsInit = false;
    public abstract _AALCameraOrthographicSizeController checkUpdate();

    /// <summary>
    /// 当前正交镜头大小
    /// </summary>
    public abstract float orthographicSize { get; }
    /// <summary>
    /// 当前正交镜头速度
    /// </summary>
    public abstract float orthographicSizeChgSpeed { get; }
    /// <summary>
    /// 当前正交镜头目标值
    /// </summary>
    public abstract float orthographicSizeTargetValue { get; }
    /// <summary>
    /// 判断镜头是否移动到位了
    /// </summary>
    public abstract bool isMoving { get; }
    /// <summary>
    /// 控制使用优先级
    /// </summary>
    public abstract int priority { get; }

    public bool isInited { get { return _m_bIsInit; } }
    public void setInited() { _m_bIsInit = true; }
}
