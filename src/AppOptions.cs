/*
 * Keeps one Settings object in memory, and every static property reads and writes it.
 * XmlSerializer builds that object on the first property access, and changes stay in memory until
 * save writes the whole object back.
 */
using System.IO;
using System.Xml.Serialization;

namespace DataCollection
{
	/// <summary>
	/// The program's settings, kept in AppOptions.xml in the current directory and read once on
	/// first use; a missing file means the defaults.
	/// </summary>
	public static class AppOptions
	{
		public class Settings
		{
			public string Language = "default";

			/// <summary>
			/// FormOption shows 7 as its second device entry and only ever writes back 0 or 7.
			/// </summary>
			public uint DeviceType = 7u;

			public string CommPort = "COM1";

			public string CommParams = "9600,n,8,1";

			public bool EnableClear;
		}

		private const string FileName = "AppOptions.xml";

		private static Settings _settings;

		private static Settings settings
		{
			get
			{
				if (AppOptions._settings == null)
				{
					// Set before reading so a missing file leaves the defaults. If Deserialize
					// throws on a malformed file, that first access fails, but these defaults stay
					// and later reads get them.
					AppOptions._settings = new Settings();
					if (File.Exists(FileName))
					{
						using (FileStream fileStream = File.OpenRead(FileName))
						{
							AppOptions._settings = (Settings)new XmlSerializer(typeof(Settings)).Deserialize(fileStream);
						}
					}
				}
				return AppOptions._settings;
			}
		}

		public static string Language
		{
			get { return AppOptions.settings.Language; }
			set { AppOptions.settings.Language = value; }
		}

		public static uint DeviceType
		{
			get { return AppOptions.settings.DeviceType; }
			set { AppOptions.settings.DeviceType = value; }
		}

		public static string CommPort
		{
			get { return AppOptions.settings.CommPort; }
			set { AppOptions.settings.CommPort = value; }
		}

		public static string CommParams
		{
			get { return AppOptions.settings.CommParams; }
			set { AppOptions.settings.CommParams = value; }
		}

		public static bool EnableClear
		{
			get { return AppOptions.settings.EnableClear; }
			set { AppOptions.settings.EnableClear = value; }
		}

		public static void save()
		{
			using (FileStream fileStream = File.Create(FileName))
			{
				new XmlSerializer(typeof(Settings)).Serialize(fileStream, AppOptions.settings);
			}
		}
	}
}
