/*
 * Sends a form as an HTTP POST and returns the raw response. The short overload passes UTF-8 and
 * no timeout, user agent or cookies. The long overload builds the request, optionally writes a
 * URL-encoded body, then blocks on GetResponse.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

/// <summary>
/// Posts a form (key=value pairs) to a web address and hands back the response.
/// </summary>
public class WCGHttpPost
{
    public HttpWebResponse CreatePostHttpResponse(string _url, IDictionary<string, string> _parameters)
    {
        return CreatePostHttpResponse(_url, _parameters, null, null, Encoding.UTF8, null);
    }

    /// <summary>
    /// _timeout in milliseconds; null arguments keep the defaults.
    /// </summary>
    public HttpWebResponse CreatePostHttpResponse(string _url, IDictionary<string, string> _parameters, int? _timeout, string _userAgent, Encoding _requestEncoding, CookieCollection _cookies)
    {
#pragma warning disable SYSLIB0014 // the callers read an HttpWebResponse
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_url);
#pragma warning restore SYSLIB0014
        request.Method = "POST";
        request.ContentType = "application/x-www-form-urlencoded";
        // A null argument leaves the HttpWebRequest default in place.
        if (_userAgent != null)
        {
            request.UserAgent = _userAgent;
        }
        if (_timeout.HasValue)
        {
            request.Timeout = _timeout.Value;
        }
        if (_cookies != null)
        {
            // A fresh container per call, so cookies set by the response are not carried to later
            // calls.
            request.CookieContainer = new CookieContainer();
            request.CookieContainer.Add(_cookies);
        }
        // With null or empty parameters no body is written and the POST goes out with no content.
        if (_parameters != null && _parameters.Count > 0)
        {
            StringBuilder form = new StringBuilder();
            foreach (KeyValuePair<string, string> pair in _parameters)
            {
                if (form.Length > 0)
                {
                    form.Append('&');
                }
                // Keys and values are encoded separately. {"a":"1 2","b":"x&y"} gives
                // "a=1+2&b=x%26y", so an ampersand or equals sign in a value can't break the
                // pairs.
                form.Append(WebUtility.UrlEncode(pair.Key)).Append('=').Append(WebUtility.UrlEncode(pair.Value));
            }
            // A null encoding falls back to UTF-8.
            byte[] data = (_requestEncoding ?? Encoding.UTF8).GetBytes(form.ToString());
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
        }
        // GetResponse throws a WebException for error status codes. The caller owns the returned
        // response and must dispose it.
        return (HttpWebResponse)request.GetResponse();
    }
}
