/*
 * Tracks the sfx objects that follow one actor and applies the actor's scale and visibility to
 * them. Scale goes only to sfx whose reference sets is_relation_sfx_scale, while visibility picks
 * the unit layer or the ignore layer for the whole list. The stored scale and visibility are
 * applied to each sfx as it is added, so late additions match the rest.
 */
using System.Collections.Generic;
using UnityEngine;
using ZALSALIO.p010_BattleOp;

public class WCGActorFollowSfxMgr
{
	private List<WCGPlaySfxMgr.WCGPlayerSfxObj> _m_lActorFollowSfxList;

	private float _m_fScale;

	private bool _m_bIsVisable;

	public WCGActorFollowSfxMgr(WCGActorView _actorView)
	{
		this._m_lActorFollowSfxList = new List<WCGPlaySfxMgr.WCGPlayerSfxObj>();
		this._m_fScale = 1f;
		this._m_bIsVisable = true;
	}

	public void AddSfxObj(WCGPlaySfxMgr.WCGPlayerSfxObj _sfxObj)
	{
		if (_sfxObj == null)
		{
			return;
		}
		this._m_lActorFollowSfxList.Add(_sfxObj);
		if (_sfxObj.sfxRef.is_relation_sfx_scale)
		{
			_sfxObj.setScale(this._m_fScale);
		}
		// Each add reapplies the layer to the whole list, not just the new entry.
		if (this._m_bIsVisable)
		{
			this._setLayer(WCGResCommon.WCG_C_LAYER_UNIT);
		}
		else
		{
			this._setLayer(WCGResCommon.WCG_C_LAYER_IGNORE);
		}
	}

	public void setScale(float _scale)
	{
		this._m_fScale = _scale;
		for (int i = 0; i < this._m_lActorFollowSfxList.Count; i++)
		{
			if (this._m_lActorFollowSfxList[i].sfxRef.is_relation_sfx_scale)
			{
				this._m_lActorFollowSfxList[i].setScale(_scale);
			}
		}
	}

	/// <summary>
	/// A fresh list is swapped in first, so the loop walks a list that removeSfx or AddSfxObj
	/// cannot change partway through.
	/// </summary>
	public void ClearSfxObj()
	{
		if (this._m_lActorFollowSfxList == null)
		{
			return;
		}
		WCGPlaySfxMgr.WCGPlayerSfxObj sfxObj = null;
		List<WCGPlaySfxMgr.WCGPlayerSfxObj> lActorFollowSfxList = this._m_lActorFollowSfxList;
		this._m_lActorFollowSfxList = new List<WCGPlaySfxMgr.WCGPlayerSfxObj>();
		for (int i = 0; i < lActorFollowSfxList.Count; i++)
		{
			sfxObj = lActorFollowSfxList[i];
			if (sfxObj != null)
			{
				sfxObj.forceDiscard();
			}
		}
		lActorFollowSfxList.Clear();
	}

	/// <summary>
	/// Only drops the entry from tracking; the sfx itself is not discarded.
	/// </summary>
	public void removeSfx(WCGPlaySfxMgr.WCGPlayerSfxObj _sfx)
	{
		if (_sfx == null)
		{
			return;
		}
		this._m_lActorFollowSfxList.Remove(_sfx);
	}

	public void setVisable(bool _visable)
	{
		this._m_bIsVisable = _visable;
		if (this._m_bIsVisable)
		{
			this._setLayer(WCGResCommon.WCG_C_LAYER_UNIT);
		}
		else
		{
			this._setLayer(WCGResCommon.WCG_C_LAYER_IGNORE);
		}
	}

	/// <summary>
	/// Null entries are skipped, so the list may hold nulls without harm.
	/// </summary>
	protected void _setLayer(int _layer)
	{
		if (this._m_lActorFollowSfxList == null)
		{
			return;
		}
		WCGPlaySfxMgr.WCGPlayerSfxObj sfxObj = null;
		for (int i = 0; i < this._m_lActorFollowSfxList.Count; i++)
		{
			sfxObj = this._m_lActorFollowSfxList[i];
			if (sfxObj != null)
			{
				sfxObj.setLayer(_layer);
			}
		}
	}
}
