/// <summary>
/// Custom battle switch views: the CancelBtn and AgreeBtn members are 0 and 1, and the Success and
/// Failure members are 2 and 3.
/// </summary>
public enum EWCGCustomBattleSwitchViewType 
{
    CustomBattleSwitchViewType_CancelBtn,       // 取消按钮
    CustomBattleSwitchViewType_AgreeBtn,        // 同意按钮
    
    CustomBattleSwitchViewType_Success,     // 成功
    CustomBattleSwitchViewType_Failure,     // 失败
}
