/*
 * Replay operation container of operation items with an Animator.
 */
using GarvaFen;
using LitJson;
using UnityEngine;


/// <summary>
/// 回放操作的 Grid对象
/// </summary>
public class WCGGGUIMonoReplayOperationGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoReplayOperationItem>
{
	public Animator animator;
}
