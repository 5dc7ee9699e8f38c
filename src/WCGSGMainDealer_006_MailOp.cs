/*
此文件为自动创建文件,有自动创建的部分顺序
dealer,order dealer,stage order dealer,protocol
主顺序(类似文件包的大顺序)
子顺序(类似protocol的id)
*/

using UnityEngine;

using LitJson;

using ZALSALIO.p006_MailOp;

using ALBasicProtocolPack;



public class WCGSGMainDealer_006_MailOp : ALBasicProtocolMainOrderDealer
{
    /// <summary>
    /// Registers seven mail handlers under base arguments 6 and 20; 20 equals the highest sub id,
    /// the 020 add-mail notification, and sub ids 007 to 019 have no handler.
    /// </summary>
    public WCGSGMainDealer_006_MailOp()
        : base(6, 20)
    {
        this.regDealer(new WCGGSSubDealer_006_001_ReqMailList());
        this.regDealer(new WCGGSSubDealer_006_002_ReqReadMail());
        this.regDealer(new WCGGSSubDealer_006_003_ReqPickUpMail());
        this.regDealer(new WCGGSSubDealer_006_004_ReqQuickPickUpMail());
        this.regDealer(new WCGGSSubDealer_006_005_ReqDelmail());
        this.regDealer(new WCGGSSubDealer_006_006_ReqQuickDelMail());
        this.regDealer(new WCGGSSubDealer_006_020_OnAddMail());
    }
}
