/*
 * Last panel of the season settlement sequence. It shows the previous season in its title and the
 * reset grade on an owned grade icon sub-window. Its close button quits the settlement addition
 * scene instead of only hiding the panel.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndNewSeaonGradeReset : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoNewSeaonGradeReset>
{

    private WCGGGUIWndGradeIcon _m_wGradeIcon;


    public WCGGGUIWndNewSeaonGradeReset (WCGGGUIMonoNewSeaonGradeReset _wnd) : base(_wnd)
    {

    }


    protected override void _onShowWnd ()
    {
    }

    protected override void _onHideWnd ()
    {
    }


    protected override void _onReset ()
    {
        if (null != _m_wGradeIcon)
        {
            _m_wGradeIcon.resetWnd();
        }
    }

    protected override void _onDiscard ()
    {
        if (null != _m_wGradeIcon)
        {
            _m_wGradeIcon.discard();
        }
        _m_wGradeIcon = null;
    }

    protected override void _onWndInitDone ()
    {
        if (null == wnd)
        {
            return;
        }


        if (null != wnd.monoGradeIcon)
        {
            _m_wGradeIcon = new WCGGGUIWndGradeIcon(wnd.monoGradeIcon);
        }


        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
    }


    public void showSeasonReset (WCGSeasonResult _result)
    {
        if (null == _result)
        {
            return;
        }

        ALUGUICommon.setLabelTxt(wnd.txtTitle, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*season_reset_grade_title", _result.lastSeasonId));

        if (null != _m_wGradeIcon)
        {
            // The grade icon is set to resetGrades with both other arguments zero, the same call
            // pattern the grade settlement panel uses.
            _m_wGradeIcon.setGrades(_result.resetGrades, 0, 0);
        }

    }

    private void _onClickCloseBtn (GameObject _go)
    {
        // Closing ends the whole scene. This panel has no hide callback, so no step follows it.
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneQualifyingSeasonSettlement>.instance.quitScene();
    }
}
