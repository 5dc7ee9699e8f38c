/*
 * Grid container typed to WCGGGUIMonoGuildItem entries, adding no members of its own.
 */
using GarvaFen;

public class WCGGGUIMonoGuildGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoGuildItem> {
}
