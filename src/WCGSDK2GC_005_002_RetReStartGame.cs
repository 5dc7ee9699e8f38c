/// <summary>
/// Accepts the restart-game reply and takes no action on success or failure.
/// </summary>
public class WCGSDK2GC_005_002_RetReStartGame : _IWCGSDKCallbackDealer {
    public void onFail(int _errCode, string _res) {
    }

    public void onSuc(string _res) {
    }
}
