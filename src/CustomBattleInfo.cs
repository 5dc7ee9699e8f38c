/*
 * Wraps one custom-battle config record for display. The constructor copies its id, match type and
 * dungeon id and translates its name and description. It then follows the dungeon id to the
 * dungeon config and that dungeon's map id to the map config, taking the unlock level and
 * sand-table icon from them. All lookups happen once; the properties return these cached values,
 * except isUnlock, which reads the player's current level on every call.
 */
using UnityEngine;

/// <summary>
/// 自定义对局相关信息
/// </summary>
public class CustomBattleInfo
{
	private long _m_lId;
	private EWCGCustomMatchType _m_eMatchType;
	private WCGCustomBattleRefObj _m_cbrCustomBattleRef;
	//关联地图
	private WCGDungeonRefObj _m_drDungeonRef;
	private WCGMapRefObj _m_drMapRef;

	private WCGGTextureIndex _m_icon;
	private string _m_sName;
	private string _m_sDesc;
	private long _m_lDungeonId;
	private int _m_iNeedPlayerLevel;

	/// <summary>
	/// A null record leaves every field at its default: id 0, name, description and icon null,
	/// unlock level 0.
	/// </summary>
	public CustomBattleInfo(WCGCustomBattleRefObj _customBattleRef)
	{
		_m_cbrCustomBattleRef = _customBattleRef;
		if (null != _m_cbrCustomBattleRef)
		{
			_m_lId = _m_cbrCustomBattleRef.Id;
			_m_eMatchType = _m_cbrCustomBattleRef.match_type;
			_m_sName = WCGSingleton<WCGTextTranslate>.instance.getLanguage(_m_cbrCustomBattleRef.name);
			_m_sDesc = WCGSingleton<WCGTextTranslate>.instance.getLanguage(_m_cbrCustomBattleRef.desc);
			_m_lDungeonId = _m_cbrCustomBattleRef.dungeonId;

			_m_drDungeonRef = WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.getRef(_m_lDungeonId);
			// With no dungeon config, the unlock level stays 0 and the icon stays null.
			if(null != _m_drDungeonRef)
			{
				_m_drMapRef = WCGSingleton<WCGRefCoreMgr>.instance.mapMap.getRef(_m_drDungeonRef.mapId);
				_m_iNeedPlayerLevel = (int)_m_drDungeonRef.dungeon_unlock_level;
				if (null != _m_drMapRef)
				{
					_m_icon = _m_drMapRef.tex_sandtable;
				}
			}
		}
	}

	public long id
	{
		get { return _m_lId; }
	}

	public EWCGCustomMatchType matchType
	{
		get { return _m_eMatchType; }
	}

	public WCGGTextureIndex icon
	{
		get { return _m_icon; }
	}

	public string name
	{
		get { return _m_sName; }
	}

	public string desc
	{
		get { return _m_sDesc; }
	}

	public long dungeonId
	{
		get { return _m_lDungeonId; }
	}

	public int needPlayerLevel
	{
		get { return _m_iNeedPlayerLevel; }
	}

	public bool isUnlock
	{
		// Evaluated live, so it changes as soon as the player's level rises, with no rebuild
		// needed.
		get { return WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.LEVEL] >= _m_iNeedPlayerLevel; }
	}
}
