/*
 * Unpacks a Base64 string into a list of raw battle-record byte arrays: the bytes are
 * decompressed, then read as an int record count followed by each record's short length and body;
 * getOpts returns that list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

public class WCGBattleRecorder
{
    private List<byte[]> _m_arrBattleRecords = new List<byte[]>();

    public WCGBattleRecorder()
    {

    }

    public List<byte[]> getOpts()
    {
        return _m_arrBattleRecords;
    }

    public bool fromString(string _sData)
    {
        if (String.IsNullOrEmpty(_sData))
        {
            return false;
        }
        // The list is cleared before decoding, so a later failure leaves it empty or holding only
        // the records read so far.
        _m_arrBattleRecords.Clear();
        byte[] data = Convert.FromBase64String(_sData);
        if (data.Length == 0)
        {
            return false;
        }

        try
        {
            byte[] originData = WCGSingleton<SevenZipTransition>.instance.Decoder(data);
            int iOffset = 0;
            int iLen = ALBasicProtocolPack.ALProtocolCommon.getInt(originData, ref iOffset);
            for (int i = 0; i < iLen; ++i)
            {
                // E.g. a count of 2 with lengths 3 and 5 yields two arrays of 3 and 5 bytes, read
                // back to back.
                short iSingleLen = ALBasicProtocolPack.ALProtocolCommon.getShort(originData, ref iOffset);
                byte[] singleData = new byte[iSingleLen];
                Array.Copy(originData, iOffset, singleData, 0, iSingleLen);
                iOffset += iSingleLen;
                _m_arrBattleRecords.Add(singleData);
            }
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError("decode battle record error" + e.ToString());
            return false;
        }

        return true;
    }
}
