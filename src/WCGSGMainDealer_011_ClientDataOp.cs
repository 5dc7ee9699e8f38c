/*
此文件为自动创建文件,有自动创建的部分顺序
dealer,order dealer,stage order dealer,protocol
主顺序(类似文件包的大顺序)
子顺序(类似protocol的id)
*/

using UnityEngine;

using LitJson;

using ZALSALIO.p011_ClientDataOp;

using ALBasicProtocolPack;



public class WCGSGMainDealer_011_ClientDataOp : ALBasicProtocolMainOrderDealer
{
    /// <summary>
    /// Registers the two client-data handlers, 001 query and 002 save, under base arguments 11 and
    /// 20; sub ids 003 to 020 have no handler.
    /// </summary>
    public WCGSGMainDealer_011_ClientDataOp()
        : base(11, 20)
    {
        this.regDealer(new WCGGSSubDealer_011_001_ReqQueryClientData());
        this.regDealer(new WCGGSSubDealer_011_002_ReqSaveClientData());
    }
}
