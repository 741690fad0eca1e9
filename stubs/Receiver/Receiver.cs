// Stand-in for the receiving program that the tracer's Send button names: that program is a whole
// host program and is not rebuilt here. This one only listens on 127.0.0.1 port 41840 and prints
// each 7-byte packet that arrives, until it is stopped.
using System;
using System.Net;
using System.Net.Sockets;

namespace Stubs
{
	public class Receiver
	{
		public static void Main(string[] args)
		{
			using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 41840)))
			{
				IPEndPoint from = null;
				for (int count = 1; ; count++)
				{
					byte[] buf = udp.Receive(ref from);
					Console.WriteLine("{0}: flag {1} R {2} G {3} B {4} depth {5} resolution-1 {6} bone {7}",
						count, buf[0], buf[1], buf[2], buf[3], buf[4], buf[5], buf[6]);
				}
			}
		}
	}
}
