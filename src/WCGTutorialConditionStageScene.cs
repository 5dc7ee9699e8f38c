/*
 * Parses a UI stage type and a UI scene type, each an enum name, into a TUTORIAL_STAGE_SCENE
 * condition. Null or empty input, fewer than two parts, or an unknown name all log the input and
 * return null.
 */
using System;
using UnityEngine;

public class WCGTutorialConditionStageScene : _AWCGBasicTutorialCondition
{
    /// <summary>
    /// readCond sets both fields together, and an object is returned only after both have been
    /// parsed.
    /// </summary>
    private EWCGUIStageType _m_eStageType;
    private EWCGUISceneType _m_eSceneType;

    public EWCGUIStageType stageType
    {
        get
        {
            return _m_eStageType;
        }
    }

    public EWCGUISceneType sceneType
    {
        get
        {
            return _m_eSceneType;
        }
    }

    public override EWCGTutorialConditionType conditionType
    {
        get { return EWCGTutorialConditionType.TUTORIAL_STAGE_SCENE; }
    }

    public static WCGTutorialConditionStageScene readCond(string _str)
    {
        if (string.IsNullOrEmpty(_str))
        {
            Debug.LogError("条件配置错误 - TUTORIAL_STAGE_SCENE example: enum:EWCGUIStageType:EWCGUISceneType Error Str: " + _str);
            return null;
        }

        string[] infoArray = _str.Split(':');
        // Parts after the second are ignored.
        if (infoArray.Length < 2)
        {
            Debug.LogError("条件配置错误 - TUTORIAL_STAGE_SCENE example: enum:EWCGUIStageType:EWCGUISceneType Error Str: " + _str);
            return null;
        }

        WCGTutorialConditionStageScene infoCond = new WCGTutorialConditionStageScene();

        try
        {
            // Both names are matched case-insensitively. If the stage name fails, the scene name
            // is never parsed.
            infoCond._m_eStageType = (EWCGUIStageType)Enum.Parse(typeof(EWCGUIStageType), infoArray[0], true);
            infoCond._m_eSceneType = (EWCGUISceneType)Enum.Parse(typeof(EWCGUISceneType), infoArray[1], true);
            return infoCond;
        }
        catch (Exception )
        {
            Debug.LogError("条件配置错误 - TUTORIAL_STAGE_SCENE example: enum:EWCGUIStageType:EWCGUISceneType Error Str: " + _str);
            return null;
        }
    }
}
