/*
 * Shows a team lineup as a row of portrait items. Every fill clears the container and adds one
 * item per icon, in order. The actor-id and lineup-member overloads only turn their input into an
 * icon list and pass it to the icon overload.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;

public class WCGGGUIWndTeamLineupGrid:_ATALUGUISubWndBasicContainer<WCGGGUIMonoTeamLineupGridItem,WCGGGUIMonoTeamLineupGrid,WCGGGUIWndTeamLineupGridItem>
{
    public WCGGGUIWndTeamLineupGrid(WCGGGUIMonoTeamLineupGrid _containerMono)
        : base(_containerMono)
    {
        
    }

    protected override  WCGGGUIWndTeamLineupGridItem _createItemWnd(WCGGGUIMonoTeamLineupGridItem _itemMono)
    {
        // Each item wraps its mono and manages its own portrait texture.
        WCGGGUIWndTeamLineupGridItem item = new WCGGGUIWndTeamLineupGridItem(_itemMono);
        return item;
    }

    protected override void _onDiscard()
    {
        
    }

    protected override void _onHideWnd()
    {
        
    }

    protected override void _onReset()
    {
    }

    protected override void _onShowWnd()
    {
        
    }

    protected override void _onWndInitDone()
    {
        
    }

    public void setTeamLineupData(List<WCGGTextureIndex> _list)
    {
        if (null == _list)
        {
            return;
        }
        // Clearing first rebuilds the row from scratch, so items from an earlier, longer lineup do
        // not remain.
        clearAll();
        for (int i = 0; i < _list.Count; i++)
        {
            WCGGGUIWndTeamLineupGridItem rowWnd = addItemWnd();
            // If the container cannot create an item, the remaining icons are not shown.
            if (rowWnd == null)
                return;

            rowWnd.setIcon( _list[i] );
        }

    }

    /// <summary>
    /// Shows the portraits of the given actor ids; ids with no actor ref are left out.
    /// </summary>
    public void setTeamLineupData(List<long> _actorIds)
    {
        if (null == _actorIds)
        {
            return;
        }
        List<WCGGTextureIndex> iconList = new List<WCGGTextureIndex>();
        WCGActorRefObj actorRef = null;
        for (int i = 0; i < _actorIds.Count; i++)
        {
            // Unknown ids are dropped, so the later portraits each move up a slot.
            actorRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_actorIds[i]);
            if (actorRef != null)
            {
                iconList.Add(actorRef.icon);
            }
        }
        setTeamLineupData(iconList);
    }

    /// <summary>
    /// The portraits of a team member's lineup; a card with no reference shows an empty portrait.
    /// </summary>
    public void setTeamLineupData(List<WCGTeamMemberLineUpActorInfo> _list)
    {
        if (null == _list)
        {
            return;
        }
        // A null member or a missing reference becomes a null icon in the same slot instead of
        // being dropped, which keeps slots aligned with members.
        setTeamLineupData(_list.ConvertAll(_info => null == _info || null == _info.ActorRefObj ? null : _info.ActorRefObj.icon));
    }
}
