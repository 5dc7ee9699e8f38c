/*
 * Container of quick chat items that adds no members of its own.
 */
using UnityEngine;

using GarvaFen;

public class WCGGGUIMonoQucikChatGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoCommonQuickChatItem>
{
}
