/*
 * A building entry of the battle bar that extends the shared grid item with a product-arms object
 * and image, an animation object, a replace button and an unlock tip text.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoBattleGridBuildingItem : WCGGGUIMonoBattleGridItem
{
    public GameObject productArms;
    public UnityEngine.UI.Image imgProductArms;
    public GameObject animGo;
    public GameObject btnReplace;
    public UnityEngine.UI.Text txtUnlockTip;
}
