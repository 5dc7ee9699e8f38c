/*
 * A sub-window for a skill release tip with a skill icon, a rolling slider, a countdown label and
 * an Animation. setSkillReleaseShowTipUI picks the node for a relation type from the mono, plays
 * its "start" clip, loads the icon, sets the rolling mode, and keeps the slider and countdown
 * label. refresh then updates both on each call. showSkillBreak marks an interruption: it shows
 * the stop tag, hides the slider and plays "stop". Both texture overrides return null.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIWndSkillReleaseTipItem  : _ATALBasicUISubWnd<WCGGGUIMonoSkillReleaseTipUI>
{
    private WCGGuiWndSprite _m_wtIconSKill;

    private Slider _m_lSlider;
    private RectTransform _m_rtPointVec;
    private Animation _m_aAnim;

    public Text countDownText;

    public WCGGGUIWndSkillReleaseTipItem(WCGGGUIMonoSkillReleaseTipUI _wnd) : base(_wnd)
    {
        _m_lSlider = null;
        _m_rtPointVec = null;
        _m_wtIconSKill = null;
    }

    protected override Texture _defaultReplaceTexture
    {
        get { return null; }
    }

    protected override _AALUITextureCacheMgr _textureCacheMgr
    {
        get { return null; }
    }

    protected override void _onShowWnd()
    {

    }

    protected override void _onHideWnd()
    {
    }


    protected override void _onReset()
    {
        if (null != _m_wtIconSKill)
        {
            _m_wtIconSKill.discardTexture();
        }

        _m_rtPointVec = null;
    }

    protected override void _onDiscard()
    {
        if (null != _m_wtIconSKill)
        {
            _m_wtIconSKill.discard();
        }
 
        _m_wtIconSKill = null;
        _m_rtPointVec = null;
    }


    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        setScale(1.0f);
    }

    public void refresh(float _process, float _countDownTime)
    {
        if (null != _m_lSlider)
        {
            ALUGUICommon.setSliderScale(_m_lSlider, _process);
        }
        // The countdown arrives in milliseconds and is shown as seconds with one decimal: 2500
        // becomes "2.5S".
        ALUGUICommon.setLabelTxt(countDownText,string.Format("{0:F1}S", _countDownTime / 1000.0f));
        if (null != _m_rtPointVec)
        {
            _m_rtPointVec.localEulerAngles = Vector3.back*(360*_process);
        }
    }

    public void setSkillReleaseShowTipUI(EWCGRelationType _relation, EWCGSkillRollingTimeType _rollingTimeType,WCGGSpriteIndex _skillTextureIndex)
    {
        if (null == wnd)
        {
            return;
        }

        var relationNode = wnd.setRelation(_relation);
        // With no node, the slider and icon are cleared, while the animation and countdown label
        // from an earlier node are kept.
        if (relationNode == null)
        {
            _m_lSlider = null;
            _m_wtIconSKill = null;
        }
        else
        {
            _m_aAnim = relationNode.anim;
            _chgShowState("start");
            ALUGUICommon.setUIObjScale(relationNode.rollingSld, 1.0f);
            // Each call that finds a node wraps the node's image in a new sprite wrapper.
            _m_wtIconSKill = new WCGGuiWndSprite(relationNode.skillImage);
            _m_wtIconSKill.setTexture(_skillTextureIndex);
            relationNode.chgShowWithRollingType(_rollingTimeType);
            // The slider is kept after being scaled to full size, so refresh and showSkillBreak
            // can act on it.
            _m_lSlider = relationNode.rollingSld;

            countDownText = relationNode.rollingCountDownTimeText;
        }
    }

    public void showSkillBreak()
    {
        // The break is shown by scale alone: the stop tag goes to 1 and the slider to 0 before the
        // stop clip plays.
        ALUGUICommon.setUIObjScale(wnd.stopTagGo,1.0f);

        ALUGUICommon.setUIObjScale(_m_lSlider, 0.0f);

        _chgShowState("stop");
    }

    private void _chgShowState(string _key)
    {
        // Until a node has supplied an Animation, state changes are skipped.
        if (_m_aAnim == null)
        {
            return;
        }
        _m_aAnim.Play(_key);
    }

    public void setScale(float _scale = 1.0f)
    {
        if (wnd == null)
        {
            return;
        }

        ALUGUICommon.setUIObjScale(wnd, _scale);
    }
}
