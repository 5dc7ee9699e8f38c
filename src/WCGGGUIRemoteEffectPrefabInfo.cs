/*
 * Load entry that adds a remote effect id to the inherited asset, object and parent fields.
 */
using UnityEngine;
using System;

[Serializable]
public class WCGGGUIRemoteEffectPrefabInfo : WCGGGUISubPrefabInfo
{
    public long remoteEffectId;
}
