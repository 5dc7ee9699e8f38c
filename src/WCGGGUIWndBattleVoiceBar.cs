/*
 * Wraps the battle voice bar UI. Once the prefab is initialised, it wraps the voice sub-window and
 * routes that sub-window's microphone and speaker toggles to WCGBattleVoiceMgr. On every show it
 * refreshes the sub-window and decides again whether voice is usable. The decision is kept in
 * _m_bIsEnableVoice, so isEnable reports it even when no voice sub-window exists, and setEnable
 * can also be called from outside to override it.
 */
using UnityEngine;

using GarvaFen;

//===================================================
public class WCGGGUIWndBattleVoiceBar : _AWCGGGUIBasicWnd<WCGGGUIMonoBattleVoiceBar>
{
	public WCGGGUIWndBattleVoiceBar()
		: base(EALUIWndLayer.NORMAL)
	{
		
	}
	
	/// <summary>
	/// Creates the shared window on first access and returns that same object afterwards.
	/// </summary>
	public static WCGGGUIWndBattleVoiceBar instance
	{
		get
		{
			if (_g_instance == null)
			{
				_g_instance = new WCGGGUIWndBattleVoiceBar();
			}

			return _g_instance;
		}
	}

	public bool isEnable
	{
		get { return _m_bIsEnableVoice; }
	}

	//===============================================
	protected override string _monoAssetPath
	{
		get { return WCGGGUIMonoBattleVoiceBar.assetPath; }
	}

	protected override string _monoObjName
	{
		get { return WCGGGUIMonoBattleVoiceBar.objName; }
	}
	
	protected override ALResourceCore _resourceCore
	{
		get { return WCGGameResCore.instance; }
	}

	//===================================================
	protected override void _onDiscard()
	{
		if (_m_wVoice != null)
		{
			_m_wVoice.discard();
		}
		_m_wVoice = null;
	}

	protected override void _onHideWnd()
	{
	}

	protected override void _onReset()
	{
		if (_m_wVoice != null)
		{
			_m_wVoice.resetWnd();
		}
	}

	protected override void _onShowWnd()
	{
		if (_m_wVoice != null)
		{
			_m_wVoice.showWnd();
		}

        // Runs on every show, so the enable state follows the battle that is current at show time
        // rather than an earlier one.
        showVoice();
	}

	protected override void _onWndInitDone()
	{
		if (null == wnd)
		{
			return;
		}

		if (null != wnd.voice)
		{
			_m_wVoice = new WCGGGUIWndCommonVoice(wnd.voice);
		}

        if (_m_wVoice != null)
        {
            _m_wVoice.onClickMicroBtn = _onClickMicroBtn;
            _m_wVoice.onClickSpeakerBtn = _onClickSpeakerBtn;
        }
	}

    private void showVoice()
    {
        if (_m_wVoice == null)
        {
            return;
        }

        _m_wVoice.refresh();

        // Voice is on only in a normal battle whose own camp lists more than one group. For
        // example, a camp with 2 groups and voice not disabled gets true; a single-group camp or
        // any other stage type gets false.
        if (_AWCGGStageBattle.instance is WCGGStageBattleNormal && _AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.campObj.group_list.Count > 1)
        {
            setEnable(!WCGSingleton<WCGYouMeMgr>.instance.isDisableVoice);
        }
        else
        {
            setEnable(false);
        }
    }

    void _onClickMicroBtn(bool _isOn)
    {
        WCGSingleton<WCGBattleVoiceMgr>.instance.setMicroOn(_isOn);
    }

    void _onClickSpeakerBtn(bool _isOn)
    {
        WCGSingleton<WCGBattleVoiceMgr>.instance.setSpeakerOn(_isOn);
    }

	public void setEnable(bool _isEnable)
	{
		// Stored before the null check, so isEnable stays accurate even without a voice
		// sub-window.
		_m_bIsEnableVoice = _isEnable;
		if (_m_wVoice == null)
		{
			return;
		}
		_m_wVoice.setIsEnableVoice(_isEnable);
	}

	//================================
	private bool _m_bIsEnableVoice;
	private static WCGGGUIWndBattleVoiceBar _g_instance;
    private WCGGGUIWndCommonVoice _m_wVoice;
}
