/// <summary>
/// 游戏基础场景模版
/// 用于扩展 .instance对象
/// </summary>
public abstract class _ATWCGBasicUIScene<T> : _AWCGBasicUIScene
    where T : _AWCGBasicUIScene, new()
{
    /// <summary>
    /// Static fields exist once per closed generic type, so each scene class T keeps its own
    /// instance, created by new T() on its first read.
    /// </summary>
    private static T instance_;

    protected _ATWCGBasicUIScene()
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
