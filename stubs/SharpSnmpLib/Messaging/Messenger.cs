// Stand-in replacement for the outside library Lextm.SharpSnmpLib, which no package registry here serves.
// Written from the program's callers (PageSearch, PageSNMP): SNMP v1 Get, Set and table walk over UDP.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Lextm.SharpSnmpLib.Messaging
{
	/// <summary>
	/// Sends one SNMP request to an agent and waits for its GetResponse.
	/// A timeout throws TimeoutException; a response with a non-zero error status throws InvalidOperationException.
	/// </summary>
	public static class Messenger
	{
		private static int lastRequestId = new Random().Next(1, int.MaxValue / 2);

		internal static int NextRequestId()
		{
			return Interlocked.Increment(ref lastRequestId) & int.MaxValue;
		}

		/// <summary>GetRequest: the response's bindings, in the order asked.</summary>
		public static IList<Variable> Get(VersionCode version, IPEndPoint endpoint, OctetString community, IList<Variable> variables, int timeout)
		{
			return Checked(Exchange(version, endpoint, community, Ber.GetRequest, variables, timeout), endpoint).Variables;
		}

		/// <summary>SetRequest: writes every binding in one message; returns the response's bindings.</summary>
		public static IList<Variable> Set(VersionCode version, IPEndPoint endpoint, OctetString community, IList<Variable> variables, int timeout)
		{
			return Checked(Exchange(version, endpoint, community, Ber.SetRequest, variables, timeout), endpoint).Variables;
		}

		/// <summary>
		/// Walks everything below <paramref name="table"/> with GetNextRequest (v1 has no GetBulk, so
		/// <paramref name="maxRepetitions"/> is not used; <paramref name="reserved"/> is not used either).
		/// Instances named table.1.column.index give one column per column number and one row per index;
		/// when a single column is given, the result is one column with a row per instance.
		/// </summary>
		public static Variable[,] GetTable(VersionCode version, IPEndPoint endpoint, OctetString community, ObjectIdentifier table, int timeout, int maxRepetitions, object reserved)
		{
			List<Variable> found = new List<Variable>();
			ObjectIdentifier next = table;
			while (true)
			{
				SnmpMessage reply = Exchange(version, endpoint, community, Ber.GetNextRequest, new List<Variable> { new Variable(next) }, timeout);
				if (reply.ErrorStatus == Ber.NoSuchName) break;
				Variable variable = Checked(reply, endpoint).Variables.Single();
				if (!variable.Id.IsUnder(table)) break;
				if (variable.Id.CompareTo(next) <= 0) throw new InvalidDataException("the agent answered GetNext with " + variable.Id + ", not past " + next);
				found.Add(variable);
				next = variable.Id;
			}

			int depth = table.Arcs.Length;
			bool entries = found.Count > 0 && found.All(v => v.Id.Arcs.Length >= depth + 3 && v.Id.Arcs[depth] == 1);
			List<uint> columns = new List<uint>();
			List<string> rows = new List<string>();
			foreach (Variable variable in found)
			{
				uint column = entries ? variable.Id.Arcs[depth + 1] : 0;
				string row = string.Join(".", variable.Id.Arcs.Skip(entries ? depth + 2 : depth));
				if (!columns.Contains(column)) columns.Add(column);
				if (!rows.Contains(row)) rows.Add(row);
			}
			Variable[,] result = new Variable[rows.Count, columns.Count];
			foreach (Variable variable in found)
			{
				uint column = entries ? variable.Id.Arcs[depth + 1] : 0;
				string row = string.Join(".", variable.Id.Arcs.Skip(entries ? depth + 2 : depth));
				result[rows.IndexOf(row), columns.IndexOf(column)] = variable;
			}
			return result;
		}

		private static SnmpMessage Checked(SnmpMessage reply, IPEndPoint endpoint)
		{
			if (reply.ErrorStatus != 0)
				throw new InvalidOperationException($"SNMP agent {endpoint} answered error status {reply.ErrorStatus} at binding {reply.ErrorIndex}");
			return reply;
		}

		/// <summary>
		/// Sends one request from a fresh UDP socket and returns the GetResponse with the same request ID,
		/// skipping datagrams that are not one, until <paramref name="timeout"/> ms have passed.
		/// </summary>
		private static SnmpMessage Exchange(VersionCode version, IPEndPoint endpoint, OctetString community, byte pduType, IList<Variable> variables, int timeout)
		{
			int requestId = NextRequestId();
			byte[] request = Ber.EncodeMessage(version, community, pduType, requestId, variables);
			using (Socket socket = new Socket(endpoint.AddressFamily, SocketType.Dgram, ProtocolType.Udp))
			{
				socket.SendTo(request, endpoint);
				byte[] buffer = new byte[65535];
				DateTime deadline = DateTime.UtcNow.AddMilliseconds(timeout);
				while (true)
				{
					int left = (int)(deadline - DateTime.UtcNow).TotalMilliseconds;
					if (left <= 0) throw new TimeoutException($"no SNMP response from {endpoint} within {timeout} ms");
					socket.ReceiveTimeout = left;
					EndPoint from = new IPEndPoint(endpoint.AddressFamily == AddressFamily.InterNetworkV6 ? IPAddress.IPv6Any : IPAddress.Any, 0);
					int count;
					try
					{
						count = socket.ReceiveFrom(buffer, ref from);
					}
					catch (SocketException ex) when (ex.SocketErrorCode == SocketError.TimedOut || ex.SocketErrorCode == SocketError.WouldBlock)
					{
						throw new TimeoutException($"no SNMP response from {endpoint} within {timeout} ms", ex);
					}
					SnmpMessage reply;
					try
					{
						reply = Ber.DecodeMessage(buffer, count);
					}
					catch (Exception ex) when (ex is InvalidDataException || ex is FormatException)
					{
						continue;
					}
					if (reply.PduType == Ber.GetResponse && reply.RequestId == requestId) return reply;
				}
			}
		}
	}
}
