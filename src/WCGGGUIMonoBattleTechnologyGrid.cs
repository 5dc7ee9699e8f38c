/*
 * The outer technology container; each of its sub-items holds an items grid, so the technology
 * tree is nested two levels deep.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoBattleTechnologyGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoBattleTechnologyGridSubItem>
{
}
