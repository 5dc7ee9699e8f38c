/// <summary>
/// 游戏基础场景
/// 用于扩展 .instance对象
/// </summary>
public abstract class _AWCGBasicAdditionUIScene : GarvaFen._AALBasicAdditionScene
{
    /// <summary>
    /// Passes EWCGSceneType.UI_SCENE to the base, the same type that quitAllWCGAddtionScene hands
    /// to the scene core.
    /// </summary>
    protected _AWCGBasicAdditionUIScene()
        : base(EWCGSceneType.UI_SCENE)
    {
        ;
    }

    public static void quitAllWCGAddtionScene()
    {
        GarvaFen.ALSceneCore.instance.quitAllAdditionScene(EWCGSceneType.UI_SCENE);
    }
}
