/*
 * Contract for language lookup by key, with a separate params overload for formatting arguments.
 */
using GarvaFen;

public interface _IWCGLanguageSqliteInterface
{
    /// <summary>
    /// GetLanguage and getLanguage differ only in case, so they are two distinct members and
    /// implementers must provide both.
    /// </summary>
    string GetLanguage(string _key);

    string getLanguage(string _langKey, params object[] _args);
}
