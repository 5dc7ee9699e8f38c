/*
 * Aims a team skill at a map cell under a screen point. RefreshSkill projects the point onto the
 * ground plane and rounds it to a cell. It moves the range tag and op bar only when that cell
 * changes. Dragging keeps the point near the screen centre, while an inertia task pans the camera
 * whenever the point rests at that limit. ConfirmSkill checks cooldown and cost before sending the
 * cell, and ClearSelect releases the tag.
 */
using UnityEngine;

public class WCGUseSkill : WCGSingleton<WCGUseSkill>
{
    private int _m_iOpSerialize;

    private _AWCGBasicRangeTagMono _m_sRangeTag;
    private TeamSkillObj _m_sSkillObj;
    private DLMapPos _m_vHitPos = new DLMapPos();
    private DLMapPos _m_vCreatePoint = new DLMapPos();
    private Vector2 _m_vScreenPos;
    private float _m_tempValue;

    public WCGUseSkill()
    { }

    public GameObject SkillGo { get { return null == _m_sRangeTag ? null : _m_sRangeTag.gameObject; } }
    public Vector2 screenPos { get { return _m_vScreenPos; } }

    public int OpSerialize { get { return _m_iOpSerialize; } }

    public void SelectSkill(TeamSkillObj _skill)
    {
        _m_sSkillObj = _skill;

        _m_vScreenPos = new Vector2(Screen.width * 0.5f, Screen.height * 0.5f);
        // Setting the hit cell to (-100,-100) makes the next RefreshSkill treat any cell as new.
        _m_vHitPos.set(-100, -100);

        if (null != WCGGGUIWndBattleBar.instance.SkillSubWnd)
        {
            _AWCGBasicRangeTagMono prefab = WCGGameCommonInfo.instance.obj.team_skill_prefab;
            // The tag is created only once and reused until ClearSelect releases it.
            if (null == _m_sRangeTag && null != prefab) { _m_sRangeTag = GameObject.Instantiate<_AWCGBasicRangeTagMono>(prefab); }
        }

        if (null != _m_sRangeTag)
        {
            _m_sRangeTag.setWidth(_m_sSkillObj.SkillRef.radius / 100f);
        }

        WCGSingleton<WCGBattleCameraControl>.instance.addDragOpSerialize();
        AddOpSerialize();
        RefreshSkill();
    }

    public void StartDragSkill()
    {
        AddOpSerialize();
        // The task captures the serial after this bump, so EndDragSkill, ClearSelect or a later
        // select stops it.
        GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(new InertiaDragSkillTask(_m_iOpSerialize));
    }
    public void EndDragSkill()
    {
        AddOpSerialize();
    }
    public void dragSkill(Vector2 _screenPos)
    {
        _m_vScreenPos = _screenPos;
        // Keeps each axis within an eighth of the screen size from the centre. For example, on a
        // 1920-wide screen, x 1500 is 540 past the centre and over the 240 limit, so x becomes
        // 1200.
        _m_tempValue = _m_vScreenPos.x - Screen.width * 0.5f;
        if (_m_tempValue > Screen.width * 0.125f)
        {
            _m_vScreenPos.x = Screen.width * 0.5f + Screen.width * 0.125f;
        }
        else if (_m_tempValue < -Screen.width * 0.125f)
        {
            _m_vScreenPos.x = Screen.width * 0.5f - Screen.width * 0.125f;
        }

        _m_tempValue = _m_vScreenPos.y - Screen.height * 0.5f;
        if (_m_tempValue > Screen.height * 0.125f)
        {
            _m_vScreenPos.y = Screen.height * 0.5f + Screen.height * 0.125f;
        }
        else if (_m_tempValue < -Screen.height * 0.125f)
        {
            _m_vScreenPos.y = Screen.height * 0.5f - Screen.height * 0.125f;
        }

        RefreshSkill();
    }

    public void AddOpSerialize()
    {
        ++_m_iOpSerialize;
    }

    public void RefreshSkill()
    {
        if (null == WCGGGUIWndBattleBar.instance.SkillSubWnd) return;
        Vector3 p = GetPos(_m_vScreenPos);
        int tvx = DLCommon.toInt(p.x);
        int tvy = DLCommon.toInt(p.z);
        // Skips all updates while the rounded cell is unchanged.
        if (_m_vHitPos.equals(tvx, tvy)) return;

        _m_vHitPos.set(tvx, tvy);
        _m_vCreatePoint.set(tvx, tvy);

        if (null != _m_sRangeTag) { _m_sRangeTag.setPos(_m_vCreatePoint.ToVector3(_AWCGGStageBattle.instance.BattleMgr.Map)); }

        WCGGGUIWndUseTeamSkillOpBar.instance.setWndPosByWorldPos(p);
    }

