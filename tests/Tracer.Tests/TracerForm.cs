using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tracer.Tests
{
	/// <summary>
	/// The program's form, created as Main creates it and shown, so that Load sets the default
	/// pictures from the working directory.
	/// </summary>
	sealed class TracerForm : IDisposable
	{
		public static readonly MethodInfo Main = Assembly.Load("Tracer").EntryPoint;
		public readonly Form Form = (Form)Activator.CreateInstance(Main.DeclaringType);

		public TracerForm()
		{
			Form.Show();
			Application.DoEvents();
		}

		public static T Get<T>(Form form, string name)
		{
			return (T)Main.DeclaringType.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
		}

		public T Get<T>(string name)
		{
			return Get<T>(Form, name);
		}

		public object Call(string name, params object[] args)
		{
			return Main.DeclaringType.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, args);
		}

		/// <summary>
		/// Opens a file dialog through open and answers it with path, as a user presses Open on a
		/// file name. Open is pressed after a second: Mono's dialog deadlocks when it closes while
		/// it still draws the thumbnails of the folder's pictures. The picture box loads the file in
		/// the background, so messages are pumped for a second after it.
		/// </summary>
		public void Choose(string name, string path, Action open)
		{
			Get<OpenFileDialog>(name).FileName = path;
			System.Windows.Forms.Timer press = new System.Windows.Forms.Timer();
			press.Interval = 1000;
			press.Tick += delegate
			{
				press.Stop();
				Application.OpenForms[Application.OpenForms.Count - 1].AcceptButton.PerformClick();
			};
			press.Start();
			open();
			press.Dispose();
			DateTime loaded = DateTime.Now.AddSeconds(1);
			while (DateTime.Now < loaded)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		/// <summary>
		/// Adds the packets that have arrived at udp to packets.
		/// </summary>
		public static void Receive(UdpClient udp, List<byte[]> packets)
		{
			IPEndPoint from = null;
			Thread.Sleep(10);
			while (udp.Available > 0)
			{
				packets.Add(udp.Receive(ref from));
			}
		}

		public void Dispose()
		{
			Form.Dispose();
		}
	}
}
