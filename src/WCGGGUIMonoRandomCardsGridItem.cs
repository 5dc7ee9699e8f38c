/*
 * Random card grid item that adds a button object to the common item.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;


public class WCGGGUIMonoRandomCardsGridItem : WCGGGUIMonoCommonItem
{
    public GameObject btn;
}
