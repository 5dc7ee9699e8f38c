/// <summary>
/// RACE_TEST is the default 0.
/// </summary>
public enum EWCGGUIDungeonType   // 大界面类型
{
       RACE_TEST,               // 测试天梯
       PVE_TEST,                // 测试PVE
       QUALIFYING,              // 天梯
       PVP,                     // PVP
       PVE_AI_TEST,             // 电脑PVP测试
       CUSTOM_BATTLE,           // 自定义对战
}
