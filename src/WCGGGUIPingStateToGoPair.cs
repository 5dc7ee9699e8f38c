/*
 * Serializable pairing of a ping state with the object shown for it.
 */
using System;
using LitJson;
using UnityEngine;

[Serializable]
public class WCGGGUIPingStateToGoPair
{
    public EWCGPingState state;
    public GameObject goShow;
}
