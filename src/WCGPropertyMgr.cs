/*
 * Holds one float total per property type, each the sum of that type over the registered
 * containers. Every registered container is given this manager's change recorder. initProperties
 * fills all totals without notifying, and calculateChgProperties later drains the recorder,
 * recomputes only the popped types and calls propertyChgDelegate for those whose total moved.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

/// <summary>
/// Actor totals: each property is the sum over all registered containers, recomputed only for
/// types the recorder reports.
/// </summary>
public class WCGPropertyMgr
{
	/// <summary>
	/// The lists are indexed by (int)type, so type values must run from 0 to this count minus one.
	/// </summary>
	public static int g_iPropertyCount = Enum.GetNames(typeof(EWCGPropertyType)).Length;

	private List<float> d_PropertyValueList;
	private WCGPropertyChgRecorder d_ChgRecorder;
	private List<WCGPropertyContainer> d_hsChildContainer;

	private Action<EWCGPropertyType, float> d_PropertyChgDelegate;

	public Action<EWCGPropertyType, float> propertyChgDelegate
    {
		get { return d_PropertyChgDelegate; }
		set { d_PropertyChgDelegate = value; }
	}

    public WCGPropertyMgr ()
    {
		d_PropertyValueList = new List<float>(new float[g_iPropertyCount]);
		d_hsChildContainer = new List<WCGPropertyContainer> ();
		d_ChgRecorder = new WCGPropertyChgRecorder();
		for(int i=0; i<g_iPropertyCount; ++i) {
			d_PropertyValueList [i] = 0f;
		}

		d_PropertyChgDelegate = null;
	}



	public void regPropertyContainer (WCGPropertyContainer _container)
    {
		// The Contains check keeps a container from being counted twice in every sum, and the
		// recorder is handed over only on first registration.
		if(d_hsChildContainer.Contains (_container) == false) {
			d_hsChildContainer.Add (_container);
			_container._setChgRecorder (d_ChgRecorder);
		}
	}

	public void initProperties ()
    {
		for(int i=0; i<g_iPropertyCount; ++i)
        {
			EWCGPropertyType type = (EWCGPropertyType)i;
			float value = _calculationAllContainerProperty (type);
			_setValue (type, value);
		}
	}

	public void calculateChgProperties ()
    {
		EWCGPropertyType type = d_ChgRecorder.popChgProperty ();
		// The pass ends when the popped type has underlying value 0; a popped type whose sum has
		// not changed is neither stored nor reported.
		while(type != 0)
        {
			float oldValue = getValue (type);
			float newValue = _calculationAllContainerProperty (type);

			if(oldValue != newValue)
            {
				// The total is stored before the delegate runs, so a handler reading getValue sees
				// the new sum; for example, containers giving 3 and 2, then 4 and 2, move the
				// total from 5 to 6 and call the delegate with 6.
				_setValue(type, newValue);
				onPropertyChg (type, newValue);
			}

			type = d_ChgRecorder.popChgProperty ();
		}
	}

	public float getValue (EWCGPropertyType _type)
    {
		return d_PropertyValueList[(int)_type];
	}

	protected float _calculationAllContainerProperty (EWCGPropertyType _type)
    {
		float value = 0f;
		for (int i = 0; i < d_hsChildContainer.Count; ++i)
        {
			value += d_hsChildContainer[i].getValue (_type);
		}

		return value;
	}

	protected void _setValue (EWCGPropertyType _type, float _value)
    {
		d_PropertyValueList[(int)_type] = _value;
	}



	protected void onPropertyChg (EWCGPropertyType _type, float _newValue)
	{
		if(d_PropertyChgDelegate != null)
        {
			d_PropertyChgDelegate (_type, _newValue);
		}
	}

	public override string ToString()
	{
		List<string> tmpStrList = new List<string>();
		for (int i = 0; i < g_iPropertyCount; ++i)
        {
			tmpStrList.Add(((EWCGPropertyType)i).ToString() + ":" + d_PropertyValueList[i].ToString());
        }

		return string.Join("\n", tmpStrList.ToArray());
	}
}
