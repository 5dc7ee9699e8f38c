/*
 * Container whose items are opponent resource rows; it adds no members.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoOpponentResGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoOpponentResItem>
{
}
