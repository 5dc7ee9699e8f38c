/*
 * Singleton notice window on the NORMAL layer that shows the current before-notice one sub-page at
 * a time. It uses a nested WCGGGUIWndNoticeInfo sub-window, created when the mono is ready, and
 * forwards show, reset and discard to it. refreshWindow writes the subject and the sub-page at the
 * scene's noticeSubContentIdx. The close button advances that index and quits the scene when no
 * page remains. Otherwise it plays the hide animation and hides; a one-shot hide delegate then
 * plays the show animation and re-shows the window on the new page.
 */
using System;
using GarvaFen;
using UnityEngine;

public class WCGPGUIWndNotice : _ATALBasicUIWnd<WCGPGUIMonoNotice>
{
    private static WCGPGUIWndNotice _g_instance = new WCGPGUIWndNotice();
    public static WCGPGUIWndNotice instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGPGUIWndNotice();
            }
            return _g_instance;
        }
    }

    protected WCGPGUIWndNotice()
    :base (EALUIWndLayer.NORMAL)
    {
    }


    protected override string _monoAssetPath
    {
        get { return WCGPGUIMonoNotice.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGPGUIMonoNotice.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGPlatResCore.instance; }
    }




    protected override void _onShowWnd()
    {
        if (_m_wNoticeInfoWnd != null)
        {
            _m_wNoticeInfoWnd.showWnd();
        }
    }

    protected override void _onHideWnd()
    {
        // The delegate runs once and is then dropped, so each registration fires on the next hide
        // only.
        if (_m_dOnWndHide != null)
        {
            _m_dOnWndHide();
            _m_dOnWndHide = null;
        }
    }

    protected override void _onReset()
    {
        if (_m_wNoticeInfoWnd != null)
        {
            _m_wNoticeInfoWnd.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wNoticeInfoWnd != null)
        {
            _m_wNoticeInfoWnd.discard();
        }

        // The sub-window is nulled after discard, so later show or reset calls skip it until init
        // creates a new one.
        _m_wNoticeInfoWnd = null;
        _m_dOnWndHide = null;
    }

    protected override void _onWndInitDone()
    {
        if (wnd == null)
        {
            return;
        }

        if (wnd.monoNoticeInfo != null)
        {
            // The sub-window exists only if the mono has a notice-info part; refreshWindow and
            // _onShowWnd skip it otherwise.
            _m_wNoticeInfoWnd = new WCGGGUIWndNoticeInfo(wnd.monoNoticeInfo);
        }

        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
    }


    /// <summary>
    /// _notice.content is read without a null check whenever the sub-window exists, so callers must
    /// pass a notice that has content.
    /// </summary>
    public void refreshWindow(NoticeInfo _notice)
    {
        _m_niNotice = _notice;
        if (_m_wNoticeInfoWnd != null)
        {
            _m_wNoticeInfoWnd.setNoticeSubject(_notice.content.subject);
            _m_wNoticeInfoWnd.setNoticeContent(_notice.content.getSubContent
                                                (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBefroeNotice>.instance.noticeSubContentIdx));
        }
    }

    /// <summary>
    /// Null actions are ignored; others are chained with +=, so several callers are each notified
    /// on the next hide.
    /// </summary>
    public void regHideDelegate(Action _action)
    {
        if (_action == null)
        {
            return;
        }

        if (_m_dOnWndHide == null)
        {
            _m_dOnWndHide = _action;
        }
        else
        {
            _m_dOnWndHide += _action;
        }
    }

    protected void _onClickCloseBtn(GameObject _go)
    {
        // 有多页公告 
        if (_m_niNotice == null || _m_niNotice.content == null)
        {
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBefroeNotice>.instance.quitScene();
        }
        else
        {
            NoticeContent tmpContent = _m_niNotice.content;
            // The pre-increment moves the shared scene index before the lookup. For example, from
            // page 0 it requests page 1; a null result means the last page has already been shown.
            NoticeSubContent nextSubContent = tmpContent.getSubContent(++_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBefroeNotice>.instance.noticeSubContentIdx);
            if (nextSubContent == null)
            {
                _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBefroeNotice>.instance.quitScene();
            }
            else
            {
                // 播放动画
                instance.regHideDelegate(() => playAnim("show", wnd.show_anim_time, () =>
                {
                    instance.showWnd();
                    instance.refreshWindow(_m_niNotice);
                }));
                // Order matters: the hide delegate is registered first, then hideWnd runs after
                // hide_anim_time. That triggers _onHideWnd, which plays the show animation and
                // finally re-shows and refreshes with the advanced index.
                playAnim("hide", wnd.hide_anim_time, hideWnd);
            }
        }
    }

    /// <summary>
    /// Needs wnd loaded. With no Animation component the callback runs at once. Otherwise any
    /// running clip is stopped, the named clip plays, and the callback is scheduled through the
    /// mono task manager after _animTime, whatever the clip's real length.
    /// </summary>
    public void playAnim(string _animName, float _animTime, Action _onAnimDone)
    {
        if (wnd.wndAnim == null)
        {
            // 动画为空直接执行Action
            if (_onAnimDone != null)
            {
                _onAnimDone();
            }
        }
        else
        {
            // 动画不为空则播放动画
            if (wnd.wndAnim.isPlaying)
            {
                wnd.wndAnim.Stop();
            }

            wnd.wndAnim.Play(_animName);

            // 动画播放完成之后执行最后的委托
            if (_onAnimDone != null)
            {
                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(_onAnimDone), _animTime);
            }
        }
    }

    /// <summary>
    /// Notice last passed to refreshWindow; the close button pages through its content.
    /// </summary>
    protected NoticeInfo _m_niNotice;

    protected WCGGGUIWndNoticeInfo _m_wNoticeInfoWnd;

    /// <summary>
    /// Multicast hide callback, cleared after it fires and on discard.
    /// </summary>
    protected System.Action _m_dOnWndHide;

}
