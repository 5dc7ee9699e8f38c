/*
 * Singleton gating two levels of login event logging. A main point is forwarded when either flag
 * is set; a detail point only when the detail flag is set. Both forward the player's UID and the
 * event to processAD with the same remaining arguments.
 */
using UnityEngine;

public class WCGLoginLogPointMgr
{
	private bool _m_bNeedMainLog;			//是否需要埋点
	private bool _m_bNeedDetailLog;			//是否需要内部分析埋点

	public static WCGLoginLogPointMgr instance
	{
		get
		{
			if(_g_instance==null)
			{
				_g_instance = new WCGLoginLogPointMgr();
			}
			return _g_instance;
		}
	}

	protected WCGLoginLogPointMgr()
	{
		_m_bNeedMainLog = true;
		_m_bNeedDetailLog = false;
	}

	public void setNeedMainLog(bool _needMainLog)
	{
		_m_bNeedMainLog = _needMainLog;
	}

	public void setNeedDetailLog(bool _needDetailLog)
	{
		_m_bNeedDetailLog = _needDetailLog;
	}

	public void addMainLog(EWCGMivitoPHPEventIndex _logPoint)
	{
		// Turning detail logging on also lets main points through, even with the main flag off.
		if (!_m_bNeedMainLog && !_m_bNeedDetailLog)
		{
			return;
		}

		WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID.ToString(), _logPoint, string.Empty, true, false);
	}

	public void addDetailLog(EWCGMivitoPHPEventIndex _logPoint)
	{
		if (!_m_bNeedDetailLog)
		{
			// Main flag alone never forwards detail points.
			return;
		}

		WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID.ToString(), _logPoint, string.Empty, true, false);
	}

	private static WCGLoginLogPointMgr _g_instance = new WCGLoginLogPointMgr();
}
