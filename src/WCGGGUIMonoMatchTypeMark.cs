/*
 * Serializable pair of a custom match type and the objects that mark it.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class WCGGGUIMonoMatchTypeMark
{
    public EWCGCustomMatchType matchType;

    public List<GameObject> markList;
}
