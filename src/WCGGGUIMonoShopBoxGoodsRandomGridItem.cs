/*
 * Random box goods grid item with icon, name and count Texts. ChgTextColorByQuality looks up the
 * item quality in a quality-to-color table and passes the color with grToChgColorList to
 * ALUGUICommon.setUIObjColor.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using GarvaFen;

[Serializable]
public class WCGGGUIShopBoxGoodsQualityToColorInfo {
    public EWCGQuality quality;
    public Color color;
}

public class WCGGGUIMonoShopBoxGoodsRandomGridItem : _TALUGUIMonoGridItem {

    public UnityEngine.UI.Image icon;
    public UnityEngine.UI.Text itemName;
    public UnityEngine.UI.Text num;
    public List<WCGGGUIShopBoxGoodsQualityToColorInfo> qualityToColorInfoList;
    /// <summary>
    /// Starts as an empty list rather than null.
    /// </summary>
    public List<UnityEngine.UI.Graphic> grToChgColorList = new List<UnityEngine.UI.Graphic>();

    public void ChgTextColorByQuality(EWCGQuality _quality) {
        if (qualityToColorInfoList == null) {
            return;
        }

        // Null rows are skipped and the loop does not stop at a match, so duplicate quality rows
        // apply in turn and the last wins; no match changes nothing.
        for (int a = 0; a < qualityToColorInfoList.Count; a++) {
            if (qualityToColorInfoList[a] != null && qualityToColorInfoList[a].quality == _quality) {
                ALUGUICommon.setUIObjColor(grToChgColorList, qualityToColorInfoList[a].color);
            }
        }
    }
}
