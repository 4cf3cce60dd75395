/*
 * One server slot's connection, held by CNetworkManager for each eServer. The FreeNet socket reports
 * on background threads; its reports wait in a queue until update, which CNetworkManager runs on the
 * main thread every frame. There each received packet goes to appcallback_on_message and then to
 * appcallback_on_message_scene_only, and each status change to appcallback_on_status_changed and then
 * to appcallback_on_status_changed_scene_only, with this slot's eServer. The persistent delegates
 * belong to objects kept across scenes; the scene-only ones are cleared by a scene when it ends.
 * Reports of a connection that has since been disconnected or replaced are dropped, so a handler may
 * disconnect, connect, subscribe or unsubscribe from inside a callback.
 */
using System.Collections.Generic;
using FreeNet;

namespace FreeNetUnity
{
	public class CFreeNetUnityService
	{
		public delegate void MessageHandler(CNetworkManager.eServer serverIndex, CPacket msg);
		public delegate void StatusChangedHandler(CNetworkManager.eServer serverIndex, NETWORK_EVENT status);

		public MessageHandler appcallback_on_message;
		public MessageHandler appcallback_on_message_scene_only;
		public StatusChangedHandler appcallback_on_status_changed;
		public StatusChangedHandler appcallback_on_status_changed_scene_only;

		class Report
		{
			// null for a report the service makes itself (disconnected after disconnect).
			public CClientSocket socket;
			public NETWORK_EVENT status;
			public CPacket msg;
		}

		CNetworkManager.eServer serverIndex;
		CClientSocket socket;
		// True once connected has been handed out for the present socket.
		bool isConnected;
		Queue<Report> reports = new Queue<Report>();
		object lockObject = new object();

		public CFreeNetUnityService(CNetworkManager.eServer serverIndex)
		{
			this.serverIndex = serverIndex;
		}

		public void connect(string host, int port)
		{
			disconnect();
			this.socket = new CClientSocket(on_connected, on_message, on_closed);
			this.socket.connect(host, port);
		}

		public void disconnect()
		{
			if (this.socket == null)
			{
				return;
			}
			this.socket.disconnect();
			this.socket = null;
			if (this.isConnected)
			{
				this.isConnected = false;
				enqueue(new Report { socket = null, status = NETWORK_EVENT.disconnected });
			}
		}

		public bool is_connected()
		{
			return this.socket != null && this.socket.is_connected;
		}

		public void send(CPacket msg)
		{
			if (this.socket != null)
			{
				this.socket.send(msg);
			}
		}

		// Hands out what has arrived so far; what arrives meanwhile waits for the next frame.
		public void update()
		{
			int count;
			lock (this.lockObject)
			{
				count = this.reports.Count;
			}

			for (int i = 0; i < count; i++)
			{
				Report report;
				lock (this.lockObject)
				{
					report = this.reports.Dequeue();
				}

				if (report.socket != null && report.socket != this.socket)
				{
					continue;
				}

				if (report.msg != null)
				{
					MessageHandler handler = this.appcallback_on_message;
					if (handler != null)
					{
						handler(this.serverIndex, report.msg);
					}
					handler = this.appcallback_on_message_scene_only;
					if (handler != null)
					{
						handler(this.serverIndex, report.msg);
					}
				}
				else
				{
					if (report.socket != null)
					{
						this.isConnected = report.status == NETWORK_EVENT.connected;
						if (!this.isConnected)
						{
							this.socket = null;
						}
					}
					StatusChangedHandler handler = this.appcallback_on_status_changed;
					if (handler != null)
					{
						handler(this.serverIndex, report.status);
					}
					handler = this.appcallback_on_status_changed_scene_only;
					if (handler != null)
					{
						handler(this.serverIndex, report.status);
					}
				}
			}
		}

		void on_connected(CClientSocket socket, bool success)
		{
			enqueue(new Report { socket = socket, status = success ? NETWORK_EVENT.connected : NETWORK_EVENT.connect_failed });
		}

		void on_message(CClientSocket socket, CPacket msg)
		{
			enqueue(new Report { socket = socket, msg = msg });
		}

		void on_closed(CClientSocket socket)
		{
			enqueue(new Report { socket = socket, status = NETWORK_EVENT.disconnected });
		}

		void enqueue(Report report)
		{
			lock (this.lockObject)
			{
				this.reports.Enqueue(report);
			}
		}
	}
}
