/*
 * Runs the building replacement popup on the addition layer as a lazily created singleton. Once
 * its mono is ready it captures the player's own battle team, builds a race arms grid sub window
 * and routes that grid's actor selection to the battle bar's replaceBuilding. Showing the window
 * fills the grid with NORMAL actors of the team's race, and the close button leaves the building
 * replace addition scene.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndBuildingReplace : _ATALBasicUIWnd<WCGGGUIMonoBuildingReplace>
{
	private static WCGGGUIWndBuildingReplace _g_instance = new WCGGGUIWndBuildingReplace();

	public WCGGGUIWndRaceArmsReplaceGrid _m_wRaceArmsSubWnd;

	public WCGBattleTeam _m_btTeam;

	public static WCGGGUIWndBuildingReplace instance
	{
		get
		{
			if (_g_instance == null)
			{
				_g_instance = new WCGGGUIWndBuildingReplace();
			}
			return _g_instance;
		}
	}

	protected override string _monoAssetPath
	{
		get
		{
			return WCGGGUIMonoBuildingReplace.assetPath;
		}
	}

	protected override string _monoObjName
	{
		get
		{
			return WCGGGUIMonoBuildingReplace.objName;
		}
	}

	protected override ALResourceCore _resourceCore
	{
		get
		{
			return WCGGameResCore.instance;
		}
	}

	protected WCGGGUIWndBuildingReplace()
		: base(EALUIWndLayer.ADDITION)
	{
	}

	protected override void _onShowWnd()
	{
		if (!(wnd == null) && _m_wRaceArmsSubWnd != null)
		{
			_m_wRaceArmsSubWnd.showWnd();
			// _m_btTeam is only assigned in _onWndInitDone, so this relies on init having run with
			// a mono present; a non-null grid implies that it has.
			_m_wRaceArmsSubWnd.setItemsList(_m_btTeam.RaceObj.raceId, EWCGActorType.NORMAL);
		}
	}

	protected override void _onHideWnd()
	{
	}

	protected override void _onReset()
	{
		if (_m_wRaceArmsSubWnd != null)
		{
			_m_wRaceArmsSubWnd.resetWnd();
		}
	}

	protected override void _onDiscard()
	{
		if (_m_wRaceArmsSubWnd != null)
		{
			_m_wRaceArmsSubWnd.discard();
		}
		// Dropping the reference makes later show and reset calls skip the grid until init builds
		// a new one.
		_m_wRaceArmsSubWnd = null;
	}

	protected override void _onWndInitDone()
	{
		if (!(wnd == null))
		{
			_m_btTeam = _AWCGGStageBattle.instance.BattleMgr.SelfTeam;
			if (wnd.monoRaceArmsGrid != null)
			{
				_m_wRaceArmsSubWnd = new WCGGGUIWndRaceArmsReplaceGrid(wnd.monoRaceArmsGrid);
				_m_wRaceArmsSubWnd.onSetActorSelect += _onReplaceActorBuilding;
			}
			ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
		}
	}

	public void _onReplaceActorBuilding(WCGActorRefObj _toCardRef, WCGActorLevel _toCardLevel)
	{
		if (_toCardRef != null && _toCardLevel != null)
		{
			WCGGGUIWndBattleBar.instance.replaceBuilding(_toCardRef, _toCardLevel);
		}
	}

	private void _onClickCloseBtn(GameObject _go)
	{
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBuildingReplace>.instance.quitScene();
	}
}
