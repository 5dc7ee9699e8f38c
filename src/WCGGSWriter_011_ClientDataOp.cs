/// <summary>
/// Builds client data messages: each method creates a new OBLANOR p011 object, sets an int index
/// and, for saving, also the byte array, then returns it without sending it. Both messages name
/// their data by that same index.
/// </summary>
public static class WCGGSWriter_011_ClientDataOp {


    public static OBLANOR.p011_ClientDataOp.OBLANOR_011_001_ReqQueryClientData  make_001_ReqQueryClientData (int _index) {
        OBLANOR.p011_ClientDataOp.OBLANOR_011_001_ReqQueryClientData write_object = new OBLANOR.p011_ClientDataOp.OBLANOR_011_001_ReqQueryClientData();

        write_object.setIndex (_index);

        return write_object;
    }



    public static OBLANOR.p011_ClientDataOp.OBLANOR_011_002_ReqSaveClientData make_002_ReqSaveClientData(int _index, byte[] _data) {
        OBLANOR.p011_ClientDataOp.OBLANOR_011_002_ReqSaveClientData write_object = new OBLANOR.p011_ClientDataOp.OBLANOR_011_002_ReqSaveClientData();

        write_object.setIndex (_index);
        write_object.setData (_data);

        return write_object;
    }



}
