/*
 * Builds a read-only request with a source path, a target path and a callback id. Values are set
 * only through makeData.
 */
using System;

public class WCGGC2SDK_001_009_ReqReadyOBBFile
{
	private string _m_sSrcFilePath;
	public string srcFilePath
	{
		get
		{
			return this._m_sSrcFilePath;
		}
	}
	
	private string _m_sTargetFilePath;
	public string targetFilePath
	{
		get
		{
			return this._m_sTargetFilePath;
		}
	}
	
	private int _m_iCallbackId;
	public int callbackId
	{
		get
		{
			return this._m_iCallbackId;
		}
	}
	
	public static WCGGC2SDK_001_009_ReqReadyOBBFile makeData(string _srcFilePath, string _targetFilePath, int _callbackId)
	{
		WCGGC2SDK_001_009_ReqReadyOBBFile data = new WCGGC2SDK_001_009_ReqReadyOBBFile ();
		// 检测
		if(_srcFilePath.StartsWith("/"))
		{
			// Strips at most one leading slash, so "/x.obb" becomes "x.obb". A null source path
			// throws before the request is built.
			_srcFilePath = _srcFilePath.Substring(1);
		}
		
		// 参数
		data._m_sSrcFilePath = _srcFilePath;
		data._m_sTargetFilePath = _targetFilePath;
		data._m_iCallbackId = _callbackId;
		
		// 返回
		return data;
	}
}
