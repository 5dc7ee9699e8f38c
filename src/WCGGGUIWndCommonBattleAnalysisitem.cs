/*
 * Fills one player's row in a battle analysis table from a WCGTeamResult. setRefInfo writes the
 * player name, the head picture and three groups of statistic cells. Each cell is a label plus an
 * optional slider, sized by the team result's percentage for that statistic. The image wrappers
 * are built in _onWndInitDone from whichever mono references exist, so setRefInfo can draw the
 * head picture only after init has run. Reset releases only their textures, and discard drops the
 * wrappers. setColor picks the self-camp or enemy-camp decoration, separately from the data.
 */
using System.Collections.Generic;

public class WCGGGUIWndCommonBattleAnalysisitem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoCommonBattleAnalysisItem>
{
    /// <summary>
    /// Wraps analysisItemImage and stays null when the mono has no such image, which is why every
    /// use is null-checked.
    /// </summary>
    private WCGGuiWndSprite _m_wHeroSpriteWnd;
    /// <summary>
    /// Wraps analysisItemRawImage and receives the player's head picture in setRefInfo.
    /// </summary>
    private WCGGuiWndTexture _m_wPlayerTextureWnd;

    public WCGGGUIWndCommonBattleAnalysisitem(WCGGGUIMonoCommonBattleAnalysisItem _wnd) : base(_wnd)
    {
    }
    protected override void _onShowWnd()
    {
    }
    protected override void _onHideWnd()
    {
    }
    /// <summary>
    /// Releases the loaded textures but keeps the wrapper objects, unlike _onDiscard, which also
    /// drops them.
    /// </summary>
    protected override void _onReset()
    {
        if (null != _m_wHeroSpriteWnd)
        {
            _m_wHeroSpriteWnd.discardTexture();
        }
        if (null != _m_wPlayerTextureWnd)
        {
            _m_wPlayerTextureWnd.discardTexture();
        }
    }
    /// <summary>
    /// Each wrapper is discarded and its field nulled, so later reset or setRefInfo calls see null
    /// and skip it.
    /// </summary>
    protected override void _onDiscard()
    {
        if (null != _m_wHeroSpriteWnd)
        {
            _m_wHeroSpriteWnd.discard();
        }
        _m_wHeroSpriteWnd = null;

        if (null != _m_wPlayerTextureWnd)
        {
            _m_wPlayerTextureWnd.discard();
        }
        _m_wPlayerTextureWnd = null;
    }
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if(wnd.analysisItemImage != null)
        {
            _m_wHeroSpriteWnd = new WCGGuiWndSprite(wnd.analysisItemImage);
        }
        if(wnd.analysisItemRawImage != null)
        {
            _m_wPlayerTextureWnd = new WCGGuiWndTexture(wnd.analysisItemRawImage);
        }
    }

    public void setRefInfo(WCGTeamResult _teamResult)
    {
        // A missing link anywhere from window to analysis manager leaves the row untouched rather
        // than partly filled.
        if(wnd == null || _teamResult == null || _teamResult.Team == null || _teamResult.Team.DataAnalysisMgr == null)
        {
            return;
        }

        WCGBattleTeam team = _teamResult.Team;

        // 设置玩家名字
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.analysisItemName, team.Player.playerName);

        // 资源综合数据
        List<ResourceAnalysisItemData> resDataList = wnd.resourceDataList;
        if(resDataList != null)
        {
            ResourceAnalysisItemData resItemData = null;
            for(int i = 0; i < resDataList.Count; i++)
            {
                resItemData = resDataList[i];
                if(resItemData == null)
                {
                    continue;
                }

                // Score sums are shown as stored; every other resource type is divided by 100 for
                // display.
                if(resItemData.type == EWCGResouceType.SCORE)
                {
                    GarvaFen.ALUGUICommon.setLabelTxt(resItemData.infoText, team.DataAnalysisMgr.getResDataSumWithDataType(resItemData.type));
                }
                else
                {
                    GarvaFen.ALUGUICommon.setLabelTxt(resItemData.infoText, team.DataAnalysisMgr.getResDataSumWithDataType(resItemData.type) / 100);
                }
                
                // Slider visibility comes from the cell's own showSlid flag, while its fill comes
                // from the team result, so a hidden slider is still scaled.
                GarvaFen.ALUGUICommon.setGameObjEnable(resItemData.sld, resItemData.showSlid);
                GarvaFen.ALUGUICommon.setSliderScale(resItemData.sld, _teamResult.getResDataByPercent(resItemData.type));
            }
        }

        // 玩家英雄综合数据
        List<ActorDataItem> actorSumDataList = wnd.actorSumDataList;
        if(actorSumDataList != null)
        {
            ActorDataItem actorItemData = null;
            for(int i = 0; i < actorSumDataList.Count; i++)
            {
                actorItemData = actorSumDataList[i];
                if(actorItemData == null)
                {
                    continue;
                }
                // Level and NONE totals display unscaled. Other actor totals are cast to long and
                // then divided by 100L, which truncates, so a total of 12345 shows as 123.
                if(actorItemData.type == EWCGActorDataAnalysisType.LEVEL || actorItemData.type == EWCGActorDataAnalysisType.NONE)
                {
                    GarvaFen.ALUGUICommon.setLabelTxt(actorItemData.itemInfo, (long)team.DataAnalysisMgr.getAllActorSumDataWithType(actorItemData.type));
                }
                else
                {
                    GarvaFen.ALUGUICommon.setLabelTxt(actorItemData.itemInfo, (long)team.DataAnalysisMgr.getAllActorSumDataWithType(actorItemData.type) / 100L);
                }
                

                GarvaFen.ALUGUICommon.setGameObjEnable(actorItemData.sld, actorItemData.showSlid);
                GarvaFen.ALUGUICommon.setSliderScale(actorItemData.sld, _teamResult.getAllActorDataByPercent(actorItemData.type));
            }
        }

        PlayerDataItem playerItemData = null;
        // Player-level values are shown without the divide-by-100 scaling used by the two loops
        // above.
        for(int i = 0; i < wnd.playerDataList.Count; i++)
        {
            playerItemData = wnd.playerDataList[i];
            if(playerItemData == null)
            {
                continue;
            }
            GarvaFen.ALUGUICommon.setLabelTxt(playerItemData.itemInfoText, team.DataAnalysisMgr.getPlayerDataWithType(playerItemData.type));
            GarvaFen.ALUGUICommon.setGameObjEnable(playerItemData.sld, playerItemData.showSlid);
            GarvaFen.ALUGUICommon.setSliderScale(playerItemData.sld, _teamResult.getPlayerDataWithTypeByPercent(playerItemData.type));
        }
        
        if(_m_wPlayerTextureWnd != null)
        {
            _m_wPlayerTextureWnd.setTexture(team.Player.playerHeadPic);
        }
        
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.analysisItemName, team.Player.playerName);
        
        //设置是否是自己的信息
        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.selfShowList, team.Player.isCurPlayer);
    }

    /// <summary>
    /// After this call exactly one of the self-camp and enemy-camp object lists is enabled.
    /// </summary>
    public void setColor(bool _selfCamp)
    {
        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.selfCampGoList, _selfCamp);
        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.enemyCampGoList, !_selfCamp);
    }
}
