// Stand-in replacement for the outside library Lextm.SharpSnmpLib, which no package registry here serves.
// Written from the program's callers (PageSearch, PageSNMP): the SNMP v1 value types they build and read.
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;

namespace Lextm.SharpSnmpLib
{
	/// <summary>
	/// SNMP protocol version written in a message's version field.
	/// </summary>
	public enum VersionCode
	{
		V1 = 0
	}

	/// <summary>
	/// A value carried in a variable binding: its BER tag and content octets.
	/// ToString gives the text the callers show or parse.
	/// </summary>
	public abstract class SnmpData
	{
		internal abstract byte Tag { get; }

		internal abstract byte[] GetContent();
	}

	/// <summary>
	/// INTEGER (tag 0x02). ToString is the decimal value.
	/// </summary>
	public sealed class Integer32 : SnmpData
	{
		private readonly int value;

		public Integer32(int value)
		{
			this.value = value;
		}

		internal override byte Tag { get { return Ber.Integer; } }

		internal override byte[] GetContent()
		{
			return Ber.EncodeInteger(value);
		}

		public override string ToString()
		{
			return value.ToString(CultureInfo.InvariantCulture);
		}
	}

	/// <summary>
	/// OCTET STRING (tag 0x04): text sent and shown as UTF-8.
	/// </summary>
	public sealed class OctetString : SnmpData
	{
		private readonly byte[] raw;

		public OctetString(string text)
		{
			raw = Encoding.UTF8.GetBytes(text ?? "");
		}

		internal OctetString(byte[] raw)
		{
			this.raw = raw;
		}

		internal override byte Tag { get { return Ber.OctetString; } }

		internal override byte[] GetContent()
		{
			return raw;
		}

		public override string ToString()
		{
			return Encoding.UTF8.GetString(raw);
		}
	}

	/// <summary>
	/// IpAddress (application tag 0x40): four octets. ToString is the dotted address.
	/// </summary>
	public sealed class IP : SnmpData
	{
		private readonly byte[] raw;

		public IP(IPAddress address)
		{
			raw = address.GetAddressBytes();
			if (raw.Length != 4) throw new ArgumentException("SNMP IpAddress holds an IPv4 address only", nameof(address));
		}

		internal IP(byte[] raw)
		{
			if (raw.Length != 4) throw new FormatException("IpAddress must be four octets");
			this.raw = raw;
		}

		internal override byte Tag { get { return Ber.IpAddress; } }

		internal override byte[] GetContent()
		{
			return raw;
		}

		public override string ToString()
		{
			return new IPAddress(raw).ToString();
		}
	}

	/// <summary>
	/// OBJECT IDENTIFIER (tag 0x06). Built from "1.3.6.1..." (a leading dot is accepted);
	/// ToString writes the dotted form with a leading dot, ".1.3.6.1...".
	/// </summary>
	public sealed class ObjectIdentifier : SnmpData
	{
		internal readonly uint[] Arcs;

		public ObjectIdentifier(string text)
		{
			string[] parts = (text ?? "").Trim().TrimStart('.').Split('.');
			Arcs = parts.Select(p => uint.Parse(p, NumberStyles.None, CultureInfo.InvariantCulture)).ToArray();
			if (Arcs.Length < 2 || Arcs[0] > 2 || (Arcs[0] < 2 && Arcs[1] > 39))
				throw new FormatException("not an object identifier: " + text);
		}

		internal ObjectIdentifier(uint[] arcs)
		{
			Arcs = arcs;
		}

		internal override byte Tag { get { return Ber.ObjectIdentifier; } }

		internal override byte[] GetContent()
		{
			return Ber.EncodeOid(Arcs);
		}

		/// <summary>True when this identifier lies strictly below <paramref name="root"/>.</summary>
		internal bool IsUnder(ObjectIdentifier root)
		{
			return Arcs.Length > root.Arcs.Length && root.Arcs.SequenceEqual(Arcs.Take(root.Arcs.Length));
		}

		/// <summary>Lexicographic order of the arcs, the order GetNextRequest walks in.</summary>
		internal int CompareTo(ObjectIdentifier other)
		{
			int n = Math.Min(Arcs.Length, other.Arcs.Length);
			for (int i = 0; i < n; i++)
			{
				if (Arcs[i] != other.Arcs[i]) return Arcs[i] < other.Arcs[i] ? -1 : 1;
			}
			return Arcs.Length.CompareTo(other.Arcs.Length);
		}

		public override string ToString()
		{
			return "." + string.Join(".", Arcs.Select(a => a.ToString(CultureInfo.InvariantCulture)));
		}
	}

	/// <summary>
	/// NULL (tag 0x05), the value of each binding in a GetRequest.
	/// </summary>
	internal sealed class Null : SnmpData
	{
		internal override byte Tag { get { return Ber.Null; } }

		internal override byte[] GetContent()
		{
			return new byte[0];
		}

		public override string ToString()
		{
			return "Null";
		}
	}

	/// <summary>
	/// Counter32, Gauge32, TimeTicks and Counter64 (application tags 0x41, 0x42, 0x43, 0x46):
	/// unsigned numbers an agent may answer with. ToString is the decimal value.
	/// </summary>
	internal sealed class Unsigned : SnmpData
	{
		private readonly byte tag;
		private readonly ulong value;

		internal Unsigned(byte tag, ulong value)
		{
			this.tag = tag;
			this.value = value;
		}

		internal override byte Tag { get { return tag; } }

		internal override byte[] GetContent()
		{
			return Ber.EncodeUnsigned(value);
		}

		public override string ToString()
		{
			return value.ToString(CultureInfo.InvariantCulture);
		}
	}

	/// <summary>
	/// Any other tag (Opaque, NsapAddress, ...): kept as raw octets, shown as hex.
	/// </summary>
	internal sealed class Raw : SnmpData
	{
		private readonly byte tag;
		private readonly byte[] raw;

		internal Raw(byte tag, byte[] raw)
		{
			this.tag = tag;
			this.raw = raw;
		}

		internal override byte Tag { get { return tag; } }

		internal override byte[] GetContent()
		{
			return raw;
		}

		public override string ToString()
		{
			return BitConverter.ToString(raw).Replace('-', ' ');
		}
	}

	/// <summary>
	/// A variable binding: an object identifier and its value (NULL when only the name is asked for).
	/// </summary>
	public sealed class Variable
	{
		internal readonly ObjectIdentifier Id;

		public Variable(ObjectIdentifier id) : this(id, new Null())
		{
		}

		public Variable(ObjectIdentifier id, SnmpData data)
		{
			Id = id ?? throw new ArgumentNullException(nameof(id));
			Data = data ?? new Null();
		}

		public SnmpData Data { get; private set; }
	}
}
