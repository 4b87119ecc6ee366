// Stand-in replacement for the outside library Lextm.SharpSnmpLib, which no package registry here serves.
// Written from the program's callers (PageSearch, PageSNMP): finds SNMP v1 agents with one GetRequest sent to
// the endpoint the caller gives (a broadcast address in the program) and reports every agent that answers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Lextm.SharpSnmpLib.Messaging
{
	/// <summary>
	/// An agent's answer to a discovery request: where it answered from and the first binding it returned.
	/// </summary>
	public sealed class AgentFoundEventArgs : EventArgs
	{
		public AgentFoundEventArgs(IPEndPoint agent, Variable variable)
		{
			Agent = agent;
			Variable = variable;
		}

		public IPEndPoint Agent { get; private set; }

		public Variable Variable { get; private set; }
	}

	/// <summary>
	/// BeginDiscover binds a UDP socket to the local endpoint, sends the GetRequest and listens on a
	/// background thread, raising AgentFound (on that thread) for each GetResponse to it, until EndDiscover.
	/// </summary>
	public sealed class Discoverer
	{
		private Socket socket;
		private Thread listener;
		private volatile bool stopping;
		private int requestId;

		public event EventHandler<AgentFoundEventArgs> AgentFound;

		public void BeginDiscover(VersionCode version, IPEndPoint local, IPEndPoint broadcast, OctetString community, IList<Variable> variables)
		{
			EndDiscover();
			socket = new Socket(local.AddressFamily, SocketType.Dgram, ProtocolType.Udp);
			if (local.AddressFamily == AddressFamily.InterNetwork) socket.EnableBroadcast = true;
			socket.Bind(local);
			// A short receive timeout lets the listener notice EndDiscover.
			socket.ReceiveTimeout = 100;
			requestId = Messenger.NextRequestId();
			stopping = false;
			socket.SendTo(Ber.EncodeMessage(version, community, Ber.GetRequest, requestId, variables), broadcast);
			listener = new Thread(Listen) { IsBackground = true, Name = "SNMP discoverer" };
			listener.Start(socket);
		}

		public void EndDiscover()
		{
			if (socket == null) return;
			stopping = true;
			listener.Join();
			socket.Close();
			socket = null;
			listener = null;
		}

		private void Listen(object state)
		{
			Socket receiver = (Socket)state;
			byte[] buffer = new byte[65535];
			while (!stopping)
			{
				EndPoint from = new IPEndPoint(receiver.AddressFamily == AddressFamily.InterNetworkV6 ? IPAddress.IPv6Any : IPAddress.Any, 0);
				int count;
				try
				{
					count = receiver.ReceiveFrom(buffer, ref from);
				}
				catch (SocketException ex) when (ex.SocketErrorCode == SocketError.TimedOut || ex.SocketErrorCode == SocketError.WouldBlock || ex.SocketErrorCode == SocketError.ConnectionReset)
				{
					continue;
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
				if (reply.PduType != Ber.GetResponse || reply.RequestId != requestId) continue;
				AgentFound?.Invoke(this, new AgentFoundEventArgs((IPEndPoint)from, reply.Variables.Count > 0 ? reply.Variables[0] : null));
			}
		}
	}
}
