/*
 * One card talent entry with an icon and texts for name, description, condition and condition
 * state.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCardTalentItem : _TALUGUIMonoGridItem
{
    public Image imgIcon;
    public Text txtName;
    public Text txtDesc;
    public Text txtCondition;
    public Text txtConditionState;
}
