/*
 * Builds a modifier from semicolon-separated "Type:value" entries, each parsed by
 * readPropertyInfoObj into propertyObjList.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class WCGTeamPropertyModifier {

    public List<WCGTeamPropertyInfoObj>  propertyObjList = new List<WCGTeamPropertyInfoObj>();
    
    public WCGTeamPropertyModifier()
    {

    }

    /// <summary>
    /// Empty text returns null without logging. Entries that fail to parse, such as the empty one
    /// after a trailing ';', are logged and skipped, so the list can end up empty.
    /// </summary>
    static public WCGTeamPropertyModifier readPropertyModifier(string _str, string _fieldName) {
        if (string.IsNullOrEmpty(_str)) {
            return null;
        }

        WCGTeamPropertyModifier Modifier = new WCGTeamPropertyModifier();
        string[] strList = _str.Split(';');
        foreach (string str in strList) {
            WCGTeamPropertyInfoObj Obj = WCGTeamPropertyInfoObj.readPropertyInfoObj(str, _fieldName);
            if (Obj == null) {
                continue;
            }
            Modifier.propertyObjList.Add(Obj);
        }
        return Modifier;
    }
}
