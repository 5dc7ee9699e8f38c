/// <summary>
/// Holds AI values as index/value pairs and reads and writes them by index with a linear search. A
/// missing index reads as 0, and a write replaces the first match or else appends. The pairs are
/// copied to and from ZALSALIO_010_002_Iner_ActorAIValueInfo records through their key and value.
/// </summary>
public struct WCGAIValue
{
	public int idx;
	public int value;

	public WCGAIValue(int _idx, int _value)
	{
		idx = _idx;
		value = _value;
	}
}

public class WCGAIValueMgr {
	/// <summary>
	/// setAIValue keeps one entry per index, but fromAIInfo copies records as given, so duplicate
	/// keys can appear; getAIValue then sees only the first.
	/// </summary>
	System.Collections.Generic.List<WCGAIValue> _m_lAIValueList;

	public WCGAIValueMgr() {
		_m_lAIValueList = new System.Collections.Generic.List<WCGAIValue>();
	}

	public int getAIValue(int _idx)
	{for(int i = 0; i < _m_lAIValueList.Count; i++){
		if(_m_lAIValueList[i].idx == _idx) {
			return _m_lAIValueList[i].value;
		}
	}
		return 0;
	}

	public void setAIValue(int _idx, int _value)
	{for(int i = 0; i < _m_lAIValueList.Count; i++){
		if(_m_lAIValueList[i].idx == _idx) {
			// List indexing yields a copy of the struct, so the entry is replaced whole instead of
			// edited in place.
			_m_lAIValueList[i] = new WCGAIValue(_idx, _value);
			return;
		}
	}
		_m_lAIValueList.Add(new WCGAIValue(_idx, _value));
	}

	public override string ToString()
	{
		System.Collections.Generic.List<string> _vSP = new System.Collections.Generic.List<string>();
		foreach (WCGAIValue _k in _m_lAIValueList) {
			_vSP.Add(string.Concat(_k.idx,"->",_k.value));
		}
		// Sorting is by string, so pairs 10->5 and 2->3 give "10->5:2->3".
		_vSP.Sort();
		return string.Join(":", _vSP.ToArray());
	}

	public void toAIInfo(System.Collections.Generic.List<ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_ActorAIValueInfo> _recList) {
		if (_recList == null) {
			return ;
		}
		WCGAIValue _tia;
		_tia = new WCGAIValue();
		for (int i = 0; i < _m_lAIValueList.Count; i++) {
			_tia = _m_lAIValueList[i];
			ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_ActorAIValueInfo _info = new ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_ActorAIValueInfo();
			_info.setKey(_tia.idx);
			_info.setValue(_tia.value);
			// Records are appended; the target list is not cleared first.
			_recList.Add(_info);
		}
	}

	public void fromAIInfo(System.Collections.Generic.List<ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_ActorAIValueInfo> _data) {
		if (_data == null) {
			return;
		}
		_m_lAIValueList.Clear();
		for (int i = 0; i < _data.Count; i++) {
			ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_ActorAIValueInfo _dioi = _data[i];
			_m_lAIValueList.Add(new WCGAIValue(_dioi.getKey(), _dioi.getValue()));
		}
	}

}
