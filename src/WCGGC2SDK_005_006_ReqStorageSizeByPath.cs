/// <summary>
/// Read-only request holding one path string. makeData stores it exactly as given and does not
/// strip slashes.
/// </summary>
public class WCGGC2SDK_005_006_ReqStorageSizeByPath
{
	private string _m_sPath;
	public string path
	{
		get
		{
			return this._m_sPath;
		}
	}
	
	public static WCGGC2SDK_005_006_ReqStorageSizeByPath makeData(string _path)
	{
		return new WCGGC2SDK_005_006_ReqStorageSizeByPath()
		{
			_m_sPath = _path
		};
	}
}
