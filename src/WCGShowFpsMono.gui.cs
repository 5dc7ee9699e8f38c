/*
 * Counts each frame's FPS into seven buckets of ten in Update and draws the counts in OnGUI as
 * text beside a column of debug buttons. The clear button zeroes the counts and also quits an SDK
 * addition scene; the other buttons send a tutorial-complete message, post a config request, open
 * the customer service page through the SDK bridge, and request the pre-game notice. The average
 * line comes from WCGFpsAndPingMgr, not from these counts.
 */
using System.IO;
using System.Net;
using System.Text;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 在界面上显示当前帧率（FPS）及帧率的分布统计，并提供若干调试按钮
/// </summary>
public class WCGShowFpsMono : MonoBehaviour	{
	// 帧数统计数据
	int _m_iTotalCount;
	/// <summary>
	/// Bucket i counts frames whose FPS, capped at 60, falls between i*10 and i*10+9; bucket 6
	/// holds only frames at 60 or above.
	/// </summary>
	int[] _m_arrFpsArr = new int[7] {
		0, 0, 0, 0, 0, 0, 0
	};
	void Update () {
		int fps = (int)(1f / Time.unscaledDeltaTime);
		// Example: 45 FPS gives 45/10 = 4, while 75 FPS is capped to 60 and lands in bucket 6, so
		// the index never passes 6.
		_m_arrFpsArr[(fps > 60 ? 60 : fps) / 10] ++ ;
		_m_iTotalCount ++ ;
	}

	StringBuilder _m_sbStrBuilder = new StringBuilder();
	void OnGUI () {
		if (GUI.Button(new Rect(200, 10, 100, 50), "清除Ping")) {
			for (int i = 0; i < _m_arrFpsArr.Length; i++) {
				_m_arrFpsArr[i] = 0;
			}
			_m_iTotalCount = 0;

			_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneSDK>.instance.quitScene();
		}

		if (GUI.Button(new Rect(200, 60, 100, 100), "跳过新手引导")) {
			WinMsg.SendMsg(WinMsgType.COMPLETE_ALL_TUTORIAL);
		}

		if (GUI.Button(new Rect(200, 170, 100, 100), "下载PHP配置")) {
			string url = "http://public.gameconfig.example/Source/index/type/102";
			IDictionary<string, string> paramDict = new Dictionary<string, string>();
			paramDict.Add("clientVersion", "0_16_0_3");
			paramDict.Add("gamesystem", "android");
			HttpWebResponse response = WCGSingleton<WCGHttpPost>.instance.CreatePostHttpResponse(url, paramDict, null, null, Encoding.UTF8, null);
			Stream stream = response.GetResponseStream();
			StreamReader sr = new StreamReader(stream, Encoding.UTF8);
			string resultStr = sr.ReadToEnd();
			sr.Close();
			stream.Close();
		}

		if (GUI.Button(new Rect(200, 280, 100, 100), "客服")) {
			string url = "http://www.gamesupport.example";
			// The configured URL replaces the default only when it is non-null and longer than
			// five characters.
			if (WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.customerServiceURL != null && WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.customerServiceURL.Length > 5) {
				url = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.customerServiceURL;
			}
			Debug.Log("客服URL="+url);
			WCGSingleton<WCGSDKAccessMgr>.instance.connectUnityToSDK(5, 
			                                                         1, 
			                                                         new WCGSDK2GC_005_01_RetOpenUrl(), 
			                                                         WCGGGC2SDK_005_001_ReqOpenUrl.makeData(url));
		}

		if (GUI.Button(new Rect(200, 390, 100, 100), "游戏前公告")) {
			WCGSingleton<WCGGameBeforeNoticeMgr>.instance.reqGameBeforeNotice(null);
		}

		// Nothing is drawn below the buttons until at least one frame has been counted, which
		// includes the moment right after a clear.
		if (_m_iTotalCount <= 0) {
			return;
		}
		// The builder is reused on every GUI pass, so it is emptied here rather than replaced by a
		// new one.
		_m_sbStrBuilder.Remove(0, _m_sbStrBuilder.Length);
		_m_sbStrBuilder.Append("avg fps: ").Append(WCGFpsAndPingMgr.instance.fpsValue.ToString("f2"));
		for (int index = _m_arrFpsArr.Length - 1; index >= 0; index--) {
			if (index == 6) {
				_m_sbStrBuilder.Append("\n\n60 - ").Append(_m_arrFpsArr[index]);
			} else {
				_m_sbStrBuilder.Append("\n\n").Append(index*10).Append(" ~ ").Append(index*10 + 5).Append(" - ").Append(_m_arrFpsArr[index]);
			}
		}
		GUI.Label(new Rect(10, 10, 150, 30 + _m_arrFpsArr.Length * 35), _m_sbStrBuilder.ToString());
	}
}
