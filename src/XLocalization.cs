/*
 * Loads a text resource for the current language from Resources into a static key/value table. It
 * serves lookups from that table and re-localizes registered objects when the language changes.
 * LoadStrings splits the resource into lines, then splits each line into fields. isLoaded gates
 * loading, so it reads the file only once until SetLanguage clears the flag.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using System.Linq;
using App.Strings;

public static class XLocalization
{
	public static string ResourcePath = StringTable.GetLocalizationPath();
	private static Dictionary<string, string> m_localizeTable = new Dictionary<string, string>();
	public static bool isLoaded = false;
	private static string m_language = string.Empty;
	private static List<GameObject> m_localizeObjectList = new List<GameObject>();
	
	public static string GetLanguage(){return m_language;}
	public static void SetLanguage(string language)
	{
		m_language = language;
		// LoadStrings does nothing while isLoaded is true, so the flag must be cleared for the new
		// file to be read.
		isLoaded = false;
		Reload();

		foreach (var item in m_localizeObjectList)
		{
			if (item != null)
			{
				item.GetComponent<XLocalize>().Localize();
			}
		}
	}

	public static void LoadStrings()
	{
		if (isLoaded == false)
		{
			if (string.IsNullOrEmpty(m_language))
			{
				// With no language set, the system language's enum name becomes the resource name
				// suffix.
				m_language = Application.systemLanguage.ToString();
			}

			m_localizeTable.Clear();
			string[] delimiters = new string[] { StringTable.GetText157() };
			TextAsset _txtRes = (TextAsset)Resources.Load(ResourcePath + m_language, typeof(TextAsset));
			// A missing resource leaves the table empty and isLoaded false, so later lookups warn
			// and retry loading.
			if (_txtRes == null)
			{
				Debug.LogWarning(StringTable.GetMissingFileWarning() + ResourcePath + m_language);
				return;
			}
			List<string> lineList = _txtRes.text.Split(delimiters, StringSplitOptions.None).ToList();

			delimiters = new string[] { StringTable.GetFieldSeparator() };
			List<string> arg = new List<string>();
			foreach (var item in lineList)
			{
				string[] keyValue = item.Split(delimiters, StringSplitOptions.None).ToArray();
				// Extra fields are joined back into the value with the separator, so the value
				// itself may contain separators.
				if (keyValue.Length > 2)
				{
					foreach (var item0 in keyValue)
					{
						if (item0 != keyValue[0] && item0 != keyValue[1])
						{
							keyValue[1] = keyValue[1] + StringTable.GetFieldSeparator() + item0;
						}
					}
				}

				// Lines with only one field, such as blank lines, are skipped.
				if (keyValue.Length > 1)
				{
					keyValue[1] = keyValue[1].Replace(StringTable.GetText233(), Environment.NewLine);
					// The first occurrence of a key wins; later duplicates only log a warning.
					if (arg.Contains(keyValue[0]) == false)
					{
						arg.Add(keyValue[0]);
						m_localizeTable.Add(keyValue[0], keyValue[1]);
					}
					else
					{
						Debug.LogWarning(StringTable.GetDuplicateKeyPrefix() + keyValue[0] + StringTable.GetDuplicateKeySuffix());
					}
				}
			}

			isLoaded = true;
		}
	}

	public static void Reload()
	{
		LoadStrings();
	}

	public static string Localize(string key)
	{
		if (isLoaded == false)
		{
			Debug.LogWarning(StringTable.GetNotLoadedWarning());
		}
		if (isLoaded == true)
		{
			if (m_localizeTable.ContainsKey(key))
			{
				return m_localizeTable[key];
			}
			else
			{
				Debug.LogWarning(StringTable.GetMissingKeyWarning() + key);
			}
		}
		// Falls back to the key itself, so text still shows when the key or the table is missing.
		return key;
	}

	public static string LocalizeAndRegister(GameObject srcObject, string key)
	{
		bool isExists = false;
		// Objects are matched by reference, so each one is registered once and later re-localized
		// by SetLanguage.
		foreach (var item in m_localizeObjectList)
		{
			if (item == srcObject)
			{
				isExists = true;
			}
		}
		if (isExists == false)
		{
			m_localizeObjectList.Add(srcObject);
		}

		if (isLoaded == false)
		{
			Reload();
		}
		if (isLoaded == true)
		{
			if (m_localizeTable.ContainsKey(key))
			{
				return m_localizeTable[key];
			}
			else
			{
				Debug.LogWarning(StringTable.GetMissingKeyWarning() + key);
			}
		}

		// Returns null rather than the key, unlike Localize.
		return null;
	}

	public static void SetString(string key, string str)
	{
		if (isLoaded == false)
		{
			Reload();
		}
		if (m_localizeTable.ContainsKey(key))
		{
			// Rebuilds the table from a copy, swapping in the new value only for the matching key;
			// unknown keys are simply added.
			Dictionary<string, string> tempTable = new Dictionary<string, string>(m_localizeTable);
			List<string> languageKeytable = new List<string>(m_localizeTable.Keys);

			m_localizeTable.Clear();
			foreach (var item in languageKeytable)
			{
				if (item == key)
				{
					m_localizeTable.Add(key, str);
				}
				else
				{
					m_localizeTable.Add(item, tempTable[item]);
				}
			}

		}
		else
		{
			m_localizeTable.Add(key, str);
		}
	}
}
