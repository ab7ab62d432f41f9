using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

// =============================================================================================================
// ==  TCP-Server für Testzwecke                                                                              ==
// =============================================================================================================
//
// Link zum Server Handshake:
//
// https://stackoverflow.com/questions/30336763/asynchronous-tcp-listener-stack-overflow 
// https://docs.microsoft.com/en-us/dotnet/api/system.net.sockets.tcpclient.connect?view=netframework-4.8

namespace TCPTestServer
{
	/// <summary>
	/// Serves one address and port; each accepted client gets its own reader thread, which answers
	/// every received chunk with a fixed acknowledgement.
	/// </summary>
	class MyTCPListener
	{
		TcpListener server;
		string ip;
		int port;
		IPAddress localAddr;

		bool doListening;

		Thread listenerThread;

		//Default Constructor
		public MyTCPListener()
		{
			ip = Properties.Settings.Default.IP;
			port = Properties.Settings.Default.Port;

			localAddr = IPAddress.Parse(ip);
			server = new TcpListener(localAddr, port);

			// Binding happens here, so a bad address or a port already in use fails at
			// construction rather than in Start.
			server.Start();
		}

		public MyTCPListener(string ip, int port)
		{
			this.ip = ip;
			localAddr = IPAddress.Parse(ip);
			this.port = port;
			
			server = new TcpListener(localAddr, this.port);

			server.Start();
		}

		public void Start()
		{
			if (!doListening)
			{
				doListening = true;

				if (listenerThread != null && listenerThread.IsAlive) {
					listenerThread.Abort();
					// The aborted loop leaves its accept pending; stopping the listener drops it, and the new loop starts it again.
					listenerThread.Join();
					server.Stop();
				}

				listenerThread = new Thread(() => listen());
				listenerThread.Name = "ListenerThread (" + ip + ":" + port + ")";

				listenerThread.Start();
			}
		}

		public void Stop()
		{
			doListening = false;

			// Returns at once. A background task waits 5 seconds, which is longer than the
			// 3-second accept wait, so the loop normally sees the cleared flag and exits before
			// the abort. The abort aims at the thread running now, so a later Start keeps its new one.
			var thread = listenerThread;
			var t = new System.Threading.Tasks.Task(() => killListener(thread));
			t.Start();
		}

		private void killListener(Thread thread)
		{
			Thread.Sleep(5000);
			if (thread != null && thread.IsAlive)
			{
				thread.Abort();
			}
		}

		private void listen()
		{
			TcpClient client = null;
			System.Threading.Tasks.Task<TcpClient> task = null;

			server.Start();

			Console.WriteLine("Server gestartet. {0}:{1}", ip, port);
			while (doListening)
			{
				try
				{
					// A pending accept is kept until it completes, so no connection is lost to an abandoned one.
					task = task ?? server.AcceptTcpClientAsync();
					// The timeout makes the loop recheck doListening at least every 3 seconds.
					if (task.Wait(3000)){

						client = task.Result;
						task = null;

						Console.WriteLine("\nConnected! (Thread {0})", Thread.CurrentThread.Name);

						var readThread = new Thread((c) => read(c));
						readThread.Name = "Reader (" + ip + ":" + port + ")";
						// A connected client does not keep the program alive once Main has returned.
						readThread.IsBackground = true;
						readThread.Start(client);
					}
				}
				catch (ThreadAbortException)
				{
					Console.WriteLine("{0} aborted!", Thread.CurrentThread.Name);
				}
			}
			server.Stop();
		}

		private void read(Object tcpClient)
		{		
			TcpClient client = tcpClient as TcpClient;
			if (client == null)
				return;

			// Buffer for reading data
			Byte[] bytes = new Byte[256];
			String data = null;

			// Enter the listening loop.
			data = null;

			// Get a stream object for reading and writing 
			try
			{
				using (NetworkStream stream = client.GetStream())
				{
					int i;

					// Loop to receive all the data sent by the client.
					while ((i = stream.Read(bytes, 0, bytes.Length)) != 0)
					{
						// Translate data bytes to a ASCII string.
						data = System.Text.Encoding.ASCII.GetString(bytes, 0, i);
					
						Console.WriteLine("{1} Received: {0}", data, Thread.CurrentThread.Name);

						Thread.Sleep(500);
						// Process the data sent by the client.
						data = "$Done;";

						byte[] msg = System.Text.Encoding.ASCII.GetBytes(data);

						// Send back a response.
						stream.Write(msg, 0, msg.Length);

						Console.WriteLine("{1} Sent: {0}", data, Thread.CurrentThread.Name);
					}
				}
			}
			catch (System.IO.IOException)
			{
				// A client that resets or drops the connection ends the loop as if it had closed it.
			}

			client.Close();
			Console.WriteLine("{0}: Client closed.", Thread.CurrentThread.Name);
		}
	}	
}
