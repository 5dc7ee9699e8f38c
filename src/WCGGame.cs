using UnityEngine;

/// <summary>
/// Game-wide singleton: holds the server time zone, sets up the frame rate and graphics quality at
/// start, and handles the language change relogin.
/// </summary>
public partial class WCGGame : WCGSingleton<WCGGame> {
    public WCGMainCameraMono mainCamera;
    private int _m_iServerTimeZone;

    public WCGGame() {
    }

    public int ServerTimeZone {
        get {
            return _m_iServerTimeZone;
        }
        set {
            _m_iServerTimeZone = value;
        }
    }

    /// <summary>
    /// Init always applies the Android quality profile, whatever the platform; the editor and iOS
    /// profiles take effect only when called directly.
    /// </summary>
    public void Init() {
        // Caps rendering at 30 frames per second. With vSync turned off in every profile below,
        // this cap is the only frame limit.
        Application.targetFrameRate = 30;

        setAndroidQuality();
        // Keeps the game loop running while the app is in the background, so battle heartbeats and
        // network handling keep going.
        Application.runInBackground = true;

        // Becomes null if the main mono object is not a WCGMainCameraMono.
        mainCamera = GarvaFen._AALMonoMain.instance as WCGMainCameraMono;

        WCGGameSetting.instance.init();
        WCGSingleton<WCGQualifyingMatchBtnDealerMgr>.instance.Init();
        WCGSingleton<WCGCasualMatchBtnDealerMgr>.instance.Init();
        WCGSingleton<WCGGGUIButtonEventMgr>.instance.Init();
    }

    public void setEditorQuality() {

        QualitySettings.antiAliasing = 2;
        QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
        QualitySettings.shadowResolution = ShadowResolution.Medium;
        QualitySettings.shadowProjection = ShadowProjection.CloseFit;
        QualitySettings.shadows = ShadowQuality.HardOnly;
        QualitySettings.shadowCascades = 2;
        QualitySettings.shadowDistance = 30f;
        QualitySettings.blendWeights = BlendWeights.TwoBones;
        QualitySettings.vSyncCount = 0;
        QualitySettings.maximumLODLevel = 0;
    }

    /// <summary>
    /// The same as the other profiles except for no anti-aliasing.
    /// </summary>
    public void setAndroidQuality() {
        QualitySettings.antiAliasing = 0;
        QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
        QualitySettings.shadowResolution = ShadowResolution.Medium;
        QualitySettings.shadowProjection = ShadowProjection.CloseFit;
        QualitySettings.shadows = ShadowQuality.HardOnly;
        QualitySettings.shadowCascades = 2;
        QualitySettings.shadowDistance = 30f;
        QualitySettings.blendWeights = BlendWeights.TwoBones;
        QualitySettings.vSyncCount = 0;
        QualitySettings.maximumLODLevel = 0;
    }

    public void setIosQuality() {
        QualitySettings.antiAliasing = 2;
        QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
        QualitySettings.shadowResolution = ShadowResolution.Medium;
        QualitySettings.shadowProjection = ShadowProjection.CloseFit;
        QualitySettings.shadows = ShadowQuality.HardOnly;
        QualitySettings.shadowCascades = 2;
        QualitySettings.shadowDistance = 30f;
        QualitySettings.blendWeights = BlendWeights.TwoBones;
        QualitySettings.vSyncCount = 0;
        QualitySettings.maximumLODLevel = 0;
    }

    /// <summary>
    /// True once the main stage has been built after login; before that a state change from the
    /// server is only stored.
    /// </summary>
    public bool isInited {
        get {
            return WCGGStageMain.instance.isInited;
        }
    }

    /// <summary>
    /// True while an out-of-combat tutorial runs.
    /// </summary>
    public bool isInTutorial {
        get {
            return WCGSingleton<WCGOutCombatTutorialMgr>.instance.curTutorial != null;
        }
    }

    /// <summary>
    /// Rebuilds the screens from the player's current client and team state: the root queue node
    /// picks the stage and view for that state.
    /// </summary>
    public void enterGameByState() {
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(WCGGUIWndQueueMainNode.instance);
    }

    /// <summary>
    /// The cached language text is cleared first, so screens built after the relogin load strings
    /// in the new language.
    /// </summary>
    public void onLanguageChanged() {
        WCGLanguageSqlite.instance.clearLanguageMap();
        WCGPGUILanguageSqlite.instance.clearLanguageMap();

        relogin();
    }

    /// <summary>
    /// Logs out first when a client listener exists, then switches to the empty scene, closes
    /// every addition scene and drops the view queue before entering the login stage, so nothing
    /// from the old session stays open over the login screen or comes back after the next login.
    /// </summary>
    public void relogin() {
        if (WCGGSClientListener.instance != null) {
            WCGGSClientListener.instance.logout();
        }

        _ATWCGBasicUIScene<WCGGUISceneEmpty>.instance.enterScene();
        _AWCGBasicAdditionUIScene.quitAllWCGAddtionScene();
        WCGSingleton<WCGGUIQueueMgr>.instance.Clear();
        WCGPStageLogin.instance.enterStage();
    }

}
