/*
 * Parses a semicolon-separated list of "Type:amount" pairs into resource cost entries, matching
 * the type name case-insensitively against EWCGResouceType.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class WCGActorCost
{
	public EWCGResouceType	cost_resource_type;
	public int				produce_cost;
		
	/// <summary>
	/// Segments without a colon are skipped, and a segment whose type or amount fails to parse is
	/// dropped by the empty catch without any log. Parts after the second colon are ignored.
	/// </summary>
	public static List<WCGActorCost> readCostList(string _str)
	{
		List<WCGActorCost> list = new List<WCGActorCost>();
		
		string[] commands = _str.Split(';');
		
		for (int i = 0; i < commands.Length; i++)
		{
			string[] tmp = commands[i].Split(':');
			
			if (tmp.Length < 2)
			{
				continue;
			}
			
			try
			{
				WCGActorCost cost = new WCGActorCost();
				cost.cost_resource_type = (EWCGResouceType)Enum.Parse(typeof(EWCGResouceType), tmp[0], true);
				cost.produce_cost = int.Parse(tmp[1]);
				list.Add(cost);
			}
			catch (Exception e)
			{
				
			}
		}
		
		return list;
	}
};