    private Vector3 GetPos(Vector2 _screenPos)
    {
        Ray rayCast = WCGCameraController.instance.controlCamera.ScreenPointToRay(_screenPos);
        Vector3 upV = WCGCameraController.instance.controlCamera.transform.forward.normalized;
        Vector3 p = rayCast.GetPoint(0);
        return p - p.y / upV.y * upV;
    }

    public void onDragScreenPos(Vector2 _screenPos)
    {
        // An unchanged point does nothing, and any real move hides the cancel button.
        if (_m_vScreenPos.x == _screenPos.x && _m_vScreenPos.y == _screenPos.y) return;

        WCGGGUIWndUseTeamSkillOpBar.instance.showCancelButton(false);

        _m_vScreenPos = _screenPos;
        RefreshSkill();
    }
    public void MoveScreenPosToByCamera(Vector2 _screenPos)
    {
        if (_m_vScreenPos.x == _screenPos.x && _m_vScreenPos.y == _screenPos.y) return;
        // Pans the camera by the ground distance between the two projected points. The stored
        // screen point is left as it is.
        WCGSingleton<WCGBattleCameraControl>.instance.MoveDelta(GetPos(_screenPos) - GetPos(_m_vScreenPos));
    }

    public bool ConfirmSkill()
    {
        if (null == _m_sSkillObj) return false;

        // Cooldown is checked before cost, and skills usable for free skip the cost check.
        if (!_m_sSkillObj.isCdEnable())
        {
            _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*SKILLCDING"));
            return false;
        }

        if (!_m_sSkillObj.CanFreeUse())
        {
            if (!_m_sSkillObj.SkillMgr.Team.ResourceMgr.OperationEnough(_m_sSkillObj.costType, _m_sSkillObj.reset_cost))
            {
                _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*SKILL_RES_NOT_ENOUGH"));
                return false;
            }
        }

        WCGSingleton<WCGBattleInteract>.instance.UseTeamSkill(_m_sSkillObj.SkillMgr.Team, _m_sSkillObj, _m_vCreatePoint);

        return true;
    }

    public void ClearSelect()
    {
        AddOpSerialize();
        _m_sSkillObj = null;
        GarvaFen.ALCommon.releaseGameObj(_m_sRangeTag);
        _m_sRangeTag = null;
    }
}

public class InertiaDragSkillTask : GarvaFen._IALBaseMonoTask
{
    private int _m_iSerialize;
    private float _m_tempValue;
    private Vector2 _m_tempMoveCameraPos;
    public InertiaDragSkillTask(int _serialize)
    {
        _m_iSerialize = _serialize;
    }
    public void deal()
    {
        // Ends itself once the serial has moved on.
        if (_m_iSerialize != WCGSingleton<WCGUseSkill>.instance.OpSerialize) return;

        _m_tempMoveCameraPos = WCGSingleton<WCGUseSkill>.instance.screenPos;
        // At or beyond the limit, the target point moves back toward the centre by a third of the
        // screen per unscaled second, and the camera pans by the ground difference. At 60 fps on a
        // 1920-wide screen, that is about 10.7 pixels per frame.
        _m_tempValue = WCGSingleton<WCGUseSkill>.instance.screenPos.x - Screen.width * 0.5f;
        if (_m_tempValue >= Screen.width * 0.125f)
        {
            _m_tempMoveCameraPos.x -= Screen.width * Time.unscaledDeltaTime / 3f;
        }
        else if (_m_tempValue <= -Screen.width * 0.125f)
        {
            _m_tempMoveCameraPos.x += Screen.width * Time.unscaledDeltaTime / 3f;
        }

        _m_tempValue = WCGSingleton<WCGUseSkill>.instance.screenPos.y - Screen.height * 0.5f;
        if (_m_tempValue >= Screen.height * 0.125f)
        {
            _m_tempMoveCameraPos.y -= Screen.height * Time.unscaledDeltaTime / 3f;
        }
        else if (_m_tempValue <= -Screen.height * 0.125f)
        {
            _m_tempMoveCameraPos.y += Screen.height * Time.unscaledDeltaTime / 3f;
        }

        WCGSingleton<WCGUseSkill>.instance.MoveScreenPosToByCamera(_m_tempMoveCameraPos);

        GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(this);
    }
}
