/*
 * Builds mail requests: the mail list, plus reading, picking up and deleting a single mail by id,
 * and quick pick-up and quick delete with no id. Each call returns a new message and keeps no
 * state.
 */
using UnityEngine;
using Common;

public static class WCGGSWriter_006_MaiOp
{
    public static OBLANOR.p006_MailOp.OBLANOR_006_001_ReqMailList make_001_ReqMailList()
    {
        OBLANOR.p006_MailOp.OBLANOR_006_001_ReqMailList _req = new OBLANOR.p006_MailOp.OBLANOR_006_001_ReqMailList();

        return _req;
    }

    /// <summary>
    /// The mail id names the one mail to read.
    /// </summary>
    public static OBLANOR.p006_MailOp.OBLANOR_006_002_ReqReadMail make_002_ReqReadMail(long _mailID)
    {
        OBLANOR.p006_MailOp.OBLANOR_006_002_ReqReadMail _req = new OBLANOR.p006_MailOp.OBLANOR_006_002_ReqReadMail();

        _req.setMailId(_mailID);

        return _req;
    }

    /// <summary>
    /// Picks up a single mail, named by its id.
    /// </summary>
    public static OBLANOR.p006_MailOp.OBLANOR_006_003_ReqPickUpMail make_003_ReqPickUpMail(long _mailID)
    {
        OBLANOR.p006_MailOp.OBLANOR_006_003_ReqPickUpMail _req = new OBLANOR.p006_MailOp.OBLANOR_006_003_ReqPickUpMail();

        _req.setMailId(_mailID);

        return _req;
    }

    /// <summary>
    /// The quick variants carry no mail id, so the message names no particular mail.
    /// </summary>
    public static OBLANOR.p006_MailOp.OBLANOR_006_004_ReqQuickPickUpMail make_004_ReqQuickPickUpMail()
    {
        OBLANOR.p006_MailOp.OBLANOR_006_004_ReqQuickPickUpMail _req = new OBLANOR.p006_MailOp.OBLANOR_006_004_ReqQuickPickUpMail();

        return _req;
    }

    /// <summary>
    /// Deletes one mail, named by its id.
    /// </summary>
    public static OBLANOR.p006_MailOp.OBLANOR_006_005_ReqDelMail make_005_ReqDelMail(long _mailID)
    {
        OBLANOR.p006_MailOp.OBLANOR_006_005_ReqDelMail _req = new OBLANOR.p006_MailOp.OBLANOR_006_005_ReqDelMail();

        _req.setMailId(_mailID);

        return _req;
    }

    /// <summary>
    /// The id-less counterpart of make_005_ReqDelMail.
    /// </summary>
    public static OBLANOR.p006_MailOp.OBLANOR_006_006_ReqQuickDelMail make_006_ReqQuickDelMai()
    {
        OBLANOR.p006_MailOp.OBLANOR_006_006_ReqQuickDelMail _req = new OBLANOR.p006_MailOp.OBLANOR_006_006_ReqQuickDelMail();

        return _req;
    }
}
