/*
 * Holds one scheduled local notification: an id, a title, body text, a repeat flag and a fire time
 * built from an hour, minute and second.
 */
using System;

public class IOSLocalPushObj
{
	private int _m_iPushId;

	private string _m_sTitle;

	private string _m_sContent;

	private DateTime _m_sDateTime;

	private bool _m_bIsRepeat;

	public int pushId
	{
		get
		{
			return this._m_iPushId;
		}
	}

	public string title
	{
		get
		{
			return this._m_sTitle;
		}
	}

	public string content
	{
		get
		{
			return this._m_sContent;
		}
	}

	public DateTime dateTime
	{
		get
		{
			return this._m_sDateTime;
		}
	}

	public bool isRepeat
	{
		get
		{
			return this._m_bIsRepeat;
		}
	}

	public IOSLocalPushObj(int _pushId, string _title, string _content, int _hour, int _minute, int _second, bool _isRepeat)
	{
		this._m_iPushId = _pushId;
		this._m_sTitle = _title;
		this._m_sContent = _content;
		// The date comes from DateTime.Now at construction, so a time already past today stays on
		// today. An out-of-range hour, minute or second makes the DateTime constructor throw.
		this._m_sDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, _hour, _minute, _second);
		this._m_bIsRepeat = _isRepeat;
	}
}
