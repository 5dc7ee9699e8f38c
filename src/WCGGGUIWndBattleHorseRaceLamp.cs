/*
 * Singleton of the shared race-lamp window type that points it at the battle variant of the lamp
 * asset path and object name.
 */
using UnityEngine;

/// <summary>
/// 战斗界面跑马灯
/// </summary>
public class WCGGGUIWndBattleHorseRaceLamp: _ATWCGGGUIWndBaseRaceLamp
{

    /// <summary>
    /// Protected so outside code goes through `instance`.
    /// </summary>
    protected WCGGGUIWndBattleHorseRaceLamp() : base(){}

    /// <summary>
    /// Created at type initialization; the getter recreates it if it is null.
    /// </summary>
    private static WCGGGUIWndBattleHorseRaceLamp _g_instance = new WCGGGUIWndBattleHorseRaceLamp();

    public static WCGGGUIWndBattleHorseRaceLamp instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndBattleHorseRaceLamp();
            }
            return _g_instance;
        }
    }

    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoBaseRaceLamp.battleAssetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoBaseRaceLamp.battleObjName;
        }
    }
}
