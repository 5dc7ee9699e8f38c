/*
 * Links to another actor by id and level, parsed from semicolon-separated "id:level" text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]  //-------------合体技信息
public class WCGLinkActor
{	
	public long Id;		//-------------英雄id
	public int  level;	//-------------产生合体技需要的等级
	
	/// <summary>
	/// Segments without a colon are skipped, and segments whose numbers fail to parse are dropped
	/// by the empty catch. For example, "101:3;x:1" yields one link.
	/// </summary>
	public static List<WCGLinkActor> readLinkList(string _str)
	{
		List<WCGLinkActor> list = new List<WCGLinkActor>();
		
		string[] commands = _str.Split(';');
		
		for(int i =0;i<commands.Length;i++)
		{
			string[] tmp = commands[i].Split(':');
			
			if(tmp.Length < 2)
			{
				continue;
			}
			
			try
			{
				WCGLinkActor link = new WCGLinkActor();
				link.Id 	  = long.Parse(tmp[0]);
				link.level	  = int.Parse(tmp[1]);
				list.Add(link);
			}
			catch(Exception e)
			{

			}
		}
		
		return list;
	}
};
