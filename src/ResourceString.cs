/*
 * Every property does a fresh lookup through one ResourceManager created on first use, so a change
 * to the thread's UI culture shows in the next read. A name found in no culture, the neutral one
 * included, gives null.
 */
using System.Resources;

namespace DataCollection
{
	/// <summary>
	/// The messages in ResourceString.resx, in the current UI culture.
	/// </summary>
	internal class ResourceString
	{
		private static ResourceManager resourceMan;

		internal static ResourceManager ResourceManager
		{
			get
			{
				if (ResourceString.resourceMan == null)
				{
					// The base name must match the embedded resources' name; if nothing is found
					// under it, lookups throw MissingManifestResourceException.
					ResourceString.resourceMan = new ResourceManager("DataCollection.ResourceString", typeof(ResourceString).Assembly);
				}
				return ResourceString.resourceMan;
			}
		}

		internal static string OpenPortFailed
		{
			get { return ResourceString.ResourceManager.GetString("OpenPortFailed"); }
		}

		internal static string Fail
		{
			get { return ResourceString.ResourceManager.GetString("Fail"); }
		}

		internal static string CheckOption
		{
			get { return ResourceString.ResourceManager.GetString("CheckOption"); }
		}

		internal static string Connecting
		{
			get { return ResourceString.ResourceManager.GetString("Connecting"); }
		}

		internal static string Count
		{
			get { return ResourceString.ResourceManager.GetString("Count"); }
		}

		internal static string NoRecords
		{
			get { return ResourceString.ResourceManager.GetString("NoRecords"); }
		}

		internal static string ReadingRecords
		{
			get { return ResourceString.ResourceManager.GetString("ReadingRecords"); }
		}

		internal static string Error
		{
			get { return ResourceString.ResourceManager.GetString("Error"); }
		}

		internal static string AllDataLose
		{
			get { return ResourceString.ResourceManager.GetString("AllDataLose"); }
		}

		internal static string Sure
		{
			get { return ResourceString.ResourceManager.GetString("Sure"); }
		}
	}
}
