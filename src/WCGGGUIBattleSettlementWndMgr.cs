/*
 * Gives the base manager the list of the five battle settlement windows, in the order they are
 * added, and exposes one shared manager through instance.
 */
using GarvaFen;

public class WCGGGUIBattleSettlementWndMgr : _AALUIWndMgr
{
	
	/// <summary>
	/// Protected, so outside code reaches the manager only through instance; this manager passes
	/// false to its base, as do a few others here.
	/// </summary>
	protected WCGGGUIBattleSettlementWndMgr() : base(false)
	{

	}
	

	
	
	public static WCGGGUIBattleSettlementWndMgr instance
	{
		get
		{
			if (_g_instance == null)
				_g_instance = new WCGGGUIBattleSettlementWndMgr();
			return _g_instance;
		}
	}
	
	
	/// <summary>
	/// The initializer sets this field, so the getter's null check creates an object only if the
	/// field is null.
	/// </summary>
	private static WCGGGUIBattleSettlementWndMgr _g_instance = new WCGGGUIBattleSettlementWndMgr();
	
	protected override void _getLoadObjList(System.Collections.Generic.List<_AALBasicLoadObj> _recList)
	{
		// A null list is left alone and nothing is added.
		if (null == _recList)
			return;

		_recList.Add(WCGGGUIWndResultBackGround.instance);
		_recList.Add(WCGGGUIWndBattleResult.instance);
		_recList.Add(WCGGGUIWndGradeBackGroud.instance);
		_recList.Add(WCGGGUIWndBattleSettlementReward.instance);
		_recList.Add(WCGGGUIWndBattleSettlementOpponent.instance);
	}
}
