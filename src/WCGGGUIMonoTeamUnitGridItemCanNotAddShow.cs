/*
 * Serializable bundle of the can-not-add tip text and the objects it shows.
 */
using System;
using System.Collections.Generic;

using LitJson;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class WCGGGUIMonoTeamUnitGridItemCanNotAddShow
{
    public Text canNotAddTip;
    public List<GameObject> canNotAddShowList;
}
