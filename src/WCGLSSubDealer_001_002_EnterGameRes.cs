/// <summary>
/// Handles the login server's enter-game reply and drives the hand-off to the gate server. On
/// success it closes the login wait, logs out of the login server and starts the gate-server login.
/// If local resources are not loaded yet, it also prepares and updates remote resources, then loads
/// shaders, common bundles, reference data and the language database. Both paths report to
/// WCGGSClientListener.loginStepCounter, whose all-done delegate _judgeResVersion requests player
/// info. _m_bIsUpdatedRes records whether the player accepted a download, which forces the ai and
/// ab_battle text data to be rewritten.
/// </summary>
public class WCGLSSubDealer_001_002_EnterGameRes : WCGSubDealer<WCGLS2GC.p001_BasicOp.WCGLS2GC_001_002_EnterGameRes>
{
	/// <summary>
	/// True once the player confirms a download in the current round; reset to false in
	/// _onRemoteResInited.
	/// </summary>
	private bool _m_bIsUpdatedRes;

	protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, WCGLS2GC.p001_BasicOp.WCGLS2GC_001_002_EnterGameRes _msg)
	{
		// On failure it only logs: the loading overlay stays open and no further step runs.
		if (!_msg.getRes()) {
			UnityEngine.Debug.LogError("Get Gate Server Error!");
			return;
		}
		UnityEngine.Debug.Log("Get Uid: " + WCGSingleton<WCGAccountMgr>.instance.UID + " CheckCode: " + _msg.getCheckCode() + " ServerIp: " + _msg.getGateServerIp() + " ServerPort: " + _msg.getGateServerPort());
		WCGSingleton<WCGSDKMainId004ProtocalMgr>.instance.reqADLoginSuccess();
		WCGLSClientListener.endLoginWait();
		WCGLSClientListener.instance.logout();
		WCGGSClientListener.loginStepCounter.resetStepInfo();
		// With local resources already loaded, only one step is expected. Otherwise two are
		// expected, the extra one being added by _onCommonInfoInit's counter once all common
		// resources finish.
		if (WCGGSClientListener.IsLocalResLoadOver) {
			WCGGSClientListener.loginStepCounter.chgTotalStepCount(1);
			WCGGSClientListener.login(_msg.getGateServerIp(), _msg.getGateServerPort(), WCGSingleton<WCGAccountMgr>.instance.UID, _msg.getCheckCode());
		}
		else {
			WCGGSClientListener.loginStepCounter.chgTotalStepCount(2);
			WCGGameResCore.instance.initRemoteResLoadMgr(WCGSettingFunc.getGameResUpdateURL(), 3, 3, true, _onRemoteResInited);
			WCGGSClientListener.login(_msg.getGateServerIp(), _msg.getGateServerPort(), WCGSingleton<WCGAccountMgr>.instance.UID, _msg.getCheckCode());
		}
		// Registered after the login calls; _judgeResVersion runs once every counted step is done.
		WCGGSClientListener.loginStepCounter.regAllDoneDelegate(_judgeResVersion);
	}

	protected void _judgeResVersion()
	{
		UnityEngine.Debug.LogError("Server Res Version: " + WCGGameResCore.instance.serverResVersion);
		WCGGSClientListener.instance.reqBeforeGetPlayerInfo();
	}

	protected void _onRemoteResInited()
	{
		WCGSingleton<WCGSDKMainId004ProtocalMgr>.instance.reqADMivitoPHP(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID.ToString(), EWCGMivitoPHPEventIndex.UPDATE_GAMERES_BEGIN);
		_m_bIsUpdatedRes = false;
		// Holding the completion action in a container lets the confirm handler add quitScene to
		// it later, after updateAllRes already has the container's dealAction; _onGameResInited
		// always comes first.
		WCGActionContainer actionContainer = new WCGActionContainer();
		actionContainer.action = (System.Action)System.Delegate.Combine(actionContainer.action, new System.Action(_onGameResInited));
		// The third callback receives the total size and a continuation; _dealFunc runs only as
		// the loading scene's init delegate, after the player confirms the size prompt.
		WCGGameResCore.instance.updateAllRes(_onDownloadingGameRes, actionContainer.dealAction, delegate(long _totalSize, System.Action _dealFunc)
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			stringBuilder.Append("We have ");
			WCGCommon.appendFileSize(_totalSize, stringBuilder);
			stringBuilder.Append(" resources to update. Tap 'Ok' to continue.");
			WCGPMesMgr.instance.showOneBtnMes(stringBuilder.ToString(), "Confirm", delegate
			{
				// Adds closing the loading overlay after _onGameResInited, and only when a
				// download was actually confirmed.
				actionContainer.action = (System.Action)System.Delegate.Combine(actionContainer.action, new System.Action(_ATWCGBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.quitScene));
				_m_bIsUpdatedRes = true;
				_ATWCGBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.enterScene();
				_ATWCGBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.regInitDelegate(_dealFunc);
			});
		});
	}

	protected void _onDownloadingGameRes(long _loadedSize, long _unzipSize, long _totalSize, bool _isDownloading)
	{
		// Counts download and unzip as two halves of the work; with a 100 MB total, 100 MB loaded
		// and 50 MB unzipped give (100+50)/100/2 = 0.75, shown as 75.00%.
		double progress = _loadedSize + _unzipSize;
		progress = progress / (double)_totalSize / 2.0;
		System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
		stringBuilder.Append(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*gameres_downloading"));
		// Halves the same sum so the size text matches the fraction: 75 MB of 100 MB in the
		// example above.
		WCGCommon.appendFileSize((_loadedSize + _unzipSize) / 2, stringBuilder);
		stringBuilder.Append("/");
		WCGCommon.appendFileSize(_totalSize, stringBuilder);
		_ATWCGBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.setProcess((float)progress, (progress * 100.0).ToString("f2") + "%");
		_ATWCGBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.setLoadingTxt(stringBuilder.ToString());
	}

	protected void _writeRes(string _abName)
	{
		// Loads the refdata bundle with the given name and writes each TextAsset in it as a file
		// under the patch folder.
		WCGGameResCore.instance.loadAsset("refdata/" + _abName, delegate(bool _isSuc, GarvaFen.ALAssetBundleObj _assetObj)
		{
			// A failed load only logs, so existing files for this bundle are kept.
			if (!_isSuc || _assetObj == null) {
				UnityEngine.Debug.LogError("Init res: " + _abName + " Error!!!");
				return;
			}
			string resDirPath = WCGGameResCore.instance._patchInfo.patchLocalFullPath + "/" + _abName;
			if (System.IO.Directory.Exists(resDirPath)) {
				// Deletes the old folder first so files no longer in the bundle do not remain.
				System.IO.Directory.Delete(resDirPath, true);
			}
			System.IO.Directory.CreateDirectory(resDirPath);
			UnityEngine.TextAsset[] textAssets = _assetObj.assetBundle.LoadAllAssets<UnityEngine.TextAsset>();
			UnityEngine.TextAsset textAsset = null;
			for (int i = 0; i < textAssets.Length; i++) {
				textAsset = textAssets[i];
				if (null == textAsset) {
					continue;
				}
				// Each file is named after its asset, and its text is written in full.
				System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(resDirPath + "/" + textAsset.name);
				if (streamWriter == null) {
					UnityEngine.Debug.LogError("res: " + _abName + " write error!" + textAsset.name);
				}
				else {
					streamWriter.Write(textAsset.text);
					streamWriter.Close();
					streamWriter.Dispose();
				}
			}
		}, null);
	}

	protected void _onGameResInited()
	{
		WCGSingleton<WCGSDKMainId004ProtocalMgr>.instance.reqADMivitoPHP(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID.ToString(), EWCGMivitoPHPEventIndex.UPDATE_GAMERES_SUC);
		WCGGameResCore.instance.loadAsset("common/shader", delegate(bool _isSuc, GarvaFen.ALAssetBundleObj _assetObj)
		{
			// Common info init runs whether or not the shader bundle loads; on success the bundle
			// is first kept through staticAssetBundle.
			if (!_isSuc || _assetObj == null) {
				WCGGameCommonInfo.instance.init(_onCommonInfoInit);
			}
			else {
				_assetObj.staticAssetBundle();
				WCGGameCommonInfo.instance.init(_onCommonInfoInit);
			}
		}, null);
		// Rewrites the data when the remote version differs from the last exported one or a
		// download was accepted, then records the remote version so an unchanged version is
		// skipped next time.
		if (WCGGameResCore.instance.remoteVersionNum != WCGAIExportSetting.instance.aiExportAssetVersion || _m_bIsUpdatedRes) {
			_writeRes("ai");
			_writeRes("ab_battle");
			WCGAIExportSetting.instance.setAIExportAssetVersion(WCGGameResCore.instance.remoteVersionNum);
		}
	}

	protected void _onCommonInfoInit()
	{
		UnityEngine.Debug.Log("通用资源加载完毕后加载通用assetbundle");
		UnityEngine.Shader.WarmupAllShaders();
		GarvaFen.ALStepCounter stepCounter = new GarvaFen.ALStepCounter();
		// Expects one step per common bundle plus two for the reference cores and the language
		// database; for example, 5 bundles give 7 steps.
		stepCounter.chgTotalStepCount(WCGGameCommonInfo.instance.obj.commonAssetBundlePathList.Count + 2);
		// When every step is done, adds one done step to the login counter and reports that local
		// resources are loaded.
		stepCounter.regAllDoneDelegate(WCGGSClientListener.loginStepCounter.addDoneStepCount);
		stepCounter.regAllDoneDelegate(WCGGSClientListener.onLocalResLoadOver);
		for (int i = 0; i < WCGGameCommonInfo.instance.obj.commonAssetBundlePathList.Count; i++) {
			WCGGameResCore.instance.loadAsset(WCGGameCommonInfo.instance.obj.commonAssetBundlePathList[i], delegate(bool _isSuc, GarvaFen.ALAssetBundleObj _assetObj)
			{
				if (!_isSuc || _assetObj == null) {
					// Failed loads still count as done, so the counter can always finish.
					stepCounter.addDoneStepCount();
				}
				else {
					_assetObj.staticAssetBundle();
					stepCounter.addDoneStepCount();
				}
			}, null);
		}
		WCGSingleton<WCGRefCoreMgr>.instance.InitAllRefCore(stepCounter.addDoneStepCount);
		WCGLanguageSqlite.instance.initDB(stepCounter.addDoneStepCount);
	}
}
