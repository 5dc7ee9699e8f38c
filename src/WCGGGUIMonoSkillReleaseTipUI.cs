/*
 * Skill release tip UI keyed by relation type. setRelation sets the stop tag's scale to zero,
 * shows only the matching entry's objects and returns that entry. Each entry carries an animation,
 * a rolling slider, an image, countdown text and rolling sub-states, which chgShowWithRollingType
 * switches.
 */
using GarvaFen;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoSkillReleaseTipUI : _AALBasicUIWndMono
{
    [Serializable]
    public class WCGGGUIMonoSkillReleaseShowRelationInfo
    {
        public EWCGRelationType relation;

        public Animation anim;
        public Slider rollingSld;
        public Image skillImage;
        public Text rollingCountDownTimeText;

        public List<GameObject> goShowList;

        public List<WCGGGUIMonoSkillReleaseShowRollingTypeInfo> rollingTypeInfoList;

        /// <summary>
        /// A null list does nothing, and null entries are skipped. Each entry's objects are enabled
        /// exactly when its rollingType equals the argument, so with entries A and B, passing B
        /// hides A's objects and shows B's.
        /// </summary>
        public void chgShowWithRollingType( EWCGSkillRollingTimeType _rollingType )
        {
            if (rollingTypeInfoList == null)
                return;

            for (int i = 0; i < rollingTypeInfoList.Count; ++i)
            {
                var item = rollingTypeInfoList[i];
                if (item == null)
                    continue;

                ALUGUICommon.setGameObjEnable( item.goShowList, item.rollingType == _rollingType );
            }
        }
    }
    [Serializable]
    public class WCGGGUIMonoSkillReleaseShowRollingTypeInfo
    {
        public EWCGSkillRollingTimeType rollingType;
        public List<GameObject> goShowList;
    }

    public GameObject stopTagGo;
    public List<WCGGGUIMonoSkillReleaseShowRelationInfo> relationList;

    /// <summary>
    /// A null list returns null before the stop tag is touched. Null entries are skipped, and with
    /// duplicate relations the last match is shown and returned while earlier ones keep their
    /// state.
    /// </summary>
    public WCGGGUIMonoSkillReleaseShowRelationInfo setRelation(EWCGRelationType _relation)
    {
        if (relationList == null)
            return null;

        ALUGUICommon.setUIObjScale( stopTagGo, 0 );

        WCGGGUIMonoSkillReleaseShowRelationInfo retInfo = null;

        for (int i = 0; i < relationList.Count; ++i)
        {
            var item = relationList[i];
            if (item == null)
                continue;

            if (item.relation == _relation)
            {
                retInfo = item;
            }
            else
            {
                ALUGUICommon.setGameObjEnable( item.goShowList, false );
            }
        }

        if (retInfo != null)
            ALUGUICommon.setGameObjEnable( retInfo.goShowList, true );

        return retInfo;
    }
}
