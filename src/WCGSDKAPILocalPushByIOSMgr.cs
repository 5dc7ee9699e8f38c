/*
 * Keeps pending local notifications, one per push id through localPush. localPush drops any entry
 * with the same id, then adds a new one only when _isPush is true, so false works as a cancel.
 */
using System.Collections.Generic;
using GarvaFen;

public class WCGSDKAPILocalPushByIOSMgr : WCGSingleton<WCGSDKAPILocalPushByIOSMgr>
{
	private List<IOSLocalPushObj> _m_lIOSLocalPushList;

	public List<IOSLocalPushObj> localPushList
	{
		get
		{
			return this._m_lIOSLocalPushList;
		}
	}

	public WCGSDKAPILocalPushByIOSMgr()
	{
		this._m_lIOSLocalPushList = new List<IOSLocalPushObj>();
	}

	public void localPush(int _pushId, string _title, string _content, int _hour, int _minute, int _second, bool _isRepeat, bool _isPush)
	{
		// Find returns the first match only; since localPush always removes before adding, an id
		// never appears twice.
		IOSLocalPushObj existing = this._m_lIOSLocalPushList.Find((IOSLocalPushObj item) => item.pushId == _pushId);
		if (existing != null)
		{
			this._m_lIOSLocalPushList.Remove(existing);
		}
		if (_isPush)
		{
			IOSLocalPushObj pushObj = new IOSLocalPushObj(_pushId, _title, _content, _hour, _minute, _second, _isRepeat);
			this._m_lIOSLocalPushList.Add(pushObj);
		}
	}
}
