/*
 * Holds a lazily created singleton bound to the common-info asset, loaded through WCGGameResCore,
 * and static helpers that gray out UI graphics or restore them. Graying assigns the gray material
 * stored in that asset to the graphic. Restoring clears the graphic's material. Each helper
 * returns without effect when given null.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// 游戏常规资源信息
/// </summary>
public class WCGGameCommonInfo : _ATALBasicSingleRefObj<WCGSOGameCommonInfo>
{
    /// <summary>
    /// 获取Ref Core
    /// </summary>
    protected override ALResourceCore _resCore { get { return WCGGameResCore.instance; } }
    /// <summary>
    /// 获取到ref obj的路径
    /// </summary>
    protected override string _resPath { get { return WCGSOGameCommonInfo.assetPath; } }
    /// <summary>
    /// 获取对应ref obj的物体名
    /// </summary>
    protected override string _objName { get { return WCGSOGameCommonInfo.objName; } }
    /// <summary>
    /// 单件
    /// </summary>
    private static WCGGameCommonInfo _g_instance = new WCGGameCommonInfo();

    /// <summary>
    /// 构造函数
    /// </summary>
    public WCGGameCommonInfo()
    {
    }

    /// <summary>
    /// Instance的获取接口
    /// </summary>
    public static WCGGameCommonInfo instance
    {
        // The static field initializer already creates the instance, so this null check is only a
        // fallback if the field is ever cleared.
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGameCommonInfo();
            }
            return _g_instance;
        }
    }

    public static void grayImage(Image _img)
    {
        if (null == _img)
        {
            return;
        }
        // The gray material is read from the loaded common-info object through the singleton's
        // obj, so this needs that asset to be reachable. A null image returns before that lookup.
        _img.material = instance.obj.guiGrayMat;
    }
    public static void grayImage(RawImage _img)
    {
        if (null == _img)
        {
            return;
        }
        _img.material = instance.obj.guiGrayMat;
    }
    /// <summary>
    /// Catches any other UI graphic type and applies the same material swap as the Image and
    /// RawImage overloads.
    /// </summary>
    public static void grayImage(MaskableGraphic _img)
    {
        if(null == _img)
        {
            return;
        }
        _img.material = instance.obj.guiGrayMat;
    }
    /// <summary>
    /// 取消图片置灰
    /// </summary>
    public static void disgrayImage(Image _img)
    {
        if (null == _img)
        {
            return;
        }
        // Assigning null drops the custom material, so Unity's Graphic falls back to its default
        // UI material, undoing grayImage.
        _img.material = null;
    }
    public static void disgrayImage(RawImage _img)
    {
        if (null == _img)
        {
            return;
        }
        _img.material = null;
    }
    public static void disgrayImage(MaskableGraphic _img)
    {
        if (null == _img)
        {
            return;
        }
        _img.material = null;
    }
}
