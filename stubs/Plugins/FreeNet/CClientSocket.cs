// Stands in for the client side of the FreeNet networking library (its connector and socket I/O),
// written from what FreeNetUnity.CFreeNetUnityService needs: a TCP connection made on a background
// task, a receive loop that frames packets by their 2-byte size (the size counts itself), sending a
// recorded packet, and disconnecting. The three callbacks run on background threads; the service
// queues what they report for the main thread. A connection is used once: after disconnect, or
// after it closes or fails, a new one is made.
using System;
using System.Buffers.Binary;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace FreeNet
{
	public class CClientSocket
	{
		public delegate void ConnectedHandler(CClientSocket socket, bool success);
		public delegate void MessageHandler(CClientSocket socket, CPacket msg);
		public delegate void ClosedHandler(CClientSocket socket);

		ConnectedHandler on_connected;
		MessageHandler on_message;
		ClosedHandler on_closed;

		object lockObject = new object();
		TcpClient client;
		NetworkStream stream;
		volatile bool connected;
		// Set once the connection is over, whoever ended it; only the first ending reports.
		bool closed;

		public CClientSocket(ConnectedHandler on_connected, MessageHandler on_message, ClosedHandler on_closed)
		{
			this.on_connected = on_connected;
			this.on_message = on_message;
			this.on_closed = on_closed;
		}

		public bool is_connected
		{
			get { return this.connected; }
		}

		public void connect(string host, int port)
		{
			Task.Run(() => run(host, port));
		}

		// Sends buffer[0..size) of a packet whose size is recorded. Dropped when not connected.
		public void send(CPacket msg)
		{
			lock (this.lockObject)
			{
				if (!this.connected)
				{
					return;
				}
				try
				{
					this.stream.Write(msg.buffer, 0, msg.size);
				}
				catch (Exception)
				{
					// The peer is gone; the receive loop reports the close.
					close_socket();
				}
			}
		}

		// Closes the connection, or gives up a connect in progress, without reporting anything.
		public void disconnect()
		{
			lock (this.lockObject)
			{
				this.closed = true;
				close_socket();
			}
		}

		async Task run(string host, int port)
		{
			TcpClient tcp = new TcpClient();
			tcp.NoDelay = true;
			lock (this.lockObject)
			{
				if (this.closed)
				{
					tcp.Dispose();
					return;
				}
				this.client = tcp;
			}

			try
			{
				await tcp.ConnectAsync(host, port);
			}
			catch (Exception)
			{
				if (end())
				{
					this.on_connected(this, false);
				}
				return;
			}

			lock (this.lockObject)
			{
				if (this.closed)
				{
					return;
				}
				this.stream = tcp.GetStream();
				this.connected = true;
			}
			this.on_connected(this, true);

			try
			{
				byte[] sizeBytes = new byte[2];
				while (true)
				{
					await this.stream.ReadExactlyAsync(sizeBytes, 0, 2);
					short size = BinaryPrimitives.ReadInt16LittleEndian(sizeBytes);
					if (size < Defines.HEADERSIZE)
					{
						break;
					}
					byte[] frame = new byte[size];
					frame[0] = sizeBytes[0];
					frame[1] = sizeBytes[1];
					await this.stream.ReadExactlyAsync(frame, 2, size - 2);
					this.on_message(this, new CPacket(frame, size));
				}
			}
			catch (Exception)
			{
				// End of stream, a reset, or the socket closed by disconnect.
			}

			if (end())
			{
				this.on_closed(this);
			}
		}

		// Marks the connection over and closes it; true if it was not over already.
		bool end()
		{
			lock (this.lockObject)
			{
				if (this.closed)
				{
					return false;
				}
				this.closed = true;
				close_socket();
				return true;
			}
		}

		void close_socket()
		{
			this.connected = false;
			if (this.client != null)
			{
				this.client.Dispose();
			}
		}
	}
}
