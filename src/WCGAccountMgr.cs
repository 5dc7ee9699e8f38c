/// <summary>
/// Keeps the list of remembered logins and stores it in PlayerPrefs as three parallel
/// newline-separated strings: one for names, one for passwords, one for custom messages. Line N of
/// each string belongs to the same account. LoadUsers reads them into the in-memory list once.
/// RecordUser and DeleteUser change the list and rewrite all three strings through _saveData, and
/// ClearRecord empties the list and blanks the strings. The current user name is kept under its own
/// key, and UID only holds the id set by the basic-info reply.
/// </summary>
public class WCGAccountMgr : WCGSingleton<WCGAccountMgr>
{
	private const string LocalKey_MJUser = "MJUser";

	private System.Collections.Generic.List<WCGAccountInfo> _m_lAccountList = new System.Collections.Generic.List<WCGAccountInfo>();

	/// <summary>
	/// Set on the first LoadUsers call, so later calls keep the in-memory list instead of reloading
	/// from PlayerPrefs.
	/// </summary>
	private bool _m_bIsInited;

	public string User
	{
		get;
		set;
	}

	public long UID
	{
		get;
		set;
	}

	/// <summary>
	/// Newline-separated user names, one per line; returns an empty string when the key has never
	/// been written. RecordPsw and RecordCustomMsg below follow the same pattern.
	/// </summary>
	private string RecordAccount
	{
		get
		{
			if (UnityEngine.PlayerPrefs.HasKey("RecordAccount")) {
				return UnityEngine.PlayerPrefs.GetString("RecordAccount");
			}
			return string.Empty;
		}
		set
		{
			UnityEngine.PlayerPrefs.SetString("RecordAccount", value);
		}
	}

	private string RecordPsw
	{
		get
		{
			if (UnityEngine.PlayerPrefs.HasKey("RecordPsw")) {
				return UnityEngine.PlayerPrefs.GetString("RecordPsw");
			}
			return string.Empty;
		}
		set
		{
			UnityEngine.PlayerPrefs.SetString("RecordPsw", value);
		}
	}

	private string RecordCustomMsg
	{
		get
		{
			if (UnityEngine.PlayerPrefs.HasKey("RecordCustomMsg")) {
				return UnityEngine.PlayerPrefs.GetString("RecordCustomMsg");
			}
			return string.Empty;
		}
		set
		{
			UnityEngine.PlayerPrefs.SetString("RecordCustomMsg", value);
		}
	}

	/// <summary>
	/// Returns a shallow copy, so callers can add or remove entries without changing the stored
	/// list, but the WCGAccountInfo objects themselves are shared.
	/// </summary>
	public System.Collections.Generic.List<WCGAccountInfo> cloneList()
	{
		System.Collections.Generic.List<WCGAccountInfo> list = new System.Collections.Generic.List<WCGAccountInfo>();
		list.AddRange(_m_lAccountList);
		return list;
	}

	public void LoadUsers()
	{
		if (_m_bIsInited) {
			return;
		}
		_m_bIsInited = true;
		_m_lAccountList.Clear();
		System.IO.StringReader accountReader = new System.IO.StringReader(RecordAccount);
		System.IO.StringReader pswReader = new System.IO.StringReader(RecordPsw);
		System.IO.StringReader customMsgReader = new System.IO.StringReader(RecordCustomMsg);
		// Reads the three strings line by line and stops when either names or passwords run out; a
		// missing custom message line comes back from ReadLine as null.
		while (accountReader.Peek() > 0 && pswReader.Peek() > 0) {
			_addUser(accountReader.ReadLine(), pswReader.ReadLine(), customMsgReader.ReadLine());
		}
		if (UnityEngine.PlayerPrefs.HasKey(LocalKey_MJUser)) {
			User = UnityEngine.PlayerPrefs.GetString(LocalKey_MJUser);
		}
	}

	public void RecordUser(string _user, string _psw, string _customMsg)
	{
		UnityEngine.Debug.Log("RecordUser......user: " + User);
		// An existing name only gets its password updated; its custom message keeps the value it
		// was first stored with.
		WCGAccountInfo accountInfo = this.getAccountInfo(_user);
		if (accountInfo == null) {
			_addUser(_user, _psw, _customMsg);
		}
		else {
			accountInfo.password = _psw;
		}
		_saveData();
	}

	/// <summary>
	/// Written straight to PlayerPrefs, separately from the account list, and read back by
	/// LoadUsers.
	/// </summary>
	public void setCurUseUser(string _user)
	{
		User = _user;
		UnityEngine.PlayerPrefs.SetString(LocalKey_MJUser, _user);
	}

	public void DeleteUser(string _user)
	{
		// Loads first so the entry can be found even if nothing has loaded the list yet; nothing
		// is saved when the name is not present.
		LoadUsers();
		if (!_removeUser(_user)) {
			return;
		}
		_saveData();
	}

	public void ClearRecord()
	{
		_m_lAccountList.Clear();
		// Empties the list and the three stored strings, but leaves the current-user key as it is.
		RecordAccount = string.Empty;
		RecordPsw = string.Empty;
		RecordCustomMsg = string.Empty;
	}

	public WCGAccountInfo getAccountInfo(string _userName)
	{
		if (_userName == null) {
			return null;
		}
		WCGAccountInfo accountInfo = null;
		for (int i = 0; i < _m_lAccountList.Count; i++) {
			accountInfo = _m_lAccountList[i];
			if (accountInfo == null) {
				continue;
			}
			// String.Equals here is ordinal and case-sensitive, and the first match is returned.
			if (accountInfo.userName.Equals(_userName)) {
				return accountInfo;
			}
		}
		return null;
	}

	protected void _addUser(string _username, string _password, string _customMsg)
	{
		WCGAccountInfo item = new WCGAccountInfo(_username, _password, _customMsg);
		// Entries with a null or empty name or password are dropped, so every kept account has
		// both.
		if (!string.IsNullOrEmpty(item.userName) && !string.IsNullOrEmpty(item.password)) {
			_m_lAccountList.Add(item);
		}
	}

	protected bool _removeUser(string _username)
	{
		WCGAccountInfo accountInfo = null;
		for (int i = 0; i < _m_lAccountList.Count; i++) {
			accountInfo = _m_lAccountList[i];
			if (accountInfo == null) {
				continue;
			}
			if (accountInfo.userName.Equals(_username)) {
				// Removes only the first matching entry and stops.
				_m_lAccountList.RemoveAt(i);
				return true;
			}
		}
		return false;
	}

	protected void _saveData()
	{
		System.Text.StringBuilder accountBuilder = new System.Text.StringBuilder();
		System.Text.StringBuilder pswBuilder = new System.Text.StringBuilder();
		System.Text.StringBuilder customMsgBuilder = new System.Text.StringBuilder();
		WCGAccountInfo accountInfo = null;
		for (int i = 0; i < _m_lAccountList.Count; i++) {
			accountInfo = _m_lAccountList[i];
			if (accountInfo == null) {
				continue;
			}
			// AppendLine ends every entry with a newline, the last one included, so LoadUsers sees
			// exactly one line per account; a null custom message becomes an empty line.
			accountBuilder.AppendLine(accountInfo.userName);
			pswBuilder.AppendLine(accountInfo.password);
			customMsgBuilder.AppendLine(accountInfo.customMsg);
		}
		RecordAccount = accountBuilder.ToString();
		RecordPsw = pswBuilder.ToString();
		RecordCustomMsg = customMsgBuilder.ToString();
	}
}
