/*
 * Read-only contract for a team setup: race, config ID, selected actor and hero lists, save type
 * and house permission.
 */
using UnityEngine;
using System.Collections.Generic;

public interface _IWCGGUISceneTeamInfoData
{
	long SelectRace
	{ get; }
	long TeamConfigId
	{ get; }
	List<long> SelectedActor { get; }
	List<long> SelectedHero { get; }

	EWCGBattleTeamSaveType TeamSaveType { get; }

	bool CanUseHouse { get; }


}
