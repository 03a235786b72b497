namespace Renmevik.Common
{
	/// <summary>
	/// The process-wide network information, made by the installed platform factory on first use.
	/// </summary>
	public static class NetworkInformation
	{
		static INetworkInformation g_instance;
		static readonly object g_mutex = new object ();

		public static INetworkInformation Instance
		{
			get
			{
				lock (g_mutex)
				{
					if (g_instance == null)
						g_instance = PlatformCommonFactorySupplier.Factory.CreateNetworkInformation ();
					return g_instance;
				}
			}
		}
	}
}
