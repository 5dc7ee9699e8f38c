/*
 * Handles the SDK's reply to opening a web page: failure is logged as an error, and success does
 * nothing.
 */
using UnityEngine;


/// <summary>
/// SDK返回打开网页
/// </summary>
public class WCGSDK2GC_005_01_RetOpenUrl : _IWCGSDKCallbackDealer {

    public void onFail(int _errCode, string _res) {
        Debug.LogError("打开网页失败");
    }

    public void onSuc(string _res) {
        
    }
}
