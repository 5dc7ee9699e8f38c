/*
 * Row type for a SQLite table: Id is the primary key, and each property wraps a private field
 * paired with a language string.
 */
using SQLite4Unity3d;	
using SQLite;

//语言信息
public class WCGLanguageObj
{
	public WCGLanguageObj ()
	{

	}

	public WCGLanguageObj (string _id, string _language)
	{
		id = _id;
		language = _language;
	}

	private string id;

	[PrimaryKey]
	public string Id {
		get {
			return id;
		}

		set {
			id = value;
		}
	}

	private string language;

	public string Langugae {
		get {
			return language;
		}

		set {
			language = value;
		}
	}
}
