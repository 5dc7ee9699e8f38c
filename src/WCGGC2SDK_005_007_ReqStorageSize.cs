/// <summary>
/// Read-only request holding a storage size type, stored as the int value of the
/// EWCGStorageSizeType passed in.
/// </summary>
public class WCGGC2SDK_005_007_ReqStorageSize
{
	private int _m_iTypeId;
	public int typeId
	{
		get
		{
			return this._m_iTypeId;
		}
	}
	
	public static WCGGC2SDK_005_007_ReqStorageSize makeData(EWCGStorageSizeType _type)
	{
		return new WCGGC2SDK_005_007_ReqStorageSize()
		{
			_m_iTypeId = (int)_type
		};
	}
}
