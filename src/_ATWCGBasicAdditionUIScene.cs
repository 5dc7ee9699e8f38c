/*
 * Generic base that gives each addition scene subclass T a static instance. The instance is
 * created with new T() on the first read and reused afterwards.
 */
using UnityEngine;

/// <summary>
/// 游戏基础附加场景模版
/// 用于扩展 .instance对象
/// </summary>
public abstract class _ATWCGBasicAdditionUIScene<T> : _AWCGBasicAdditionUIScene
    where T : _AWCGBasicAdditionUIScene, new()
{
    private static T instance_;

    protected _ATWCGBasicAdditionUIScene()
        : base()
    {
        ;
    }

    public static T instance
    {
        get
        {
            if (instance_ == null)
            {
                // 自动创建自己
                instance_ = new T();
            }

            return instance_;
        }
    }
}
