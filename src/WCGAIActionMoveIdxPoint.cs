/*
 * Defines an AI action that walks the actor toward a map point looked up by a configured index,
 * through ActorPath.MoveToPos with zero range. It reports DEAL_SUC when the move is accepted, and
 * FAIL when there is no target, no point for the index or a refused move. read parses the index
 * from an integer string.
 */
using UnityEngine;

public class WCGAIActionMoveIdxPoint : _AWCGBasicAIAction
{
    private int _m_iPointIdx;

    public WCGAIActionMoveIdxPoint()
    {
    }

    public override EWCGAIActionType actionType
    {
        get { return EWCGAIActionType.MOV_IDX; }
    }

    public override bool needShowEnemyView
    {
        get { return false; }
    }

    protected override EWCGAIActionRes _dealAction(_AWCGAIBasicTarInfo _tarInfo, WCGActorAI _ai, long _timeline)
    {
        if (_tarInfo == null || !_tarInfo.enable(_ai))
        {
            return EWCGAIActionRes.FAIL;
        }

        DLMapPos idxPos = _ai.actor.getPosByIndex(_m_iPointIdx);
        // getPosByIndex yields null for an index without a point; the action then fails instead of
        // moving.
        if (object.ReferenceEquals(null, idxPos))
        {
            return EWCGAIActionRes.FAIL;
        }

        if (_ai.ActorPath.MoveToPos(idxPos, 0, _timeline))
        {
            // An accepted move is reported as DEAL_SUC, not the DONE_SUC that the one-call effect
            // and cast actions return.
            return EWCGAIActionRes.DEAL_SUC;
        }

        return EWCGAIActionRes.FAIL;
    }

    public static WCGAIActionMoveIdxPoint read(string _infoStr)
    {
        WCGAIActionMoveIdxPoint action = new WCGAIActionMoveIdxPoint();
        try
        {
            action._m_iPointIdx = int.Parse(_infoStr);
            return action;
        }
        catch (System.Exception ex)
        {
            // Parse errors are logged with the raw string and read returns null.
            Debug.LogError("Error Format for AI Action - MOV_IDX_POINT example: enum:point_Idx, Error Str: " + _infoStr);
        }

        return null;
    }
}
