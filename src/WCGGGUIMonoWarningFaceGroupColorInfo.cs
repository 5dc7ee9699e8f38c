/*
 * Warning face group colour entry keyed by groupID, with colour objects.
 */
using System;
using System.Collections.Generic;

using LitJson;
using UnityEngine;

[Serializable]
public class WCGGGUIMonoWarningFaceGroupColorInfo : WCGBaseGroupColorInfo
{
    public List<GameObject> colorGoList;
}
