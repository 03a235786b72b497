// Stands in for Java.Net.NetworkInterface, Java.Util.IEnumeration and Java.Util.Collections: the host's
// network interfaces as Java lists them.
using System.Collections;
using System.Collections.Generic;

namespace Java.Util
{
	public interface IEnumeration
	{
		bool HasMoreElements { get; }
		Java.Lang.Object NextElement ();
	}

	public static class Collections
	{
		public static IList List (IEnumeration enumeration)
		{
			var list = new ArrayList ();
			while (enumeration.HasMoreElements)
				list.Add (enumeration.NextElement ());
			return list;
		}
	}
}

namespace Java.Net
{
	public sealed class NetworkInterface : Java.Lang.Object
	{
		readonly System.Net.NetworkInformation.NetworkInterface m_interface;

		NetworkInterface (System.Net.NetworkInformation.NetworkInterface networkInterface)
		{
			m_interface = networkInterface;
		}

		/// <summary>
		/// On Windows hosts this gives the adapter's connection name, not a Java-style name such as
		/// eth0.
		/// </summary>
		public string Name { get { return m_interface.Name; } }

		public byte[] GetHardwareAddress ()
		{
			var address = m_interface.GetPhysicalAddress ().GetAddressBytes ();
			return address.Length == 0 ? null : address;
		}

		public static Java.Util.IEnumeration NetworkInterfaces
		{
			get
			{
				var all = new List<Java.Lang.Object> ();
				foreach (var networkInterface in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces ())
					all.Add (new NetworkInterface (networkInterface));
				return new Enumeration (all);
			}
		}

		sealed class Enumeration : Java.Util.IEnumeration
		{
			readonly List<Java.Lang.Object> m_items;
			int m_next;

			public Enumeration (List<Java.Lang.Object> items)
			{
				m_items = items;
			}

			public bool HasMoreElements { get { return m_next < m_items.Count; } }

			public Java.Lang.Object NextElement ()
			{
				// Past the end this throws ArgumentOutOfRangeException, where Java's nextElement
				// throws NoSuchElementException.
				return m_items[m_next++];
			}
		}
	}
}
