/*
 * Picks a random loading-screen tip, weighted by each configured tip's weight. init must run first
 * to sum the weights; while totalWeight is 0, the first tip is returned.
 */
using UnityEngine;

public class WCGLoadingTipMgr : WCGSingleton<WCGLoadingTipMgr> {
	//所有提示的权重总和
	private int totalWeight;
	
	/////------------privilete-------
	public WCGLoadingTipMgr()
	{
		
		
	}
	//////----------public-----
	public void init()
	{
		WCGLoadingTipRefObj _object = null;
		for (int i = 0; i < WCGSingleton<WCGRefCoreMgr>.instance.loadingTipRefList.Count; ++i)
		{
			_object = WCGSingleton<WCGRefCoreMgr>.instance.loadingTipRefList[i];
			if (_object == null)
			{
				continue;
			}

			// Null entries add nothing to the total and are skipped again during selection.
			totalWeight += _object.weight;
		}
	}

	public WCGLoadingTipRefObj getRandomLoadingTip()
	{
		if (WCGSingleton<WCGRefCoreMgr>.instance.loadingTipRefList.Count == 0)
		{
			return null;
		}

		if (totalWeight == 0)
		{
			return WCGSingleton<WCGRefCoreMgr>.instance.loadingTipRefList[0];
		}
		
		// Random.Range on ints excludes the upper bound, so index runs from 1 to totalWeight.
		// Example: with weights 3 and 5 (total 8), index 6 passes the first tip, drops to 3 and
		// picks the second.
		int index = UnityEngine.Random.Range(0,totalWeight) + 1;
		for(int i = 0; i <WCGSingleton<WCGRefCoreMgr>.instance.loadingTipRefList.Count; ++i)
		{
			if (WCGSingleton<WCGRefCoreMgr>.instance.loadingTipRefList[i] == null) continue;
			int weith = WCGSingleton<WCGRefCoreMgr>.instance.loadingTipRefList[i].weight;
			if(index <= weith)
			{
				return WCGSingleton<WCGRefCoreMgr>.instance.loadingTipRefList[i];
			}
			index -= weith;
		}
		return WCGSingleton<WCGRefCoreMgr>.instance.loadingTipRefList[0];
	}
}
