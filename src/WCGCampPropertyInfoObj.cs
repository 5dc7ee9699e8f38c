/*
 * Parses a camp property from a table field written as "type:value" into an enum type and a float;
 * empty text, or text with no colon, logs an error and gives null.
 */
using System;
using System.Xml.Serialization;

[Serializable]
public class WCGCampPropertyInfoObj {

    public EWCGCampPropertyType type;
    public float value;

    public WCGCampPropertyInfoObj()
    {

    }

    static public WCGCampPropertyInfoObj readPropertyInfoObj(string _str, string _fieldName = "unknow") {
        if (string.IsNullOrEmpty(_str)) {
            UnityEngine.Debug.LogError(string.Format("read excel field({0}) info err!, str is null or empty!", _fieldName));
            return null;
        }

        WCGCampPropertyInfoObj Obj = new WCGCampPropertyInfoObj();
        string[] strList = _str.Split(':');
        if (strList.Length < 2) {
            UnityEngine.Debug.LogError("read property info err! : " + _str);
            return null;
        }

        // Case is ignored and an unknown name throws; with "name:2:5" only "2" is read, as text
        // after a second colon is dropped.
        Obj.type = (EWCGCampPropertyType)System.Enum.Parse(typeof(EWCGCampPropertyType), strList[0], true);
        Obj.value = float.Parse(strList[1], System.Globalization.CultureInfo.InvariantCulture);

        return Obj;
    }
}
