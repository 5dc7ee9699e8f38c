/*
 * Base load entry: an asset path, the object name inside it and the Transform to parent under.
 */
using UnityEngine;
using System;

[Serializable]
public class WCGGGUISubPrefabInfo
{
    public string assetPath;
    public string wndObjName;
    public Transform parentObj;
}
