/*
 * Holds a basic player profile: uid, level, name, icon, grade, star honor and legend score.
 * WCGFriendBaseInfo adds the time the friend was added and fills the base fields from a network
 * friend record. The icon id is stored next to the texture it resolves to through playerIconMap.
 * The setNewName and setNewIcon setters report whether anything changed.
 */
using System;
using UnityEngine;


// 基础玩家信息类
public class WCGPlayerBase
{
	protected long _m_lUid;
	protected int _m_iLevel;
	protected string _m_sName;
	protected long _m_lIconId;
	protected WCGGTextureIndex _m_tiTexIdex;
	protected int _m_iGradeId;
	protected int _m_iStarHoner;
	protected int _m_iLegeondScore;

	public WCGPlayerBase(long _uid, int _level, string _name, long _iconId, int _gradeId, int _starHoner, int _legeondScore)
	{
		_m_lUid = _uid;
		_m_iLevel = _level;
		_m_sName = _name;
		_setIcon(_iconId);
		_m_iGradeId = _gradeId;
		_m_iStarHoner = _starHoner;
		_m_iLegeondScore = _legeondScore;
	}

	public long uId
	{
		get { return _m_lUid; }
	}

	public int level
	{
		get { return _m_iLevel; }
	}

	public string name
	{
		get { return _m_sName; }
	}

	public WCGGTextureIndex icon
	{
		get { return _m_tiTexIdex; }
	}

	public int gradeId
	{
		get { return _m_iGradeId; }
	}

	public int starHoner
	{
		get { return _m_iStarHoner; }
	}

	public int legeondScore
	{
		get { return _m_iLegeondScore; }
	}

	// 设置基础信息
	public void setBaseInfo(long _uid, int _level, string _name, long _iconId, int _gradeId, int _starHoner, int _legeondScore)
	{
		_m_lUid = _uid;
		_m_iLevel = _level;
		_m_sName = _name;
		_setIcon(_iconId);
		_m_iGradeId = _gradeId;
		_m_iStarHoner = _starHoner;
		_m_iLegeondScore = _legeondScore;
	}

	// 设置头像
	protected void _setIcon(long _iconId)
	{
		_m_lIconId = _iconId;
		WCGPlayerIconRefObj picTmp = WCGSingleton<WCGRefCoreMgr>.instance.playerIconMap.getRef(_m_lIconId);
		_m_tiTexIdex = null != picTmp ? picTmp.texIcon : null;
	}

	// 设置新的名字
	public bool setNewName(string _newName)
	{
		if (name.Equals(_newName))
		{
			return false;
		}
		_m_sName = _newName;

		return true;
	}

	// 设置新的头像
	public bool setNewIcon(long _iconId)
	{
		if (_m_lIconId == _iconId)
		{
			return false;
		}

		_setIcon(_iconId);
		return true;
	}
}

//  好友基础信息
public class WCGFriendBaseInfo : WCGPlayerBase
{
	protected int _m_iAddTime;

	/// <summary>
	/// Maps the record's getters onto the base constructor's argument order; only addTime is stored
	/// here.
	/// </summary>
	public WCGFriendBaseInfo(Common.Common_FriendBaseInfo _friendBase) : base(_friendBase.getUid(), _friendBase.getLevel(), _friendBase.getName(), _friendBase.getIcon(), _friendBase.getGrade(), _friendBase.getStarHonor(), _friendBase.getLegendScore())
	{
		_m_iAddTime = _friendBase.getAddTime();
	}

	public int addTime
	{
		get { return _m_iAddTime; }
	}
}
