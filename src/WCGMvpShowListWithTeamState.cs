using System;
using System.Collections.Generic;
using GarvaFen;
using LitJson;

using UnityEngine;

/// <summary>
/// 战斗结算时，MVP对象的显示数据 结构
/// </summary>
[Serializable]
public class WCGMvpShowListWithTeamState
{
	/// <summary>
	/// Team outcome state this entry applies to; showList below holds its display objects.
	/// </summary>
	public EWCGTeamState teamState;

	/// <summary>
	/// 此时状态下胜利 状态的显示（团队获胜的时候）或 失败状态 也可以 WCGGGUIMonoBattleSettlementItemMan 结构的
	/// 单人时 WCGGGUIMonoBattleSettlementItemMan对象
	/// </summary>
	public List<GameObject> showList;

}
