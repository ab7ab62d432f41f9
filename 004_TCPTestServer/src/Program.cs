/*
 * Starts between one and four test listeners on one configured address, each on its own port, then
 * reads console keys until Escape. Each listener binds its port in its constructor, and only gets
 * its accept thread later through Start. On exit every listener is stopped and the program waits
 * five seconds before returning.
 */
using System;
using System.Net.Sockets;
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
	class Program
	{
		static void Main(string[] args)
		{
			int numListeners = Properties.Settings.Default.NumServer1to4;

			// The array length follows the count setting, but index 0 is filled unconditionally,
			// so the count must be at least 1.
			MyTCPListener[] servers = new MyTCPListener[numListeners];

			string ip = Properties.Settings.Default.IP;
			// The parameterless constructor reads the IP and Port settings. The others reuse that
			// IP with Port2 to Port4, so the listeners differ only by port.
			servers[0] = new MyTCPListener();
			
			if (numListeners >= 2)
			{
				servers[1] = new MyTCPListener(ip, Properties.Settings.Default.Port2);
			}
			if (numListeners >= 3)
			{
				servers[2] = new MyTCPListener(ip, Properties.Settings.Default.Port3);
			}
			if (numListeners >= 4)
			{
				servers[3] = new MyTCPListener(ip, Properties.Settings.Default.Port4);
			}

			foreach (var server in servers)
			{
				server.Start();
			}

			ConsoleKey key;
			do
			{
				Console.WriteLine("Drücke Escape zum Beenden.");
				Console.WriteLine("Drücke die Zahlen 1 bis 4 zum Schließen eines spezifischen Servers");
				key = Console.ReadKey().Key;
				switch (key)
				{
					case ConsoleKey.D1:
					case ConsoleKey.NumPad1:
						// Key n stops the server at index n minus 1. Pressing it again only
						// repeats the stop; a key above the server count is ignored.
						servers[0].Stop();
						Console.WriteLine("\nServer 1 gestoppt.");
						break;
					case ConsoleKey.D2:
					case ConsoleKey.NumPad2:
						if (numListeners < 2)
							break;
						servers[1].Stop();
						Console.WriteLine("\nServer 2 gestoppt.");
						break;
					case ConsoleKey.D3:
					case ConsoleKey.NumPad3:
						if (numListeners < 3)
							break;
						servers[2].Stop();
						Console.WriteLine("\nServer 3 gestoppt.");
						break;
					case ConsoleKey.D4:
					case ConsoleKey.NumPad4:
						if (numListeners < 4)
							break;
						servers[3].Stop();
						Console.WriteLine("\nServer 4 gestoppt.");
						break;
					default:
						break;
				}
			} while (key != ConsoleKey.Escape);

			Console.WriteLine("\nStoppe Server");
			foreach (var server in servers)
			{
				server.Stop();
			}

			// Stop returns before its listener thread ends. These five one-second pauses match the
			// 5-second delay in Stop's task before it aborts a listener thread that is still
			// running.
			for (int i = 5; i > 0; i--)
			{
				Console.Write(" {0} ", i);
				Thread.Sleep(1000);
			}
		}
	}
}
