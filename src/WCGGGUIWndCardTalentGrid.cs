/*
 * Keeps a reusable list of talent item windows in step with the city skills of an actor level.
 * Both fill overloads walk the level's main_city_skill_list_show, reuse existing windows by
 * position, add new ones when the list is too short, and then remove the surplus from the end. The
 * plain overload marks every talent locked, while the actor-based one unlocks talents by the layer
 * count of the military rank buff. The two-argument overload also stores the level and the card
 * level, so openCardSkillTip can later find a talent by skill id and raise the skill detail
 * message at that item's position.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using GarvaFen;

public class WCGGGUIWndCardTalentGrid : _ATALUGUISubWndBasicContainer<WCGGGUIMonoCardTalentItem,WCGGGUIMonoCardTalentGrid,WCGGGUIWndCardTalentItem>
{
    /* INSTANCE VARIABLE AREA - BEGIN */
	private EWCGGUIActorTalentUIType _m_eUIType;
    /// <summary>
    /// Mirrors the container's item windows in display order; the window at index i shows the i-th
    /// skill of the last fill.
    /// </summary>
    private List<WCGGGUIWndCardTalentItem> _m_lItemList;
    /// <summary>
    /// Set only by setItemsList(actorLevel, cardLevel); openCardSkillTip does nothing while it is
    /// null.
    /// </summary>
    private WCGActorLevel _m_alActorLevel;
    private int _m_iCardLevel;


    /* INSTANCE VARIABLE AREA - END */

    /* CLASS METHOD AREA - BEGIN */

    /* CLASS METHOD AREA - END */

    /* INSTANCE METHOD AREA - BEGIN */
    public WCGGGUIWndCardTalentGrid(WCGGGUIMonoCardTalentGrid _containerMono,EWCGGUIActorTalentUIType _type)
        : base(_containerMono)
    {
		_m_eUIType = _type;
        _m_lItemList = new List<WCGGGUIWndCardTalentItem>();

    }

    protected override WCGGGUIWndCardTalentItem _createItemWnd( WCGGGUIMonoCardTalentItem _itemMono )
    {
        // Passes the grid's UI type on, so every item uses the same condition layout.
        return new WCGGGUIWndCardTalentItem(_itemMono,_m_eUIType);
    }

    protected override void _onShowWnd()
    {

    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {
        
    }

    protected override void _onDiscard()
    {

    }

    protected override void _onWndInitDone()
    {

    }

    /// <summary>
    /// Keeps the card's level so a talent's detail can be opened for it (openCardSkillTip).
    /// </summary>
    public void setItemsList( WCGActorLevel _actorLevel, int _cardLevel )
    {
        _m_alActorLevel = _actorLevel;
        _m_iCardLevel = _cardLevel;
        setItemsList(_actorLevel);
    }

    /// <summary>
    /// 打开天赋技能详情：和点击主动技能一样发 ON_SELECT_VIEW_SKILL_DETAIL，位置是该天赋的位置
    /// </summary>
    public void openCardSkillTip( long _skillRefId )
    {
        // Requires the two-argument setItemsList to have been called first.
        if(_m_alActorLevel == null)
        {
            return;
        }
        for(int i = 0; i < _m_lItemList.Count; i++)
        {
            // Matches on the skill ref stored by the item's last successful setTalentItem; only
            // the first match raises the message.
            if(_m_lItemList[i] == null || _m_lItemList[i].skillRef == null || _m_lItemList[i].skillRef.id != _skillRefId)
            {
                continue;
            }
            Vector2 screenPos = RectTransformUtility.WorldToScreenPoint(WCGSingleton<WCGGame>.instance.mainCamera.fullCanvas.worldCamera, _m_lItemList[i].go.transform.position);
            // Sends the level id, the card level, the skill ref and the item's screen position,
            // using the same message as active skill detail.
            WinMsg.SendMsg(WinMsgType.ON_SELECT_VIEW_SKILL_DETAIL, _m_alActorLevel.id, _m_iCardLevel, _m_lItemList[i].skillRef, screenPos);
            return;
        }
    }

    public void setItemsList( WCGActorLevel _actorLevel )
    {
        if(_actorLevel == null)
        {
            return;
        }

		// Builds a new list typed as WCGActorSkill from the city skills; the level's own list is
		// not changed.
		List<WCGActorSkill> skillList = _actorLevel.main_city_skill_list_show.ConvertAll<WCGActorSkill>(delegate(WCGCityActorSkill _info) {
			return _info;
		});

        WCGGGUIWndCardTalentItem skillItemWnd = null;
        WCGActorSkill skillData = null;
        int iItemIndex = 0;
        int showItemCount = 0;
        for(iItemIndex = 0;iItemIndex < skillList.Count;iItemIndex++)
        {
            skillData = skillList[iItemIndex];
            // A null skill gets no window and is not counted as shown.
            if(skillData == null)
            {
                continue;
            }

            if(iItemIndex >= _m_lItemList.Count)
            {
                skillItemWnd = addItemWnd();
                if(skillItemWnd == null)
                {
                    // If the container cannot create a window, the skill is skipped and not
                    // counted.
                    continue;
                }

                _m_lItemList.Add(skillItemWnd);
            }
            else
            {
                skillItemWnd = _m_lItemList[iItemIndex];
            }

            // This overload has no condition actor, so every talent is shown locked.
            skillItemWnd.setTalentItem(skillData,false);
            showItemCount++;
        }

        // Windows beyond the number actually shown are removed, walking from the end so that
        // removing from the list does not skip any.
        for(iItemIndex = _m_lItemList.Count - 1;iItemIndex >= showItemCount;iItemIndex--)
        {
            skillItemWnd = _m_lItemList[iItemIndex];
            removeItemWnd(skillItemWnd);
            _m_lItemList.Remove( skillItemWnd );
        }
    }
	public void setItemsList( WCGActorRefObj _actorRef,WCGActorLevel _actorLevel,WCGActorLogic _conditionActor )
	{
        if(_actorRef == null || _actorLevel == null)
        {
            return;
        }

        // The level's list is read directly, without the copy the other overload makes.
        List<WCGCityActorSkill> skillList = _actorLevel.main_city_skill_list_show;

        int activationCount = 0;
        // The unlock count is the layer count of the configured military rank buff on the
        // condition actor; with no actor or no positive buff id it stays 0.
        if(_conditionActor != null && WCGSingleton<WCGRefCoreMgr>.instance.general.military_rank_buff_id > 0)
        {
            activationCount = _conditionActor.GetBuffLayer( WCGSingleton<WCGRefCoreMgr>.instance.general.military_rank_buff_id );
        }

        WCGGGUIWndCardTalentItem skillItemWnd = null;
        WCGCityActorSkill skillData = null;
        int iItemIndex = 0;
        int showItemCount = 0;
        for(iItemIndex = 0;iItemIndex < skillList.Count;iItemIndex++)
        {
            skillData = skillList[iItemIndex];
            if(skillData == null)
            {
                continue;
            }

            if(iItemIndex >= _m_lItemList.Count)
            {
                skillItemWnd = addItemWnd();
                if(skillItemWnd == null)
                {
                    continue;
                }

                _m_lItemList.Add(skillItemWnd);
            }
            else
            {
                skillItemWnd = _m_lItemList[iItemIndex];
            }

            // A talent unlocks when its zero-based idx is below the layer count: with 2 layers,
            // idx 0 and 1 show unlocked and idx 2 shows locked.
            skillItemWnd.setTalentItem( skillData,(skillData.idx + 1 <= activationCount) );
            showItemCount++;
        }

        // Same trailing cleanup as the other overload: windows from showItemCount onward are
        // removed, starting from the end.
        for(iItemIndex = _m_lItemList.Count - 1;iItemIndex >= showItemCount;iItemIndex--)
        {
            skillItemWnd = _m_lItemList[iItemIndex];
            removeItemWnd(skillItemWnd);
            _m_lItemList.Remove( skillItemWnd );
        }
	}
    /* INSTANCE METHOD AREA - END */
}
