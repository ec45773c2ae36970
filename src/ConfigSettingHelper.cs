using System;
using System.Configuration;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using ValteMex.Logging;

namespace ValteMex.NPM.Common
{
	public static class ConfigSettingHelper
	{
		/// <summary>
		/// When false, a config that cannot be opened is logged and replaced by the running
		/// executable's own config instead of throwing. GetBool and GetString swallow either
		/// outcome, but GetInt lets a rethrown exception reach its caller.
		/// </summary>
		internal static bool ThrowOnMissingFile = false;

		private static readonly Log log = new Log();

		private static Configuration Config(string file)
		{
			//ASSUMPTION: Files are always provided as file:///X.dll.config -> chop off protocol

			try
			{
				if (file.StartsWith("file:///"))
				{
					file = new Uri(file).LocalPath;
				}
				return ConfigurationManager.OpenExeConfiguration(file);
			}
			catch (Exception e)
			{
				log.ErrorFormat(string.Format("Unable to load config file {0}. Trying app.domain config", file), e);
				if (ThrowOnMissingFile)
				{
					throw;
				}
				else
				{
					// This fallback opens the config of the executable that started the process,
					// so settings then come from a different file.
					return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
				}
			}
		}

		/// <summary>
		/// 
		/// CAUTION!  SysForm calls this method by invoking the login screen. Do not use
		/// log.Debug(...) or any other logging variants because you will cause it to crash.
		/// 
		/// Gets a boolean value from application settings.
		/// </summary>
		/// <param name="key">The name of the application setting.</param>
		/// <param name="defaultValue">The default value to return if the setting is not found.</param>
		/// <returns>The setting as a boolean.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool GetBool(string key, bool defaultValue)
		{
			bool value = defaultValue;
			try
			{
				// A missing key makes Settings[key] null, so .Value throws and the catch returns
				// defaultValue. NoInlining keeps GetCallingAssembly pointing at the real caller;
				// if this method were inlined, a different assembly's config could be read.
				string valueAsString = Config(Assembly.GetCallingAssembly().CodeBase).AppSettings.Settings[key].Value;
				if (!bool.TryParse(valueAsString, out value))
				{
					// The App.config of version 8.5 has this setting as a 1/0, not true/false (Case #140709)
					if (valueAsString == "1")
					{
						return true;
					}

					if  (valueAsString == "0")
					{
						return false;
					}

					// A failed TryParse leaves value false, so the default has to be restored
					// here. Otherwise "yes" would silently read as false.
					value = defaultValue;
				}
			}
			catch
			{ }
			return value;
		}

		/// <summary>
		/// 
		/// CAUTION!  SysForm calls this method by invoking the login screen. Do not use
		/// log.Debug(...) or any other logging variants because you will cause it to crash.
		/// 
		/// Gets a string from application settings.
		/// </summary>
		/// <param name="key">The name of the application setting.</param>
		/// <param name="defaultValue">The default value to return if the setting is not found.</param>
		/// <returns>The setting as a string.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetString(string key, string defaultValue)
		{
			var value = defaultValue;

			try
			{
				var valueAsString = Config(Assembly.GetCallingAssembly().CodeBase).AppSettings.Settings[key].Value;

				// An empty value counts as unset and yields defaultValue.
				if (!string.IsNullOrEmpty(valueAsString))
				{
					value = valueAsString;
				}
			}
			catch { }

			return value;
		}

		/// <summary>
		/// 
		/// CAUTION!  SysForm calls this method by invoking the login screen. Do not use
		/// log.Debug(...) or any other logging variants because you will cause it to crash.
		/// 
		/// Gets an integer from application settings.
		/// </summary>
		/// <param name="key">The name of the application setting.</param>
		/// <param name="defaultValue">The default value to return if the setting is not found.</param>
		/// <returns>The setting as an integer.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int GetInt(string key, int defaultValue)
		{
			// There is no try/catch here, so any exception from Config propagates. A missing key
			// yields null and a non-integer text falls through to defaultValue.
			KeyValueConfigurationElement setting = Config(Assembly.GetCallingAssembly().CodeBase).AppSettings.Settings[key];
			if (setting != null)
			{
				string appSetting = setting.Value;
				int value;
				if (int.TryParse(appSetting, out value))
				{
					return value;
				}
			}
			return defaultValue;
		}
	}
}
