/*
 * Factories for client-to-login-server messages, each call returning a new message; only the
 * serial-code request is filled, with the given code passed unchanged to setSnCode before it is
 * returned.
 */
using WCGGC2LS.p001_BasicOp;

/// <summary>
/// Builds the messages the client sends to the login server.
/// </summary>
public static class WCGLSWriter_001_LoginOp
{
    public static WCGGC2LS_001_001_ReqBasicInfo make_001_001_ReqBasicInfo()
    {
        return new WCGGC2LS_001_001_ReqBasicInfo();
    }

    public static WCGGC2LS_001_002_EnterGame make_001_002_EnterGame()
    {
        return new WCGGC2LS_001_002_EnterGame();
    }

    public static WCGGC2LS_001_006_ReqEnterSNCode make_001_006_ReqEnterSNCode(string _snCode)
    {
        WCGGC2LS_001_006_ReqEnterSNCode mes = new WCGGC2LS_001_006_ReqEnterSNCode();
        mes.setSnCode(_snCode);
        return mes;
    }
}
