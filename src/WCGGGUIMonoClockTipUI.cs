/*
 * Clock tip UI with one entry per relation type, each holding a general object, a fill Image and a
 * pointer; setRelation enables only the entry that matches the requested relation, disables the
 * others, sets their fills to zero, and returns the match.
 */
using GarvaFen;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoClockTipUI : _AALBasicUIWndMono
{
    [Serializable]
    public class WCGGGUIMonoClockTipRelationInfo
    {
        public EWCGRelationType relation;

        public GameObject generalGo;
        public Image fillObj; // Fill
        public RectTransform pointVec; // Pointer
    }

    public List<WCGGGUIMonoClockTipRelationInfo> relationList;

    /// <summary>
    /// A null list returns null and changes nothing; entries are dereferenced without a check, so
    /// each must be non-null. With duplicate relations, the last match is shown and returned, while
    /// earlier matches keep their prior state.
    /// </summary>
    public WCGGGUIMonoClockTipRelationInfo setRelation(EWCGRelationType _relation)
    {
        if (relationList == null)
            return null;

        WCGGGUIMonoClockTipRelationInfo retInfo = null;

        for (int i = 0; i < relationList.Count; ++i)
        {
            if (relationList[i].relation == _relation)
            {
                retInfo = relationList[i];
            }
            else
            {
                ALUGUICommon.setGameObjDisable( relationList[i].generalGo );
                ALUGUICommon.setGameObjDisable( relationList[i].pointVec );

                ALUGUICommon.setSliderScale(relationList[i].fillObj, 0);
            }
        }

        if (retInfo != null)
        {
            ALUGUICommon.setGameObjEnable( retInfo.generalGo );
            ALUGUICommon.setGameObjEnable( retInfo.pointVec );

            ALUGUICommon.setSliderScale(retInfo.fillObj, 0);
        }

        return retInfo;
    }
}
