// Stand-in for Unity's WWW: URL escaping only; nothing is downloaded.
using System;
using System.Net;

namespace UnityEngine
{
	public class WWW
	{
		WWW()
		{
		}

		// Form encoding of the text in UTF-8: a space becomes '+', other reserved characters %XX.
		public static string EscapeURL(string s)
		{
			return WebUtility.UrlEncode(s);
		}
	}
}
