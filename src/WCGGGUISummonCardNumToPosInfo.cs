/*
 * Serializable entry tying a count to one start transform and a list of target transforms.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class WCGGGUISummonCardNumToPosInfo
{
  public int num;
  public RectTransform posInit;
  public List<RectTransform> posTargetList;
}
