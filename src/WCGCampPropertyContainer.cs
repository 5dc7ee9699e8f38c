/*
 * Keeps one float per camp property type, indexed by enum value. Every write goes through
 * setValue, which reports the type to a change recorder when one has been attached by
 * WCGCampPropertyMgr.regPropertyContainer. The add and remove helpers apply a single info entry or
 * every entry of a modifier, optionally multiplied by a stack count. Values start at zero.
 */
using GarvaFen;
using System.Collections.Generic;

public class WCGCampPropertyContainer
{
	private List<float> d_PropertyValueList;
	private WCGCampPropertyChgRecorder d_ChgRecorder;

	public WCGCampPropertyContainer () 
	{
        int propertyCount = ALCommon.getEnumCount(typeof(EWCGCampPropertyType));
		d_PropertyValueList = new List<float>(propertyCount);
		for(int i=0;i<propertyCount;++i)
        {
            d_PropertyValueList.Add(0f);
		}

		d_ChgRecorder = null;
	}



	/// <summary>
	/// Until this is called, changes are stored but not reported, so the manager's totals will not
	/// refresh for them.
	/// </summary>
	protected internal void _setChgRecorder (WCGCampPropertyChgRecorder _recorder)
    {
		d_ChgRecorder = _recorder;
	}



	public float getValue (int _type)
    {
		return d_PropertyValueList[_type];
	}

	public float getValue (EWCGCampPropertyType _type)
    {
		return d_PropertyValueList[(int)_type];
	}



	/// <summary>
	/// The int overload indexes the list directly, so an out-of-range type throws from the List
	/// indexer.
	/// </summary>
	public void setValue (int _type, float _value)
	{
		d_PropertyValueList[_type] = _value;

		if(d_ChgRecorder != null) {
			d_ChgRecorder.addPropertyChg( (EWCGCampPropertyType)_type );
		}
	}

	public void setValue (EWCGCampPropertyType _type, float _value)
	{
		d_PropertyValueList[(int)_type] = _value;

		if(d_ChgRecorder != null) {
			d_ChgRecorder.addPropertyChg( _type );
		}
	}



	public void chgValue (EWCGCampPropertyType _type, float _chgValue)
	{
		// A zero change is skipped, so it queues no recorder entry. addValue and removeValue have
		// no such check.
		if(_chgValue == 0f) {
			return;
		}

		setValue(_type, d_PropertyValueList[(int)_type] + _chgValue);
	}

	public void addValue (WCGCampPropertyInfoObj _infoObj)
	{
		if(_infoObj == null)
        {
			return;
		}

		setValue (_infoObj.type, d_PropertyValueList[(int)_infoObj.type] + _infoObj.value);
	}

	public void addValue (WCGCampPropertyInfoObj _infoObj, int _stackNum)
	{
		if(_infoObj == null) {
			return;
		}

		// For example, current 2, entry value 5 and stack 3 gives 2 + 15 = 17.
		setValue (_infoObj.type, d_PropertyValueList[(int)_infoObj.type] + (_infoObj.value * _stackNum));
	}

	public void removeValue (WCGCampPropertyInfoObj _infoObj)
	{
		if(_infoObj == null) {
			return;
		}

		setValue (_infoObj.type, d_PropertyValueList[(int)_infoObj.type] - _infoObj.value);
	}

	public void removeValue (WCGCampPropertyInfoObj _infoObj, int _stackNum)
	{
		if(_infoObj == null) {
			return;
		}

		setValue (_infoObj.type, d_PropertyValueList[(int)_infoObj.type] - (_infoObj.value * _stackNum));
	}



	public void addModifier (WCGCampPropertyModifier _modifier)
	{
		if(_modifier == null) {
			return;
		}

		// Each entry is applied through setValue separately, so a modifier naming a type twice
		// queues it twice. The recorder collapses the two entries.
		for (int i = 0; i < _modifier.propertyObjList.Count; ++i)
        {
			addValue (_modifier.propertyObjList [i]);
		}
	}

	public void removeModifier (WCGCampPropertyModifier _modifier)
	{
		if(_modifier == null) {
			return;
		}
	
		for (int i = 0; i < _modifier.propertyObjList.Count; ++i)
        {
			removeValue (_modifier.propertyObjList[i]);
		}
	}

	public void addModifier (WCGCampPropertyModifier _modifier, int _stackNum)
	{
		// Stack 0 changes nothing. Stack 1 uses the plain overload. Any other count multiplies
		// each value, so a negative count reverses the direction of the change.
		if(_modifier == null || _stackNum == 0) {
			return;
		}

		if(_stackNum == 1) {
			addModifier (_modifier);
		} else 
        {
			for (int i = 0; i < _modifier.propertyObjList.Count; ++i)
            {
				addValue (_modifier.propertyObjList[i], _stackNum);
			}
		}
	}

	public void removeModifier (WCGCampPropertyModifier _modifier, int _stackNum)
	{
		if(_modifier == null || _stackNum == 0) {
			return;
		}

		if(_stackNum == 1) {
			removeModifier (_modifier);
		} else
        {
			for(int i=0; i<_modifier.propertyObjList.Count; ++i) {
				removeValue (_modifier.propertyObjList[i], _stackNum);
			}
		}
	}
}
