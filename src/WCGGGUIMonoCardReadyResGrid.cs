/*
 * Declares a container of resource items and the item that shows one resource's count and icon.
 */
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCardDetailResGrid : GarvaFen._TALUGUIMonoContainerWnd<WCGGGUIMonoCardDetailResItem>
{

}


public class WCGGGUIMonoCardDetailResItem : GarvaFen._TALUGUIMonoGridItem
{
    public Text ResNumText;
    public Image ResIcon;
}
