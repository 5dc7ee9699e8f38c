/// <summary>
/// Read-only delete request that pairs a file path with a callback id. makeData copies both
/// unchanged and does not check for null or empty paths.
/// </summary>
public class WCGGC2SDK_001_008_ReqDeleteFile
{
	private string _m_sFilePath;
	public string filePath
	{
		get
		{
			return this._m_sFilePath;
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

	public static WCGGC2SDK_001_008_ReqDeleteFile makeData(string _m_sFilePath, int _callback)
	{
		return new WCGGC2SDK_001_008_ReqDeleteFile()
		{
			_m_sFilePath = _m_sFilePath,
			_m_iCallbackId = _callback
		};
	}
}
