/*
 * Test harness that runs an automatic battle for the player's own team. startAutoBattle first
 * destroys any running instance, then parses the text asset at dataPath. Only if that asset is
 * missing or fails to parse does it ask the preload manager for the reference with id resId,
 * initialising when that load completes. Update advances the instance each frame once the battle
 * has started.
 */
using System;
using UnityEngine;

public class TestMonoAutoBattle : MonoBehaviour
{
    public string dataPath = "__test_data/ab_222";
    public int resId;

    private WCGAutoBattle _m_autoBattle;

    public void Update()
    {
        if (null != _m_autoBattle && null != _AWCGGStageBattle.instance &&
            null != _AWCGGStageBattle.instance.BattleMgr &&
            _AWCGGStageBattle.instance.BattleMgr.isBattleStart)
        {
            _m_autoBattle.deal();
        }
    }

    public void OnDestroy()
    {
        // Releases the auto-battle so it does not outlive this component.
        stopAutoBattle();
    }

    public void startAutoBattle()
    {
        stopAutoBattle();
        if (!loadByDataPath())
        {
            loadByResIndex();
        }
    }
    public void stopAutoBattle()
    {
        if (null != _m_autoBattle)
        {
            _m_autoBattle.destroy();
            _m_autoBattle = null;
        }
    }

    private void loadByResIndex()
    {
        if (null == _AWCGGStageBattle.instance ||
            null == _AWCGGStageBattle.instance.BattleMgr ||
            null == _AWCGGStageBattle.instance.BattleMgr.PreloadMgr)
        {
            return;
        }
        _AWCGGStageBattle.instance.BattleMgr.PreloadMgr.PreloadAutoBattleRef(resId, () =>
        {
            initAutoBattle(_AWCGGStageBattle.instance.BattleMgr.PreloadMgr.GetABRef(resId));
        });
    }

    private bool loadByDataPath()
    {
        TextAsset fileData = Resources.Load(dataPath) as TextAsset;
        if (null == fileData)
        {
            Debug.LogError(String.Format("loadByDataPath error, path = {0}", dataPath));
            return false;
        }

        // Text loaded from dataPath is always read with ab id 0.
        return loadByText(fileData.text, 0);
    }
    private bool loadByText(string text, int abId)
    {
        try
        {
            // Any exception from parsing or init is logged together with the input text and
            // returns false, so the caller falls back to resId.
            initAutoBattle(LANRARIAAutoBattleRef.read(text, abId));
            return true;
        }
        catch (Exception e)
        {
            Debug.LogException(e);
            Debug.LogError("inputted text as following:");
            Debug.LogError(text);
        }
        return false;
    }

    #region private function
    private void initAutoBattle(LANRARIAAutoBattleRef abRef)
    {
        if (null == _AWCGGStageBattle.instance ||
            null == _AWCGGStageBattle.instance.BattleMgr ||
            null == _AWCGGStageBattle.instance.BattleMgr.SelfTeam)
        {
            // Without a self team nothing is created, and Update stays idle.
            return;
        }
        _m_autoBattle = new WCGAutoBattle();
        _m_autoBattle.init(_AWCGGStageBattle.instance.BattleMgr.SelfTeam, abRef);
    }
    #endregion
}
