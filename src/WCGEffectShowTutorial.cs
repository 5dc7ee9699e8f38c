/*
 * Parses a SHOW_TUTORIAL config string into tutorial level info, built from its first two fields,
 * and a pause flag. Unlike most effect parsers, readVariable returns an object even when the input
 * is too short.
 */
using UnityEngine;

// 显示教程
public class WCGEffectShowTutorial : _AWCGEffectInfo
{
    private WCGBattleTutorialLevelInfo _m_lShowTutorialInfo;
    private bool                       _m_bIsPause;

    public WCGEffectShowTutorial()
    {
    }

    public override EWCGEffectType effectType { get{return EWCGEffectType.SHOW_TUTORIAL;} }

    // 显示的教程信息
    public WCGBattleTutorialLevelInfo TutorialInfo { get { return _m_lShowTutorialInfo; } }

    // 是否暂停
    public bool isPause { get { return _m_bIsPause; } }

    public static WCGEffectShowTutorial readVariable(string _str)
    {
        WCGEffectShowTutorial res = new WCGEffectShowTutorial();

        string[] _strArr = _str.Split(':');
        // With fewer than two fields it logs and returns the object anyway, with TutorialInfo null
        // and isPause false.
        if(_strArr.Length < 2)
        {
            Debug.LogError("SHOW_TUTORIAL 配置错误！ 格式 - SHOW_TUTORIAL:ins:AssetPath:ObjName:isPause");
            return res;
        }

        res._m_lShowTutorialInfo = new WCGBattleTutorialLevelInfo();
        res._m_lShowTutorialInfo.setValue(_strArr[0], _strArr[1]);

        // The pause flag defaults to true. bool.Parse accepts "true" or "false" in any letter case
        // and throws on anything else, with no catch here.
        if(_strArr.Length > 2)
        {
            res._m_bIsPause = bool.Parse(_strArr[2]);
        }
        else
        {
            res._m_bIsPause = true;
        }

        return res;
    }
}
