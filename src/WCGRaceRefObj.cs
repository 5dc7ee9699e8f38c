/*
 * Reference record for a race, keyed by raceId, listing its city, mine and unit actor ids along
 * with its visuals and battle faces. GetActorID uses a race record to turn a unit type plus a
 * relative id into a concrete actor id.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class WCGRaceRefObj : GarvaFen._IALBasicRefObj
{
	public long									raceId;
	public string								race_name;
	public WCGGSpriteIndex						race_icon;
	public long									race_city_id;
	public long									race_broken_mine_id;
	public long									race_mine_id;
	public List<long>							race_unit_list;
	public List<long>							race_actor_list;
	public List<long>							race_def_tower_list;
	public WCGModelIndex                        ground_model;
	public List<WCGGSpriteIndex>						actor_lv_badge_list;
	public bool                                   can_be_random_select;
	public List<WCGFaceInBattleRefObj>		face_list;
	public WCGGTextureIndex						tex_cardinfo_bg;

	public long	_refId
	{
		get { return this.raceId; }
	}
	
	/// <summary>
	/// A null race gives 0 for the race-specific types. Unit types not handled here return _actorId
	/// unchanged.
	/// </summary>
	public static long GetActorID(WCGRaceRefObj _race, EWCGUnitType _unitType, long _actorId)
	{
		if(_unitType == EWCGUnitType.BROKEN_MINE)
		{
			return null != _race ? _race.race_broken_mine_id : 0;
		}
		
		if(_unitType == EWCGUnitType.MINE)
		{
			return null != _race ? _race.race_mine_id : 0;
		}

		if(_unitType == EWCGUnitType.MAIN_CITY)
		{
			return null != _race ? _race.race_city_id : 0;
		}

		if(_unitType == EWCGUnitType.RACE_UNIT)
		{
			// _actorId is a 1-based index into race_unit_list, so an _actorId of 1 picks the first
			// entry.
			return null != _race ? _race.race_unit_list[(int)_actorId - 1] : 0;
		}

		return _actorId;
	}

	/// <summary>
	/// Searches linearly and returns the first face with a matching face_id, or null.
	/// </summary>
	public WCGFaceInBattleRefObj getRaceFace(long _faceId)
	{
		if(null == face_list) return null;

		for (int i=0;i<face_list.Count;++i)
        {
			if(face_list[i].face_id == _faceId)
			{
				return face_list[i];
			}
		}

		return null;
	}
};
