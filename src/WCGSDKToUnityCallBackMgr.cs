using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// SDK回调给Unity的管理.
/// </summary>
public class WCGSDKToUnityCallBackMgr 
{
	/// <summary>
	/// Never changed in this class; the serialize property always returns 1 here.
	/// </summary>
	private int _m_iSerialize = 1; // 回调序列
	private Dictionary<int, _IWCGSDKToUnityCallbackDealer> _m_dicCallbackDic; // 回调字典<协议类型<协议回调处理者>>

	/// <summary>
	/// 构造函数.
	/// </summary>
	public WCGSDKToUnityCallBackMgr()
	{
		// Keyed by mainId * 100000 + subId.
		_m_dicCallbackDic = new Dictionary<int, _IWCGSDKToUnityCallbackDealer>();
	}

	/// <summary>
	/// 获取当前序列.
	/// </summary>
	/// <value>当前序列.</value>
	public int serialize { get { return _m_iSerialize; } }

	/// <summary>
	/// 制造序列.
	/// </summary>
	/// <param name="_mainId">大协议.</param>
	/// <param name="_subId">小协议.</param>
	/// <returns></returns>
	private int _makeSerialize(int _mainId, int _subId) { return _mainId * 100000 + _subId; }

	/// <summary>
	/// 注册回调.
	/// </summary>
	/// <param name="_mainId">大协议.</param>
	/// <param name="_subId">协议.</param>
	/// <param name="_callback">回调对象.</param>
	public int regCallback(int _mainId, int _subId, _IWCGSDKToUnityCallbackDealer _callback)
	{
		if(null == _callback)
		{
			return 0;
		}
		int nSerialize = _makeSerialize(_mainId, _subId);
		// Dictionary.Add throws if the same mainId and subId pair is registered twice.
		_m_dicCallbackDic.Add(nSerialize, _callback); 
		return nSerialize;
	}

	/// <summary>
	/// 弹出回调.
	/// </summary>
	/// <returns>回调对象.</returns>
	/// <param name="_mainId">大协议.</param>
	/// <param name="_subId">小协议.</param>
	public _IWCGSDKToUnityCallbackDealer popCallbackDealer(int _mainId, int _subId)
	{
		// Despite its name, this does not remove the entry, so the same dealer can be fetched
		// again.
		int nSerialize = _makeSerialize(_mainId, _subId);
		// A key of 0 only comes from mainId 0 with subId 0, which is treated as "no callback".
		if(0 == nSerialize)
		{
			return null;
		}
		if(!_m_dicCallbackDic.ContainsKey(nSerialize))
		{
			return null;
		}

		return _m_dicCallbackDic[nSerialize];
	}

	/// <summary>
	/// 弹出回调.
	/// </summary>
	/// <returns>The callback dealer.</returns>
	/// <param name="_callbackSerialize">回调序列.</param>
	public _IWCGSDKToUnityCallbackDealer popCallbackDealer(int _callbackSerialize)
	{
		if(0 == _callbackSerialize)
		{
			return null;
		}
		if(!_m_dicCallbackDic.ContainsKey(_callbackSerialize))
		{
			return null;
		}

		return _m_dicCallbackDic[_callbackSerialize];
	}
}
