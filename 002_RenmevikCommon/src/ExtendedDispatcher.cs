namespace Renmevik.Common
{
	/// <summary>
	/// The process-wide interface-thread dispatcher, made by the installed platform factory. It is
	/// made on first use and bound to the thread of that use, so the first use must be on the
	/// interface thread (the application does it while it starts).
	/// </summary>
	public static class ExtendedDispatcher
	{
		static IExtendedDispatcher g_dispatcher;
		static readonly object g_mutex = new object ();

		public static IExtendedDispatcher Dispatcher
		{
			get
			{
				lock (g_mutex)
				{
					if (g_dispatcher == null)
						g_dispatcher = PlatformCommonFactorySupplier.Factory.CreateExtendedDispatcher ();
					return g_dispatcher;
				}
			}
		}
	}
}
