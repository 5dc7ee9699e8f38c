using GarvaFen;

/// <summary>
/// 对手表格窗口
/// </summary>
public class WCGGGUIMonoOpponentGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoOpponentItem> { }
