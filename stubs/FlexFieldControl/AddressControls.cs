// Stand-in replacement for the outside FlexFieldControl library, which no package registry here serves.
// The four address editors the program's designers create; each is a FlexFieldControl with its own fields.
using FlexFieldControlLib;

namespace TestFlexFieldControl
{
	/// <summary>IPv4 address: four decimal fields of up to three digits, "192.168.0.1".</summary>
	public class IPAddressControl : FlexFieldControl
	{
		public IPAddressControl() : base('.', 3, 10, 4)
		{
		}
	}

	/// <summary>IPv6 address: eight hexadecimal fields of up to four digits joined by ':'.</summary>
	public class IPv6AddressControl : FlexFieldControl
	{
		public IPv6AddressControl() : base(':', 4, 16, 8)
		{
		}
	}

	/// <summary>IPv6 interface ID, the last 64 bits of an address: four hexadecimal fields joined by ':'.</summary>
	public class IPv6InterfaceIDControl : FlexFieldControl
	{
		public IPv6InterfaceIDControl() : base(':', 4, 16, 4)
		{
		}
	}

	/// <summary>MAC address: six hexadecimal fields of two digits, "00:11:22:33:44:55".</summary>
	public class MACAddressControl : FlexFieldControl
	{
		public MACAddressControl() : base(':', 2, 16, 6)
		{
		}
	}
}
