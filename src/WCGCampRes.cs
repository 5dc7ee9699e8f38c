/*
 * Parses semicolon-separated "Type:count" pairs into camp resource amounts, in the same way
 * WCGActorCost reads costs but using EWCGCampResouceType.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class WCGCampRes
{
	public EWCGCampResouceType	cost_resource_type;
	public int					count;
		
	/// <summary>
	/// Segments that lack a colon, or that fail to parse either part, are dropped by the continue
	/// or the empty catch without any log.
	/// </summary>
	public static List<WCGCampRes> readCampResList(string _str)
	{
		List<WCGCampRes> list = new List<WCGCampRes>();
		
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
				WCGCampRes cost = new WCGCampRes();
				cost.cost_resource_type = (EWCGCampResouceType)Enum.Parse(typeof(EWCGCampResouceType), tmp[0], true);
				cost.count = int.Parse(tmp[1]);
				list.Add(cost);
			}
			catch(Exception e)
			{
				
			}
		}
		
		return list;
	}
};
