/*
 * Provides an on-screen debug menu. WCGDebug survives scene loads, registers a LogRenderer, and
 * draws one button per registered panel. Clicking a button toggles which panel's OnGUI draws
 * beside the buttons. LogRenderer subscribes to Unity's log event when it is constructed and keeps
 * up to 120 warning, error, assert and exception entries, listed newest first.
 */
using System;
using UnityEngine;

public class LogRenderer : IDebug
{
	private struct LogInfo
	{
		public string content;
		public string stackString;
		public LogType type;
		public float removeTime;

		public LogInfo(string _log, string _callStack, LogType _type, float _removeTime)
		{
			content = _log;
			stackString = _callStack;
			type = _type;
			removeTime = _removeTime;
		}
	}
	
	private Vector2 scrollValue;
	/// <summary>
	/// When the list is full, the oldest entry is removed before a new one is added.
	/// </summary>
	private int maxCount = 120;
	private float elapseTime = 10f;
	private System.Collections.Generic.List<LogInfo> logList = new System.Collections.Generic.List<LogInfo>();

	public LogRenderer()
	{
		Application.logMessageReceived += AddLog;
	}

	public string debugName
	{
		get { return "debug信息"; }
	}

	public void OnGUI()
	{
		scrollValue = GUILayout.BeginScrollView(scrollValue, false, true, GUILayout.Width(Screen.width / 2), GUILayout.Height(Screen.height - 100));
		// Walks the list backwards so the newest message appears at the top.
		for (int i = logList.Count - 1; i >= 0; --i)
		{
			var log = logList[i];
			GUILayout.Label(log.content);
			GUILayout.Label(log.stackString);
		}

		GUILayout.EndScrollView();
	}
	
	private void AddLog(string _log, string _callStack, LogType _type)
	{
		// Plain LogType.Log messages match no case and are not stored.
		switch (_type)
		{
			case LogType.Warning:
			{
				if (logList.Count >= maxCount)
				{
					logList.RemoveAt(0);
				}
				// Warnings are stored without a call stack, so an empty label is drawn under them.
				logList.Add(new LogInfo(string.Format("<color=yellow>{0}</color>", _log), string.Empty, _type, Time.time + elapseTime));
				break;
			}
			
			case LogType.Error:
			case LogType.Assert:
			case LogType.Exception:
			{
				if (logList.Count >= maxCount)
				{
					logList.RemoveAt(0);
				}
				logList.Add(new LogInfo(string.Format("<color=black>{0}</color>", _log), string.Format("<color=black>{0}</color>", _callStack), _type, Time.time + elapseTime));
				break;
			}
		}
		
	}
}


public class WCGDebug : MonoBehaviour
{
	private System.Collections.Generic.List<IDebug> debugList = new System.Collections.Generic.List<IDebug>();
	/// <summary>
	/// -1 means no panel is open.
	/// </summary>
	private int showIndex = -1;

	private void Awake()
	{
		DontDestroyOnLoad(gameObject);
		RegDebug(new LogRenderer());
	}

	private void RegDebug(IDebug _debug)
	{
		debugList.Add(_debug);
	}

	private void OnGUI()
	{
		GUILayout.BeginHorizontal();
		GUILayout.BeginVertical();
		for (int i = 0; i < debugList.Count; ++i)
		{
			if (GUILayout.Button(debugList[i].debugName, GUILayout.Width(150), GUILayout.Height(50)))
			{
				// Clicking the button of the panel that is already open closes it.
				if (showIndex == i)
				{
					showIndex = -1;
				}
				else
				{
					showIndex = i;
				}
			}
		}
		GUILayout.EndVertical();
		// Guards against an index left over from an earlier, longer list.
		if (showIndex >= 0 && showIndex < debugList.Count)
		{
			debugList[showIndex].OnGUI();
		}
		GUILayout.EndHorizontal();
	}
}
