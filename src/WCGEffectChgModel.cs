/*
 * Builds a model-change effect by handing the whole configuration string to a new WCGModelIndex,
 * whose readIndex does all the parsing.
 */
using UnityEngine;

public class WCGEffectChgModel : _AWCGEffectInfo
{
    private WCGModelIndex _m_iModel;

	public WCGEffectChgModel()
	{
	}

	public WCGModelIndex Model{get{
				return _m_iModel;
		}}

    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.CHG_MODEL;
        }
    }

	public static WCGEffectChgModel readVariable(string _infoStr)
	{
		WCGEffectChgModel result = new WCGEffectChgModel();

		result._m_iModel = new WCGModelIndex();
		// Unlike the other effect readers this method never returns null. Any failure handling
		// rests with readIndex.
		result._m_iModel.readIndex(_infoStr, string.Empty);
        
        return result;
    }
}
