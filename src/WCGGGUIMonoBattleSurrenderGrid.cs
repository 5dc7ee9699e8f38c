/*
 * A container window of surrender grid items, used by both the surrender progress bar and the
 * surrender tip bar.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoBattleSurrenderGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoBattleSurrenderGridItem>
{
}
