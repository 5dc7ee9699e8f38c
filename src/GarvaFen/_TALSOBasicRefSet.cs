/*
 * ScriptableObject holding reference objects; searchRef scans linearly for the first entry whose
 * _refId matches, else returns default.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GarvaFen
{
	public class _TALSOBasicRefSet<T> : ScriptableObject where T : _IALBasicRefObj
    {
	    public List<T> refList = null;

		// ********* 便捷访问 *********
		public T searchRef(long _id)
		{
			for (int iIdx = 0 ; iIdx < refList.Count ; ++iIdx) {
				if (refList[iIdx]._refId == _id)
					return refList[iIdx];
			}

			return default(T);
		}
    }
}
