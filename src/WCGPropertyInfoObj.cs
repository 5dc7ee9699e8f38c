/*
 * Turns one "type:value" text entry into a property type, matched to the enum name without regard
 * to case, and a float read in invariant culture, so '.' is the decimal mark.
 */
using System;
using UnityEngine;

[Serializable]
public class WCGPropertyInfoObj
{
    public EWCGPropertyType type;
    public float value;

    public static WCGPropertyInfoObj readPropertyInfoObj(string _str, string _fieldName = "unknow")
    {
        if (string.IsNullOrEmpty(_str))
        {
            return null;
        }

        WCGPropertyInfoObj pioObj = new WCGPropertyInfoObj();
        string[] infoStr = _str.Split(':');
        if (infoStr.Length < 2)
        {
            Debug.LogError("read property info err! : " + _str);
            return null;
        }

        // A parse failure is only logged and the object is still returned: if the type failed,
        // both fields keep their defaults (value 0); if only the number failed, the type is set
        // and the value is 0.
        try
        {
            //type
            pioObj.type = (EWCGPropertyType)Enum.Parse(typeof(EWCGPropertyType), infoStr[0], true);

            //value
            pioObj.value = float.Parse(infoStr[1], System.Globalization.CultureInfo.InvariantCulture);
        }
        catch (Exception)
        {
            Debug.LogError("read property info err! : " + _str + "\t\t" + "_fieldName:  " + _fieldName);
        }

        return pioObj;
    }
}
