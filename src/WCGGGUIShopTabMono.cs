/*
 * Serializable pair linking a shop type value to a tab component reference.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class WCGGGUIShopTabMono
{
  public EWCGShopType type;
  public WCGGGUIMonoShopTypeTab monoTab;
}
