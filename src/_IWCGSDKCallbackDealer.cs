/// <summary>
/// Contract for SDK result callbacks: success with a result string, failure with an int error code
/// and string.
/// </summary>
public interface _IWCGSDKCallbackDealer
{
    void onSuc(string _res);

    void onFail(int _errCode, string _res);
}
