/*
 * Runs one pooled blood bar over an actor. Once the mono is ready it wraps the rank and unit-type
 * icon images in sprite windows. `setBarValue` fills the parts that stay fixed for an actor
 * (icons, level, SP maximum, bar size) and ends by calling `refreshBarValue`, which redraws the
 * HP, SP and shield fills and can be called alone on later updates. `relation` records which pool
 * the bar came from, so it can be pushed back to that same pool.
 */
using GarvaFen;
using UnityEngine;

//================================================================
public class WCGGGUIWndBloodBar : _ATALBasicUISubWnd<WCGGGUIMonoBloodBar>
{
    public Vector2 vOffset = Vector2.zero;
    /// <summary>
    /// Written by `WCGGGUIWndBloodNoOp` when the bar is popped and read when it is pushed, so pop
    /// and push pick the same relation-specific pool.
    /// </summary>
    private EWCGRelationType _m_eRelation;
	public EWCGRelationType relation
    {
		get
        {
			return _m_eRelation;
		}
		set {
			_m_eRelation = value;
		}
	}

	// 军衔
	private WCGGuiWndSprite _m_wIconSubWnd;
	// 血条图标（兵种图标）
	private WCGGuiWndSprite _m_wBloodIconSubWnd;


    //================================================================
    public WCGGGUIWndBloodBar(WCGGGUIMonoBloodBar _wnd)
        :base(_wnd)
    {

    }

	//================================================================
	protected override void _onShowWnd()
    {
	}

	//================================================================
	protected override void _onHideWnd()
    {
	}

	//================================================================
	protected override void _onReset()
    {
		// Reset only frees the textures and keeps the sprite wrappers for the next actor, whereas
		// discard destroys the wrappers and nulls them.
		if(null != _m_wIconSubWnd)
        {
			_m_wIconSubWnd.discardTexture();
		}
		if (null != _m_wBloodIconSubWnd)
		{
			_m_wBloodIconSubWnd.discardTexture();
		}
	}

	//================================================================
	protected override void _onDiscard()
    {
		if(null != _m_wIconSubWnd)
        {
			_m_wIconSubWnd.discard();
		}
		_m_wIconSubWnd = null;
		if (null != _m_wBloodIconSubWnd)
		{
			_m_wBloodIconSubWnd.discard();
		}
		_m_wBloodIconSubWnd = null;
	}

    //================================================================
    protected override void _onWndInitDone()
    {
        if(null == wnd)
        {
            return;
        }
	
		if(null != wnd.imgMilitaryRank)
        {
			_m_wIconSubWnd = new WCGGuiWndSprite(wnd.imgMilitaryRank);
		}

		// 血条图标
		if(null != wnd.iconImage)
		{
			_m_wBloodIconSubWnd = new WCGGuiWndSprite(wnd.iconImage);
		}

		// New bars start at scale 1.0 until a caller sets another.
		setScale();
    }

    //================================================================
    public void setBarValue(WCGActorLogic _Logic)
    {
        if (null == wnd || _Logic == null)
        {
            return;
        }


		// 血条图标（兵种图标）
		if (null != _m_wBloodIconSubWnd)
		{
			_m_wBloodIconSubWnd.showWnd();
			// The icon is shown and its texture set again on every `setBarValue`, so a reused bar
			// picks up the new actor's icon.
			_m_wBloodIconSubWnd.setTexture(_Logic.ActorRef.blood_icon);
            
		}

		if (null != wnd.sldSP)
        {
	        // The SP slider maximum is counted in grids, not raw SP: MaxSP 300 with `perGridSp`
	        // 100 gives a `maxValue` of 3.
	        wnd.sldSP.maxValue = _Logic.valueMgr.MaxSP / wnd.perGridSp;
        }
        ALUGUICommon.setLabelTxt(wnd.txtLevel, _Logic.ActorLevel.level);
	
		WCGMilitaryRank Rank = _Logic.getMilitaryRank();  // 设置军衔
		// The rank object is hidden when the actor has no rank, and also when the prefab had no
		// rank image to wrap.
		if(Rank != null && _m_wIconSubWnd != null)
        {
			ALUGUICommon.setGameObjEnable(wnd.millitaryRankGo, true);
			_m_wIconSubWnd.showWnd();
			_m_wIconSubWnd.setTexture(Rank.icon);
		}
        else
        {
			ALUGUICommon.setGameObjEnable(wnd.millitaryRankGo, false);
		}
        // The HP slider is sized per actor type from the actor ref's `blood_length` and
        // `blood_widgth`.
        ALUGUICommon.setUIObjScale(wnd.sldBlood, new Vector2(_Logic.ActorRef.blood_length,_Logic.ActorRef.blood_widgth));
        refreshBarValue(_Logic);
    }

    //================================================================
    public void refreshBarValue(WCGActorLogic _Logic)
    {
        if (null == wnd || _Logic == null)
        {
            return;
        }
	
        if (null != wnd.targetImage)
        {
            // The UV width is SP measured in grids. With SP 200 and `perGridSp` 100, the rect is 2
            // UV units wide, so the texture spans two grid widths.
            wnd.targetImage.uvRect = new Rect(0, 0, _Logic.valueMgr.SP / wnd.perGridSp, 1.0f);
        }
	    // The whole SP bar is hidden for actors whose MaxSP is zero or less.
	    ALUGUICommon.setGameObjEnable(wnd.spBarGo, _Logic.valueMgr.MaxSP>0);
	    ALUGUICommon.setSliderScale(wnd.sldSP, _Logic.valueMgr.SP/ wnd.perGridSp);
        ALUGUICommon.setSliderScale(wnd.sldBlood, _Logic.valueMgr.HpRate);
        if(null != wnd.sldBlood_shield)
        {
            // Whether the shield slider shows depends on `BuffMgr.TotalShield` being exactly 0,
            // while its fill comes from `valueMgr.SHieldHpRate`.
            if (_Logic.BuffMgr.TotalShield == 0)
            {
                ALUGUICommon.setGameObjEnable(wnd.sldBlood_shield, false);
            }
            else
            {
                ALUGUICommon.setGameObjEnable(wnd.sldBlood_shield, true);
                ALUGUICommon.setSliderScale(wnd.sldBlood_shield, _Logic.valueMgr.SHieldHpRate);
            }
        }
    }

    //==============================================
    public void setScale(float _scale = 1.0f)
    {
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.setUIObjScale(wnd, _scale);
    }
}
