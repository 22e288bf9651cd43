/*
 * Static configuration store by name: ModifyField adds or replaces a value, and indexing fields
 * throws for a name never stored.
 */
using System.Collections.Generic;

namespace Protocol
{
	public enum ConfigurationNameType
	{
		FIRST_PLAY,
	}

	public class Configuration
	{
		/// <summary>
		/// 設定欄位
		/// </summary>
		public static Dictionary<ConfigurationNameType, JSONObject> fields = new Dictionary<ConfigurationNameType, JSONObject>();

		public static void ModifyField(ConfigurationNameType name, JSONObject value)
		{
			fields[name] = value;
		}
	}
}
