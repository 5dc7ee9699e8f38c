/*
 * Records the player's OP and ASSIST button presses during a battle and writes them to a text log.
 * checkBtnInput compares each button's current press state with the last state stored in
 * _m_lJudgeType. It adds a PlayerOperationRecordItem only when that state changes, tagged with the
 * button position and battleProcessTime, so it must be called repeatedly to catch each transition.
 * outPutPlayerOperationInfo runs only when the game setting enables recording. It appends every
 * recorded item to a timestamped file and then resets the stored button states. clear empties the
 * record list, and one static instance is shared.
 */
using UnityEngine;
using System;
using GarvaFen;
using System.Collections.Generic;
using System.IO;



/// <summary>
/// 玩家单次操作信息。
/// 保存每次点击操作的点击类型，点击起始位置，以及操作执行时的战场时长
/// </summary>
public class PlayerOperationRecordItem {
    /**
     *   数据域
     */ 
    private EALGUIOpButtonType _m_iFingerType;

    private Vector2 _m_vClickVector;

    private EWCGBattleClickType _m_iClickType;

    /// <summary>
    /// Battle time at the click; the manager formats it as two fields by dividing by 60.
    /// </summary>
    private long _m_iStageTime;

    public PlayerOperationRecordItem(EALGUIOpButtonType _fingerType, EWCGBattleClickType _clickType, Vector2 _clickVector, long _stageTime)
    {
        _m_iFingerType = _fingerType;
        _m_iClickType = _clickType;
        _m_vClickVector = _clickVector;
        _m_iStageTime = _stageTime;
    }

    public EWCGBattleClickType ClickType
    {
        get { return _m_iClickType; }
    }

    public Vector2 ClickVector
    {
        get { return _m_vClickVector; }
    }

    public EALGUIOpButtonType FingerType
    {
        get { return _m_iFingerType; }
    }

    public Int64 StageTime
    {
        get { return _m_iStageTime; }
    }
}



/// <summary>
/// 战斗内玩家操作日志管理类：用于记录与检查战斗内，玩家操作内容
/// 搜集战斗内点击操作，提供保存日志接口
/// </summary>
public class WCGBattlePlayerOperationRecordMgr {

    /// <summary>
    /// 常驻数据结构单例
    /// </summary>
    private static WCGBattlePlayerOperationRecordMgr _g_instance = new WCGBattlePlayerOperationRecordMgr();
    /// <summary>
    /// The static initializer already creates the instance; the null check only rebuilds it if the
    /// field has been cleared.
    /// </summary>
    public static WCGBattlePlayerOperationRecordMgr instance {
        get {
            if (_g_instance == null) {
                _g_instance = new WCGBattlePlayerOperationRecordMgr();
            }
            return _g_instance;
        }
    }

   /// <summary>
   /// 当前战斗日志缓存
   /// </summary>
    private List<PlayerOperationRecordItem> _m_lPlayerOperationRecordList;
    public List<PlayerOperationRecordItem> PlaterOperationRecordList
    {
        get { return _m_lPlayerOperationRecordList;}
    }

    /// <summary>
    /// 按键按下与抬起状态
    /// </summary>
    private List<bool> _m_lJudgeType;
   

    /// <summary>
    /// 初始化数据结构实例
    /// </summary>
    public WCGBattlePlayerOperationRecordMgr() {
        _m_lPlayerOperationRecordList = new List<PlayerOperationRecordItem>();
        // Three false slots indexed by casting EALGUIOpButtonType to int, so OP_BTN and ASSIST_BTN
        // must map to 0, 1 or 2.
        _m_lJudgeType = new List<bool>(new bool[3]);
        
    }

    /// <summary>
    /// 搜集点击操作，记录按键按下与抬起的变化
    /// </summary>
     public void checkBtnInput()
     {
         // A change from a stored true means release (LIFT), and a change from false means press
         // (PRESS). The new state is stored afterwards so that each transition is recorded once.
         if (_m_lJudgeType[(int)EALGUIOpButtonType.OP_BTN] != ALInputControl.instance.isBtnPress(EALGUIOpButtonType.OP_BTN))
         {
             if (_m_lJudgeType[(int)EALGUIOpButtonType.OP_BTN] == true)
                 _m_lPlayerOperationRecordList.Add(new PlayerOperationRecordItem(EALGUIOpButtonType.OP_BTN, EWCGBattleClickType.LIFT, ALInputControl.instance.getBtnUnityPos(EALGUIOpButtonType.OP_BTN), _AWCGGStageBattle.instance.BattleMgr.battleProcessTime));
             else
                 _m_lPlayerOperationRecordList.Add(new PlayerOperationRecordItem(EALGUIOpButtonType.OP_BTN,EWCGBattleClickType.PRESS,ALInputControl.instance.getBtnUnityPos(EALGUIOpButtonType.OP_BTN), _AWCGGStageBattle.instance.BattleMgr.battleProcessTime));
             _m_lJudgeType[(int)EALGUIOpButtonType.OP_BTN] = ALInputControl.instance.isBtnPress(EALGUIOpButtonType.OP_BTN);
         }

         // Same transition check for the assist button, using its own slot.
         if (_m_lJudgeType[(int)EALGUIOpButtonType.ASSIST_BTN] != ALInputControl.instance.isBtnPress(EALGUIOpButtonType.ASSIST_BTN))
         {
             if (_m_lJudgeType[(int)EALGUIOpButtonType.ASSIST_BTN] == true)
                 _m_lPlayerOperationRecordList.Add(new PlayerOperationRecordItem(EALGUIOpButtonType.ASSIST_BTN, EWCGBattleClickType.LIFT, ALInputControl.instance.getBtnUnityPos(EALGUIOpButtonType.ASSIST_BTN), _AWCGGStageBattle.instance.BattleMgr.battleProcessTime));
             else
                 _m_lPlayerOperationRecordList.Add(new PlayerOperationRecordItem(EALGUIOpButtonType.ASSIST_BTN, EWCGBattleClickType.PRESS,ALInputControl.instance.getBtnUnityPos(EALGUIOpButtonType.ASSIST_BTN), _AWCGGStageBattle.instance.BattleMgr.battleProcessTime));
             _m_lJudgeType[(int)EALGUIOpButtonType.ASSIST_BTN] = ALInputControl.instance.isBtnPress(EALGUIOpButtonType.ASSIST_BTN);
         }
     }

