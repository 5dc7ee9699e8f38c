/*
 * Holds SFX id lists per buff layer, kept separately for allies and enemies and parsed from text
 * of the form "ally layers|enemy layers". getRelationSfx picks the list for a relation and returns
 * the entry for a layer number, clamped to the last configured layer.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class WCGBUGGLayerSFXIdObj
{
	public List<long>		sfxIdList;
}

[System.Serializable]
public class WCGBuffSFXIdInfoObj
{
	public List<WCGBUGGLayerSFXIdObj>			allySfxIdList;
	public List<WCGBUGGLayerSFXIdObj>			enemySfxIdList;

	public WCGBUGGLayerSFXIdObj getRelationSfx(EWCGRelationType _relation, int _layer)
	{
		List<WCGBUGGLayerSFXIdObj>	sfxList = null;
		
		// Enemies fall back to the ally list when no enemy layers are configured.
		if(_relation == EWCGRelationType.ENEMY)
		{
			if(null != enemySfxIdList && enemySfxIdList.Count > 0)
			{
				sfxList = enemySfxIdList;
			}
			else
			{
				sfxList = allySfxIdList;
			}
		}
		else
		{
			sfxList = allySfxIdList;
		}
		
		// Layers are numbered from 1. With 3 layers, a _layer of 5 clamps to the last entry, and a
		// _layer of 0 or less returns null.
		int layer = Mathf.Min(sfxList.Count, _layer);
		
		if(layer <= 0) return null;
		
		return sfxList[layer - 1];
	}
	
	/// <summary>
	/// For example, "11:12;13|21" gives ally layers [11,12] and [13] and an enemy layer [21].
	/// Without "|" the enemy list stays null. Each id goes through long.Parse, which throws on
	/// non-numeric text.
	/// </summary>
	public static WCGBuffSFXIdInfoObj readBuffSFXInfoList(string _str)
	{
		if(string.IsNullOrEmpty(_str)) return null;

		WCGBuffSFXIdInfoObj buffSFXInfoObj = new WCGBuffSFXIdInfoObj();

		string[] allyAndEnemy = _str.Split('|');
		
		if(allyAndEnemy.Length > 0)
		{
			buffSFXInfoObj.allySfxIdList = new List<WCGBUGGLayerSFXIdObj>();
						
			string[] buffLayers = allyAndEnemy[0].Split(';');
			
			WCGBUGGLayerSFXIdObj	layerObj = null;
			string[] sfxIds = null;
			
			for(int i = 0; i < buffLayers.Length; ++i)
			{
				layerObj = new WCGBUGGLayerSFXIdObj();
				layerObj.sfxIdList = new List<long>();
				sfxIds = buffLayers[i].Split(':');
				for(int j = 0; j < sfxIds.Length; ++j)
				{
					layerObj.sfxIdList.Add(long.Parse(sfxIds[j]));
				}
				
				buffSFXInfoObj.allySfxIdList.Add(layerObj);
			}
		}
		
		if(allyAndEnemy.Length > 1)
		{
			buffSFXInfoObj.enemySfxIdList = new List<WCGBUGGLayerSFXIdObj>();
			
			string[] buffLayers = allyAndEnemy[1].Split(';');
			
			WCGBUGGLayerSFXIdObj	layerObj = null;
			string[] sfxIds = null;
			
			for(int i = 0; i < buffLayers.Length; ++i)
			{
				layerObj = new WCGBUGGLayerSFXIdObj();
				layerObj.sfxIdList = new List<long>();
				sfxIds = buffLayers[i].Split(':');
				for(int j = 0; j < sfxIds.Length; ++j)
				{
					layerObj.sfxIdList.Add(long.Parse(sfxIds[j]));
				}

				buffSFXInfoObj.enemySfxIdList.Add(layerObj);
			}			
		}
		
		return buffSFXInfoObj;
	}
};
