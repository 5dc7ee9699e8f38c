/*
 * ScriptableObject that holds login-screen data (a scene index, camera settings and a default
 * texture), with static strings giving its asset path and object name.
 */
using UnityEngine;

[System.Serializable]
public class WCGPSOLoginCommonInfo : ScriptableObject
{
    public WCGPSceneIndex loginSceneIndex;
    public WCGCameraSettingInfo cameraSettingInfo;
    public Texture defaultTexture;

    public static string assetPath
    {
        get
        {
            return "refdata/plat_refdata";
        }
    }

    public static string objName
    {
        get
        {
            return "login_common_info";
        }
    }
}