    /// <summary>
    /// 将Vector2类型 转化为 Sting
    /// </summary>
    /// <param name="_vec"></param>
    /// <returns></returns>
     private string _switchVectorToString(Vector2 _vec)
     {
         return _vec.ToString();
     }

     /// <summary>
     /// 将战场内部时间转化为可视化String
     /// </summary>
     /// <param name="_stageTime"></param>
     /// <returns></returns>
     private string _switchBattleTimeToString(Int64 _stageTime)
     {
         // Example: 125 gives "02:05". D2 is only a minimum width, so 6000 gives "100:00".
         return string.Format("{0:D2}:{1:D2}", _stageTime / 60, _stageTime % 60);
     }

     /// <summary>
     /// 类型-->文本转化处理函数
     /// </summary>
     /// <param name="_fingerType"></param>
     /// <returns></returns>
     private string _getFingerTypeToString(EALGUIOpButtonType _fingerType)
     {
         // Each entry starts with a newline, so the file begins with an empty line. An entry reads
         // label, tab, vector, tab, tab, press or release text, tab, time.
         if (_fingerType == EALGUIOpButtonType.OP_BTN)
             return Environment.NewLine + "左键" + "\t";
         else if (_fingerType == EALGUIOpButtonType.ASSIST_BTN)
             return Environment.NewLine + "右键" + "\t";
         return Environment.NewLine + "未知" + "\t";
            
     }

     /// <summary>
     /// 类型-->文本转化处理函数
     /// </summary>
     /// <param name="_clickType"></param>
     /// <returns></returns>
     private string _getOperationTypeToString(EWCGBattleClickType _clickType)
     {
         if (_clickType == EWCGBattleClickType.PRESS)
         {
             return "\t按下" + "\t";
         }
         else
         {
             return "\t抬起" + "\t";
         }
     }


     /// <summary>
    /// 将当前缓存数据清空
    /// </summary>
    public void clear() {
        if (_m_lPlayerOperationRecordList != null) {
            _m_lPlayerOperationRecordList.Clear();
        }
    }

    /// <summary>
    /// 输出文件形式的战斗操作日志
    /// </summary>
    public void outPutPlayerOperationInfo() {
        
        // When recording is off, nothing is written and the button states are not reset.
        if (!WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.RecordPlayerOperation)
            return;

        string filePath;
        // The custom output folder is used only if it already exists. The file name has one-second
        // resolution, so two outputs in the same second share a name.
        if (Directory.Exists(WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.outputPlayerOperationRecordPath))
            filePath = WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.outputPlayerOperationRecordPath + "/playerOperation_" + System.DateTime.Now.ToString("yy-MM-dd-HH-mm-ss");
        else
            filePath = Application.persistentDataPath + "/WCGBattleLog" + "/playerOperation_" + System.DateTime.Now.ToString("yy-MM-dd-HH-mm-ss");
        // An existing file with this name is deleted so that the appends below do not add onto an
        // older log.
        if (File.Exists(filePath)) {
            File.Delete(Path.GetFullPath(filePath));
        }

        // The default folder is created on every call, even when the custom folder is used,
        // because AppendAllText does not create missing directories.
        if (!Directory.Exists(Application.persistentDataPath + "/WCGBattleLog")) {
            Directory.CreateDirectory(Application.persistentDataPath + "/WCGBattleLog");
        }

           // Each field is a separate append call; an empty record list creates no file.
           foreach (PlayerOperationRecordItem _item in _m_lPlayerOperationRecordList)
           {
               if (_item == null) {  continue;  }
               File.AppendAllText(filePath, this._getFingerTypeToString(_item.FingerType));
               File.AppendAllText(filePath, this._switchVectorToString(_item.ClickVector));
               File.AppendAllText(filePath, this._getOperationTypeToString(_item.ClickType));
               File.AppendAllText(filePath, this._switchBattleTimeToString(_item.StageTime));
           }
           
        // Only the button states are reset here; the record list keeps its items until clear is
        // called.
        _m_lJudgeType = new List<bool>(new bool[3]);
    }
}
