using System.Collections.Generic;

/// <summary>
/// Message hub: listeners register a callback for a message type and every send of that type calls
/// them in registration order. The listener lists come from BroadcastCallbackListCache.
/// </summary>
public class BaseSend<TMsgType, TSelf>
{
	private Dictionary<TMsgType, List<BroadcastCallBack>> _m_dCallBackDic = new Dictionary<TMsgType, List<BroadcastCallBack>>();

	public void BaseSendMsg(TMsgType _type, params object[] _objs)
	{
		List<BroadcastCallBack> callBackList;
		if (!_m_dCallBackDic.TryGetValue(_type, out callBackList))
		{
			return;
		}

		// A listener may register or unregister while called, so the calls run over a copy.
		List<BroadcastCallBack> dealList = WCGSingleton<BroadcastCallbackListCache>.instance.popItem();
		dealList.AddRange(callBackList);
		try
		{
			for (int i = 0; i < dealList.Count; i++)
			{
				dealList[i](_objs);
			}
		}
		finally
		{
			WCGSingleton<BroadcastCallbackListCache>.instance.pushBackCacheItem(dealList);
		}
	}

	public void BaseRegisterMsg(TMsgType _type, BroadcastCallBack _callback)
	{
		if (null == _callback)
		{
			return;
		}

		List<BroadcastCallBack> callBackList;
		if (!_m_dCallBackDic.TryGetValue(_type, out callBackList))
		{
			callBackList = WCGSingleton<BroadcastCallbackListCache>.instance.popItem();
			_m_dCallBackDic.Add(_type, callBackList);
		}
		if (!callBackList.Contains(_callback))
		{
			callBackList.Add(_callback);
		}
	}

	public void BaseUnregisterMsg(TMsgType _type, BroadcastCallBack _callback)
	{
		List<BroadcastCallBack> callBackList;
		if (!_m_dCallBackDic.TryGetValue(_type, out callBackList))
		{
			return;
		}

		callBackList.Remove(_callback);
		if (callBackList.Count == 0)
		{
			_m_dCallBackDic.Remove(_type);
			WCGSingleton<BroadcastCallbackListCache>.instance.pushBackCacheItem(callBackList);
		}
	}
}
