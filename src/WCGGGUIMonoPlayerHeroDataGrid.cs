/*
 * Container window typed to hold player hero data windows.
 */
using UnityEngine;
using GarvaFen;
using LitJson;

public class WCGGGUIMonoPlayerHeroDataGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoPlayerHeroDataWnd>
{

}
