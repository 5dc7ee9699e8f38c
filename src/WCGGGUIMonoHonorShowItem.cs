/*
 * Serializable pairing of a settlement honor type with the objects shown for it.
 */
using LitJson;
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class WCGGGUIMonoHonorShowItem
{
    //每个枚举大项对应显示的内容
    public EWCGBattleSettlementHonor selttementHonorType ;
    public List<GameObject> showGoList;
}
