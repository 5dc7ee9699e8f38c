using UnityEngine;
using GarvaFen;

/// <summary>
/// 利用 wcgaudio.txt 配置播放音效的脚本
/// 步骤： 1. 给一个GameObject 挂上该脚本
///       2.编辑器模式下调整resID的值(可选中resID文本右键-> Reset) 
///       3.这个resID 需要是从 coldwind_audio.xlsx 表格中获取
/// 
/// </summary>
public class WCGGGUIMonoAutoSoundPlay : MonoBehaviour
{
    /// <summary>
    /// Runs each time the object becomes active, so the sound is requested on every show.
    /// </summary>
    public void OnEnable()
    {
        WCGSingleton<WCGGGUIMonoAutoAudioPlay>.instance.setEnableAudio(resID);
    }
    public long resID;
}
