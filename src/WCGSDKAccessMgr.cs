/*
 * Carries SDK requests from Unity as JSON and routes the SDK's JSON replies back. A request
 * registers its callback dealer for a serial, then wraps the ids, serial and payload into one JSON
 * string for the access interface. A reply naming a nonzero serial pops that dealer and calls
 * onFail or onSuc according to its error code.
 */
using UnityEngine;
using LitJson;

// SDK接入管理器
public class WCGSDKAccessMgr : WCGSingleton<WCGSDKAccessMgr> 
{
	private WCGSDKAccessInterface	_m_wSDKAccessInterface	= null;

	public WCGSDKAccessMgr()
	{
		// Always the Android implementation, whatever the platform.
		_m_wSDKAccessInterface = new WCGAndroidSDKAccess ();	// 对接Android SDK
	}

	// Unity处理调用到SDK方法的接口
	public  void 	connectUnityToSDK(byte _mainId, byte _subId, _IWCGSDKCallbackDealer _callback, object _obj)
	{
		if (null != _m_wSDKAccessInterface) 
		{
			// Serial 0 marks a request without a callback; connectSDKToUnity ignores replies that
			// carry 0.
			int	serialize	= 0;
			if(null != _callback)
			{
				serialize = WCGSingleton<WCGSDKCallbackMgr>.instance.regCallback(_callback);	// 注册回调
			}
			_m_wSDKAccessInterface.connectUnityToSDK(_makeRealData(_mainId, _subId, serialize, _obj));		// 转成标准的Json格式传到Android或IOS中调用到特定的函数
		}
		else 
		{
			Debug.LogError("WCGSDKAccessMgr _m_wSDKAccessInterface is null");
		}
	}

	// The same call by module and request id.
	public void connectUnityToSDK(SDKInterface _interface, int _subId, _IWCGSDKCallbackDealer _callback, object _obj = null)
	{
		// Casting to byte keeps the low 8 bits, so a sub id of 300 becomes 44.
		connectUnityToSDK((byte)_interface, (byte)_subId, _callback, _obj);
	}

	// SDK处理回调的接口，处理Android或IOS中向Unity服务端发起的调用
	public void connectSDKToUnity(string _jsonStr)
	{
		try 
		{
			WCGSDKCallBackData	data	= LitJson.JsonMapper.ToObject<WCGSDKCallBackData>(_jsonStr);
			if(null == data)
			{
				Debug.LogError("Get SDK Return Data Error! data: " + _jsonStr);
				return;
			}

			if(0 != data.callback)
			{
				_IWCGSDKCallbackDealer	callbackDealer	= WCGSingleton<WCGSDKCallbackMgr>.instance.popCallbackDealer(data.callback);
				if(null == callbackDealer)
				{
					Debug.LogError("Get Callback Dealer Error! data: " + _jsonStr);
					return;
				}

				if(0 != data.errorcode)
				{
					callbackDealer.onFail(data.errorcode,data.data);
				}
				else
				{
					callbackDealer.onSuc(data.data);
				}
			}
		} 
		catch (System.Exception ex) 
		{
			Debug.LogError("Get SDK Return Data Error! data: " + _jsonStr);
			Debug.LogError("Error Msg: " + ex.Message);
		}
	}

	// 统一处理包装后格式
	private string _makeRealData(byte _mainId, byte _subId, int _callbackSerialize, object _obj)
	{
		// Example: ids 3 and 1 with no callback and a null object give
		// {"mainId":3,"subId":1,"callback":0,"data":""}. A non-null object is serialised first and
		// stored as a JSON string inside data.
		JsonData	jdRealData	= new JsonData();
		jdRealData["mainId"]	= (int)_mainId;
		jdRealData["subId"]	= (int)_subId;
		jdRealData["callback"]	= _callbackSerialize;
		if (null == _obj) 
		{
			jdRealData["data"]	= string.Empty;
		}
		else
		{
			jdRealData["data"]	= LitJson.JsonMapper.ToJson(_obj);
		}

		return LitJson.JsonMapper.ToJson(jdRealData);
	}
}

public class WCGSDKCallBackData
{
	public int errorcode;
	public int callback;
	public string data;
}
