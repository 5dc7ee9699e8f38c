/*
 * Grid container typed to WCGGGUIMonoCommonQuickChatItem, adding no members.
 */
using GarvaFen;

public class WCGGGUIMonoQuickChatGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoCommonQuickChatItem> {
}
