/*
 * Turns LitJson data into a notice. NoticeInfo reads the begin and end times and the title, then
 * hands the first entry of "noticeList" to NoticeContent. NoticeContent reads the subject and
 * builds one NoticeSubContent for each non-null item of its "content" array. A missing key leaves
 * its field at the default, so content stays null when there is no usable notice entry.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using LitJson;

public class NoticeInfo
{
    public DateTime beginTime;
    public DateTime endTime;
    public string title;
    public NoticeContent content;

    public NoticeInfo()
    {
    }

    public void SetData(JsonData _data)
    {
        if (_data.Keys.Contains("beginTime") && _data["beginTime"] != null)
        {
            // ParseExact needs exactly the "yyyy-MM-dd HH:mm:ss" form under the invariant culture;
            // any other text throws a FormatException.
            beginTime = DateTime.ParseExact(_data["beginTime"].ToString(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
        if (_data.Keys.Contains("endTime") && _data["endTime"] != null)
        {
            endTime = DateTime.ParseExact(_data["endTime"].ToString(), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
        if (_data.Keys.Contains("title") && _data["title"] != null)
        {
            title = _data["title"].ToString();
        }
        JsonData noticeData = null;
        if (_data.Keys.Contains("noticeList") && _data["noticeList"] != null)
        {
            noticeData = _data["noticeList"];
            // An empty "noticeList" leaves content null, so callers must check it before use.
            if (noticeData == null || noticeData.Count == 0)
            {
                return;
            }
            // Only the first notice entry is read; any later entries are ignored.
            noticeData = noticeData[0];
            if (noticeData == null)
            {
                return;
            }
            content = new NoticeContent(noticeData);
        }
    }
}

public class NoticeContent
{
    public string subject;
    public List<NoticeSubContent> subContentList;

    public NoticeContent(JsonData _data)
    {
        // The list is created before any key is checked, so getSubContent works even when
        // "content" is absent.
        subContentList = new List<NoticeSubContent>();
        if (_data.Keys.Contains("subject") && _data["subject"] != null)
        {
            subject = _data["subject"].ToString();
        }
        JsonData contentData = null;
        if (_data.Keys.Contains("content") && _data["content"] != null)
        {
            contentData = _data["content"];
            JsonData itemData = null;
            // Null items are skipped, so a list index can differ from the item's position in the
            // JSON array.
            for (int i = 0; i < contentData.Count; i++)
            {
                itemData = contentData[i];
                if (itemData == null)
                {
                    continue;
                }
                subContentList.Add(new NoticeSubContent(itemData));
            }
        }
    }

    public NoticeSubContent getSubContent(int _index)
    {
        // An index out of range returns null instead of throwing.
        if (_index < 0 || _index >= subContentList.Count)
        {
            return null;
        }
        return subContentList[_index];
    }
}

public class NoticeSubContent
{
    public EWCGNoticeContentType contentType;
    public string content;

    public NoticeSubContent(JsonData _data)
    {
        if (_data.Keys.Contains("type") && !string.IsNullOrEmpty(_data["type"].ToString()))
        {
            // Enum.Parse is case-sensitive here, so a name that is not an exact
            // EWCGNoticeContentType member throws an ArgumentException; a missing type leaves the
            // enum's default value.
            contentType = (EWCGNoticeContentType)Enum.Parse(typeof(EWCGNoticeContentType), _data["type"].ToString());
        }
        if (_data.Keys.Contains("content") && !string.IsNullOrEmpty(_data["content"].ToString()))
        {
            content = _data["content"].ToString();
        }
    }

    public override string ToString()
    {
        return string.Format("contentType： {0}\t\tcontent：  {1}", contentType, content);
    }
}
