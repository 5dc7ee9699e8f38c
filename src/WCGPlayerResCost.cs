/*
 * Parses cost strings shaped like "type:amount;type:amount" into a list of currency and amount
 * pairs, with a case-insensitive type match; entries lacking a colon are skipped, and entries
 * whose type or amount fails to parse are silently dropped.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class WCGPlayerResCost
{
	public EWCGCurrency cost_resource_type;
	public int produce_cost;

	public static List<WCGPlayerResCost> readCostList(string _str)
	{
		List<WCGPlayerResCost> rst = new List<WCGPlayerResCost>();
		string[] strKVs = _str.Split(';');
		
		for(int i=0; i<strKVs.Length; i++)
		{
			string[] strV = strKVs[i].Split(':');
			if(strV.Length < 2)
			{
				continue;
			}


			try
			{
				WCGPlayerResCost cost = new WCGPlayerResCost();
				cost.cost_resource_type = (EWCGCurrency)Enum.Parse(typeof(EWCGCurrency), strV[0], true);
				cost.produce_cost = int.Parse(strV[1]);
				rst.Add(cost);
			}
			catch (Exception)
			{
			}
			
		}

		return rst;
	}
}
