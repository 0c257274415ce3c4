/*
 * Holds the result of an update check: four version parts kept as strings, two paths and error
 * text, with the parts combined on demand into a Version. A second class carries a separate error
 * flag and path.
 */
using System;

namespace TalviRix.Aktualizacja
{
	public class AktualizacjaInfo
	{
		private string major;

		private string minor;

		private string build;

		private string revision;

		private string sciezka;

		private string sciezkaExe;

		private string blad;

		public string Major
		{
			get
			{
				return major;
			}
			set
			{
				major = value;
			}
		}

		public string Minor
		{
			get
			{
				return minor;
			}
			set
			{
				minor = value;
			}
		}

		public string Build
		{
			get
			{
				return build;
			}
			set
			{
				build = value;
			}
		}

		public string Revision
		{
			get
			{
				return revision;
			}
			set
			{
				revision = value;
			}
		}

		public string Sciezka
		{
			get
			{
				return sciezka;
			}
			set
			{
				sciezka = value;
			}
		}

		public string SciezkaExe
		{
			get
			{
				return sciezkaExe;
			}
			set
			{
				sciezkaExe = value;
			}
		}

		public Version NumerWersji
		{
			get
			{
				// Any null or empty part yields null rather than a partial version, so callers
				// must check for null before comparing.
				if (string.IsNullOrEmpty(Major) || string.IsNullOrEmpty(Minor) || string.IsNullOrEmpty(Build) || string.IsNullOrEmpty(Revision))
				{
					return null;
				}
				return new Version(string.Join(".", Major, Minor, Build, Revision));
			}
		}

		public string Blad
		{
			get
			{
				return blad;
			}
			set
			{
				blad = value;
			}
		}

		/// <summary>
		/// Whitespace-only text such as " " trims to length zero, so it does not count as an error.
		/// </summary>
		public bool JestBlad => Blad != null && Blad.Trim().Length > 0;
	}
	/// <summary>
	/// Reports failure through a bool flag rather than through error text as AktualizacjaInfo does.
	/// </summary>
	public class InstallerInfo
	{
		private bool error;

		private string sciezka;

		public bool Error
		{
			get
			{
				return error;
			}
			set
			{
				error = value;
			}
		}

		public string Sciezka
		{
			get
			{
				return sciezka;
			}
			set
			{
				sciezka = value;
			}
		}
	}
}
