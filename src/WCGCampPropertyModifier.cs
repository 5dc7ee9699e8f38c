/*
 * A serializable list of property entries built from a semicolon-separated string.
 * readPropertyModifier returns null for null or empty input, and skips any entry whose parse
 * returns null. The result can therefore hold no entries at all. _fieldName is passed to each
 * entry's parse.
 */
using System;
using System.Collections.Generic;

[System.Serializable]
public class WCGCampPropertyModifier
{
	public List<WCGCampPropertyInfoObj> propertyObjList = new List<WCGCampPropertyInfoObj>();

    public WCGCampPropertyModifier()
    {
    }

	public static WCGCampPropertyModifier readPropertyModifier(string _str, string _fieldName)
    {
		if(string.IsNullOrEmpty(_str))
        {
			return null;
		}

		WCGCampPropertyModifier modifier = new WCGCampPropertyModifier ();
        string[] strArr = _str.Split(new char[] { ';' });
		for (int i = 0; i < strArr.Length; ++i)
        {
            WCGCampPropertyInfoObj info = WCGCampPropertyInfoObj.readPropertyInfoObj(strArr[i], _fieldName);
            if (info == null)
            {
                continue;
            }
			modifier.propertyObjList.Add (info);
		}

		return modifier;
	}
}
