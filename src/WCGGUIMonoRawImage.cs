/*
 * RawImage subclass that adds only an empty public constructor.
 */
using UnityEngine;
using UnityEngine.UI;

public class WCGGUIMonoRawImage : RawImage
{
    /// <summary>
    /// 战斗图片
    /// </summary>
    public WCGGUIMonoRawImage() {
    }

}
