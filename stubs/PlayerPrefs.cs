// Stand-in for Unity's PlayerPrefs (not rebuilt): the values live in a plain text file of key=value
// lines in the working folder, written by Save, so a restart keeps them.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		private static readonly string FILE_NAME = "PlayerPrefs.txt";
		private static Dictionary<string, string> s_values;

		private static Dictionary<string, string> values
		{
			get
			{
				if (s_values == null)
				{
					s_values = new Dictionary<string, string>();
					if (File.Exists(FILE_NAME))
					{
						foreach (string line in File.ReadAllLines(FILE_NAME))
						{
							int separator = line.IndexOf('=');
							if (separator > 0)
							{
								s_values[line.Substring(0, separator)] = line.Substring(separator + 1);
							}
						}
					}
				}
				return s_values;
			}
		}

		public static int GetInt(string key, int defaultValue)
		{
			string value;
			return values.TryGetValue(key, out value) ? int.Parse(value) : defaultValue;
		}

		public static string GetString(string key, string defaultValue)
		{
			string value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value.ToString();
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		/// <summary>
		/// Only this call writes the file; Unity also writes PlayerPrefs to disk when the
		/// application quits, which this stub does not.
		/// </summary>
		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in values)
			{
				lines.Add(pair.Key + "=" + pair.Value);
			}
			File.WriteAllLines(FILE_NAME, lines);
		}

		public static void DeleteAll()
		{
			values.Clear();
			File.Delete(FILE_NAME);
		}
	}
}
