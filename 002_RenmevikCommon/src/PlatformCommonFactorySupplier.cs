using System;

namespace Renmevik.Common
{
	/// <summary>
	/// Holds the host's factory for the platform implementations; the application installs it at start.
	/// </summary>
	public static class PlatformCommonFactorySupplier
	{
		static IPlatformCommonFactory g_factory;

		public static IPlatformCommonFactory Factory
		{
			get
			{
				if (g_factory == null) throw new InvalidOperationException("The platform factory is not installed");
				return g_factory;
			}
			set { g_factory = value; }
		}

		public static bool IsInstalled
		{
			get { return g_factory != null; }
		}
	}
}
