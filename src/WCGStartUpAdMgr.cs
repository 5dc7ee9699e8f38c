/*
 * Builds one start-up ad entry per configured ad when the singleton is created. It then shows the
 * ads one per refreshAllAD call through the GUI queue, and reset clears every entry's state.
 */
using System.Collections.Generic;

public class WCGStartUpAdMgr : WCGSingleton<WCGStartUpAdMgr>
{
	private List<WCGStartUpAdInfo> _m_lStartUpInfoList;

	public WCGStartUpAdMgr()
	{
		_m_lStartUpInfoList = new List<WCGStartUpAdInfo>();

		WCGStartUpAdRefObj adref;
		for(int i=0; i<WCGSingleton<WCGRefCoreMgr>.instance.startUpAdMap.refList.Count; ++i)
		{
			adref = WCGSingleton<WCGRefCoreMgr>.instance.startUpAdMap.refList[i];
			if(adref == null)
			{
				continue;
			}

			_m_lStartUpInfoList.Add(new WCGStartUpAdInfo(adref));
		}
	}

	public void refreshAllAD()
	{
		if(_m_lStartUpInfoList == null)
			return;

		WCGStartUpAdInfo adInfo;
		for(int i=0; i<_m_lStartUpInfoList.Count; ++i)
		{
			adInfo = _m_lStartUpInfoList[i];
			if(adInfo == null)
			{
				continue;
			}

			// Only the first ad that should show is queued on each call. It is then marked shown,
			// so the next call moves on to the following ad.
			if(adInfo.isShouldShow())
			{
				//添加进队列，以便一个打开下一个继续打开
				WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIQueueStartUpAdNode(adInfo.CanRollBackQuit, adInfo.NeedAutoRemove, adInfo.DoLastNodeEnter, adInfo.AssetPath, adInfo.ObjName));

				adInfo.setShow(true);
				return;
			}
		}
		
	}

	/// <summary>
	/// Resets each entry so the ads can show again.
	/// </summary>
	public void reset()
	{
		if(_m_lStartUpInfoList != null)
		{
			WCGStartUpAdInfo adInfo;
			for(int i = 0; i < _m_lStartUpInfoList.Count; ++i)
			{
				adInfo = _m_lStartUpInfoList[i];
				if(adInfo == null)
				{
					continue;
				}

				adInfo.reset();
			}
		}

	}

}
