/*
 * Feeds mail replies and pushes into the WCGEmailMgr singleton. Each handler first logs and
 * returns on a null message. Failure handling varies: a read failure shows a tip looked up by its
 * numeric code, and pick-up and delete failures show a one-button dialog. Quick pick-up treats an
 * empty id list as failure, and quick delete checks nothing. The mail-list reply also advances
 * reqBeforePlayerInfoStepCounter on the client listener, the same counter that the friend-list,
 * application-list and recommend-list handlers advance.
 */
using ALBasicProtocolPack;

public class WCGGSSubDealer_006_001_ReqMailList : WCGSubDealer<ZALSALIO.p006_MailOp.ZALSALIO_006_001_RetMailList>
{
    public WCGGSSubDealer_006_001_ReqMailList()
    {
    }

    /// <summary>
    /// Mails are added one by one in list order through addNewEmail. An empty list adds nothing but
    /// still counts the step below.
    /// </summary>
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p006_MailOp.ZALSALIO_006_001_RetMailList _msg)
    {
        if (_msg == null)
        {
            UnityEngine.Debug.LogError("ZALSALIO_006_001_RetMailList msg is null!");
            return;
        }
        for (int i = 0; i < _msg.getMailList().Count; ++i)
        {
            WCGSingleton<WCGEmailMgr>.instance.addNewEmail(_msg.getMailList()[i]);
        }

        // The step is counted only after every mail has been added. A null message returns earlier
        // and never counts it.
        WCGGSClientListener.instance.reqBeforePlayerInfoStepCounter.addDoneStepCount();
    }
}

public class WCGGSSubDealer_006_002_ReqReadMail : WCGSubDealer<ZALSALIO.p006_MailOp.ZALSALIO_006_002_RetReadMail>
{
    public WCGGSSubDealer_006_002_ReqReadMail()
    { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p006_MailOp.ZALSALIO_006_002_RetReadMail _msg)
    {
        if (_msg == null)
        {
            UnityEngine.Debug.LogError("ZALSALIO_006_002_RetReadMail msg is null!");
            return;
        }
        if (_msg.getErrorCode() != 0)
        {
            // The key is "#*" followed by the decimal code, so code 12 looks up "#*12" and each
            // server error can carry its own text.
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*" + _msg.getErrorCode()));
            return;
        }
        // The mail is marked read only when the code is zero.
        WCGSingleton<WCGEmailMgr>.instance.setEmailRead(_msg.getMailInfo());
    }
}

public class WCGGSSubDealer_006_003_ReqPickUpMail : WCGSubDealer<ZALSALIO.p006_MailOp.ZALSALIO_006_003_RetPickUpMail>
{
    public WCGGSSubDealer_006_003_ReqPickUpMail()
    { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p006_MailOp.ZALSALIO_006_003_RetPickUpMail _msg)
    {
        if (_msg == null)
        {
            UnityEngine.Debug.LogError("ZALSALIO_006_003_RetPickUpMail msg is null!");
            return;
        }
        if (_msg.getErrorCode() != 0)
        {
            // Any nonzero code gives the same generic failure dialog, with an OK button and a null
            // third argument. The mail stays as it was in the manager.
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*reward_acquisition_failure"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), null);
            return;
        }

        WCGSingleton<WCGEmailMgr>.instance.getRewardResult(_msg.getMailId());
    }
}

public class WCGGSSubDealer_006_004_ReqQuickPickUpMail : WCGSubDealer<ZALSALIO.p006_MailOp.ZALSALIO_006_004_RetQuickPickUpMail>
{
    public WCGGSSubDealer_006_004_ReqQuickPickUpMail()
    { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p006_MailOp.ZALSALIO_006_004_RetQuickPickUpMail _msg)
    {
        if (_msg == null)
        {
            UnityEngine.Debug.LogError("ZALSALIO_006_004_RetQuickPickUpMail msg is null!");
            return;
        }
        // No error code is read here. An empty id list is the only failure this handler
        // recognises, and a non-empty list goes to the manager in one call.
        if (_msg.getMailIds().Count == 0)
        {
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*reward_acquisition_failure"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), null);
            return;
        }

        WCGSingleton<WCGEmailMgr>.instance.getAllRewardResult(_msg.getMailIds());
    }
}

public class WCGGSSubDealer_006_005_ReqDelmail : WCGSubDealer<ZALSALIO.p006_MailOp.ZALSALIO_006_005_RetDelMail>
{
    public WCGGSSubDealer_006_005_ReqDelmail()
    { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p006_MailOp.ZALSALIO_006_005_RetDelMail _msg)
    {
        if (_msg == null)
        {
            UnityEngine.Debug.LogError("ZALSALIO_006_005_RetDelMail msg is null!");
            return;
        }
        if (_msg.getErrorCode() != 0)
        {
            // On failure the dialog is shown and removeEmail is skipped, so the mail remains in
            // the manager.
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*email_delete_failure"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), null);
            return;
        }

        WCGSingleton<WCGEmailMgr>.instance.removeEmail(_msg.getMailId());
    }
}

public class WCGGSSubDealer_006_006_ReqQuickDelMail : WCGSubDealer<ZALSALIO.p006_MailOp.ZALSALIO_006_006_RetQuickDelMail>
{
    public WCGGSSubDealer_006_006_ReqQuickDelMail()
    { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p006_MailOp.ZALSALIO_006_006_RetQuickDelMail _msg)
    {
        if (_msg == null)
        {
            UnityEngine.Debug.LogError("ZALSALIO_006_006_RetQuickDelMail msg is null!");
            return;
        }


        // There is no error check, so the id list is passed on whatever its length, empty
        // included.
        WCGSingleton<WCGEmailMgr>.instance.removeEmailWithList(_msg.getMailIds());
    }
}

public class WCGGSSubDealer_006_020_OnAddMail : WCGSubDealer<ZALSALIO.p006_MailOp.ZALSALIO_006_020_OnAddMail>
{
    public WCGGSSubDealer_006_020_OnAddMail()
    {
    }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p006_MailOp.ZALSALIO_006_020_OnAddMail _msg)
    {
        if (_msg == null)
        {
            UnityEngine.Debug.LogError("ZALSALIO_006_020_OnAddMail msg is null!");
            return;
        }
        // A pushed mail goes through the same addNewEmail path as the initial list but does not
        // touch the step counter.
        WCGSingleton<WCGEmailMgr>.instance.addNewEmail(_msg.getMailInfo());
    }
}
