/*
 * Parses a stage type, a scene type and an optional view name from a colon-separated string for
 * the SWITCH_STAGE_SCENE tutorial effect, exposing them through read-only getters.
 */
using UnityEngine;


public class WCGTutorialEffectSetTutorialSwitch : _AWCGTutorialEffectInfo
{
    private EWCGUIStageType _m_eStageType;
    public EWCGUIStageType stageType { get { return _m_eStageType; } }

    private EWCGUISceneType _m_eSceneType;
    public EWCGUISceneType sceneType { get { return _m_eSceneType; } }

    // 如果是WndForm_Common需要写rootName,如果是WndTeamEdit需要写clase名
    private string _m_sViewType;
    public string viewType { get { return _m_sViewType; } }

    protected WCGTutorialEffectSetTutorialSwitch() { }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.SWITCH_STAGE_SCENE; }
    }

    public static WCGTutorialEffectSetTutorialSwitch readVariable(string _str)
    {
        if (string.IsNullOrEmpty(_str))
        {
            Debug.LogError("效果配置错误 - WCGTutorialEffectSetTutorialSwitch example: enum:EWCGUIStageType:EWCGUISceneType， Error Str: " + _str);
            return null;
        }

        string[] aIds = _str.Split(new char[] { ':' });
        // Null or empty input was rejected above; here fewer than two fields also give null.
        if (aIds.Length < 2)
        {
            Debug.LogError("效果配置错误 - WCGTutorialEffectSetTutorialSwitch example: enum:EWCGUIStageType:EWCGUISceneType， Error Str: " + _str);
            return null;
        }

        WCGTutorialEffectSetTutorialSwitch info = new WCGTutorialEffectSetTutorialSwitch();
        try
        {
            // Both enum names match without regard to case; if one fails the error is logged but
            // the object is still returned, with the failing type and any later fields left at
            // their defaults.
            info._m_eStageType = (EWCGUIStageType)System.Enum.Parse(typeof(EWCGUIStageType), aIds[0], true);
            info._m_eSceneType = (EWCGUISceneType)System.Enum.Parse(typeof(EWCGUISceneType), aIds[1], true);
            // Only the third field is kept, verbatim; "a:b:" stores an empty viewType and a fourth
            // field is ignored.
            if (aIds.Length >= 3)
            {
                info._m_sViewType = aIds[2];
            }
        }
        catch (System.Exception)
        {
            Debug.LogError("效果配置错误 - WCGTutorialEffectSetTutorialSwitch example: enum:EWCGUIStageType:EWCGUISceneType， Error Str: " + _str);
        }
        return info;
    }
}
