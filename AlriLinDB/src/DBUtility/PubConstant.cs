/*
 * Reads a setting from the application's appSettings section, either under the fixed key
 * ConnectionString or under a key the caller names; a missing key yields null.
 */
using System.Configuration;

namespace DBUtility
{
	/// <summary>
	/// PubConstant 的摘要说明。
	/// </summary>
	internal class PubConstant
	{
		public static string ConnectionString 
		{
			get 
			{
				string _connectionString = ConfigurationSettings.AppSettings["ConnectionString"];
				return _connectionString;
			}
		}

		public static string GetConnectionString(string configName)
		{
			string connectionString = ConfigurationSettings.AppSettings[configName];
			return connectionString;
		}

	}
}
