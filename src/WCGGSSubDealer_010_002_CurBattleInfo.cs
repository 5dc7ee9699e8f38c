/*
 * Rebuilds battle state from the server's current-battle snapshot, for example on reconnect. Its
 * two branches split on whether the battle manager reports the battle as started. Each branch can
 * first dump the raw message to a timestamped file, then decode the zipped battle info with
 * SevenZipTransition and parse it into a new CurBattleInfo. A started battle is resynced from that
 * cache. Otherwise the preparation and loading scenes are closed and the battle begins from the
 * cache.
 */
using System;

using ZALSALIO;
using UnityEngine;

/// <summary>
/// 
/// 
/// def: 010 战斗 - 002 获取当前战斗数据
/// 
/// 
/// </summary>
public class WCGGSSubDealer_010_002_CurBattleInfo : WCGSubDealer<p010_BattleOp.ZALSALIO_010_002_RetCurBattleInfo>
{
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, p010_BattleOp.ZALSALIO_010_002_RetCurBattleInfo _msg)
    {
        // True on reconnect during play: state is resynced in place rather than the battle being
        // started.
        if (_AWCGGStageBattle.instance.BattleMgr.isBattleStart)
        {
            if (WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug)
            {

            }
            // Dumping is opt-in through the game settings; the file holds the whole message as
            // re-packed by makePackage.
            if (WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.outputReconnectFile) {
                string path2 = null;
                // The configured folder is used only if it already exists; otherwise the file goes
                // under persistentDataPath/WCGBattleLog. The timestamp has second resolution, so
                // two dumps within the same second share a name.
                if (System.IO.Directory.Exists(WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.outputReconnectFilePath)) {
                    path2 = WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.outputReconnectFilePath + "/reconnect_" + System.DateTime.Now.ToString("yy-MM-dd-HH-mm-ss");
                } else {
                    path2 = Application.persistentDataPath + "/WCGBattleLog/reconnect_" + System.DateTime.Now.ToString("yy-MM-dd-HH-mm-ss");
                }
                if (System.IO.File.Exists(path2)) {
                    System.IO.File.Delete(System.IO.Path.GetFullPath(path2));
                }
                // Creates the default log folder before the write, because WriteAllBytes fails
                // when the parent directory is missing.
                if (!System.IO.Directory.Exists(Application.persistentDataPath + "/WCGBattleLog")) {
                    System.IO.Directory.CreateDirectory(Application.persistentDataPath + "/WCGBattleLog");
                }
                System.IO.File.WriteAllBytes(path2, _msg.makePackage());
            }
            ZALSALIO.p010_BattleOp.ZALSALIO_010_002_CurBattleInfo tempCurBattleInfo = new ZALSALIO.p010_BattleOp.ZALSALIO_010_002_CurBattleInfo();
            // The payload is compressed: it is decoded first, and the resulting bytes are read
            // into the fresh snapshot object.
            tempCurBattleInfo.readPackage(WCGSingleton<SevenZipTransition>.instance.Decoder(_msg.getZippedBattleInfo()));

            // The active stage must be a WCGGStageBattleNormal; the as-cast gives null for any
            // other stage type.
            WCGGStageBattleNormal battleStage = _AWCGGStageBattle.instance as WCGGStageBattleNormal;
            
            battleStage.reSyncBattleByCache(tempCurBattleInfo);
        }
        else
        {
            // Before the first battle start the preparation and loading mist overlays may still be
            // up, so they are closed before the battle begins.
            WCGSingleton<WCGGGUIAddSceneBattlePreparation>.instance.quitScene();
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.quitScene();

            if (WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.outputReconnectFile)
            {
                string path2 = null;
                if (System.IO.Directory.Exists(WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.outputReconnectFilePath))
                {
                    path2 = WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.outputReconnectFilePath + "/reconnect_" + DateTime.Now.ToString("yy-MM-dd-HH-mm-ss");
                }
                else
                {
                    path2 = Application.persistentDataPath + "/WCGBattleLog/reconnect_" + DateTime.Now.ToString("yy-MM-dd-HH-mm-ss");
                }
                if (System.IO.File.Exists(path2))
                {
                    System.IO.File.Delete(System.IO.Path.GetFullPath(path2));
                }
                if (!System.IO.Directory.Exists(Application.persistentDataPath + "/WCGBattleLog"))
                {
                    System.IO.Directory.CreateDirectory(Application.persistentDataPath + "/WCGBattleLog");
                }
                System.IO.File.WriteAllBytes(path2, _msg.makePackage());
            }

            // Same decode path as the started branch; only the final call differs.
            ZALSALIO.p010_BattleOp.ZALSALIO_010_002_CurBattleInfo tempCurBattleInfo = new ZALSALIO.p010_BattleOp.ZALSALIO_010_002_CurBattleInfo();
            tempCurBattleInfo.readPackage(WCGSingleton<SevenZipTransition>.instance.Decoder(_msg.getZippedBattleInfo()));

            WCGGStageBattleNormal battleStage = _AWCGGStageBattle.instance as WCGGStageBattleNormal;
            battleStage.beginBattleByCache(tempCurBattleInfo);
        }
    }
}
