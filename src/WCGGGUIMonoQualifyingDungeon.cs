/*
 * Dungeon entry that pairs a dungeonId with a select button and a RawImage icon.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoQualifyingDungeon : _AALBasicUIWndMono
{
	public long dungeonId;

	public GameObject btnSelect;

	public RawImage tex_icon;
}
