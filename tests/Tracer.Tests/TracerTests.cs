/*
 * Tests drive the tracer program through the TracerForm helper. Each test creates the form, or
 * runs Main, then types into its text boxes, presses its buttons and menu items, and reads its
 * private fields by name. Sent packets are caught by a UdpClient bound to loopback port 41840 and
 * drained with TracerForm.Receive. Test parallelization is disabled for the assembly, so the tests
 * run one at a time; they share that port and Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace Tracer.Tests
{
	public class TracerTests
	{
		[Fact]
		public void Main_shows_the_tracer_window_with_the_default_pictures_and_File_Quit_ends_it()
		{
			string title = null;
			bool pictures = false;
			int ticks = 0;
			System.Windows.Forms.Timer user = new System.Windows.Forms.Timer();
			user.Interval = 1000;
			// Fires once Main's message loop is running. The first tick records the window and
			// presses File, Quit. A second tick would come only if Quit failed, and it closes the
			// form so the test still ends; the ticks assertion tells these cases apart.
			user.Tick += delegate
			{
				Form form = Application.OpenForms[0];
				if (ticks++ > 0)
				{
					form.Close();
					return;
				}
				title = form.Text;
				// With ?., a picture box with no image fails this check instead of throwing inside
				// the timer handler.
				pictures = TracerForm.Get<PictureBox>(form, "ColorMap").Image?.Width == 256
					&& TracerForm.Get<PictureBox>(form, "HeightMap").Image?.Width == 256
					&& TracerForm.Get<PictureBox>(form, "BoneMap").Image?.Width == 256;
				TracerForm.Get<ToolStripMenuItem>(form, "quitToolStripMenuItem").PerformClick();
			};
			user.Start();
			// Main runs its message loop on this thread, so Invoke returns only after the window
			// has closed.
			TracerForm.Main.Invoke(null, new object[] { new string[0] });
			user.Dispose();

			Assert.Equal("Tracer Window", title);
			Assert.True(pictures);
			Assert.Equal(1, ticks);
		}

		[Fact]
		public void An_opened_image_shows_in_its_picture_and_is_the_one_the_next_trace_samples()
		{
			// In a folder of its own, where the next dialog opens: it draws few thumbnails there.
			string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "tracer-tests")).FullName;
			string path = Path.Combine(folder, "opened.bmp");
			Color yellow = Color.FromArgb(255, 255, 0);
			using (Bitmap opened = new Bitmap(256, 256))
			{
				using (Graphics g = Graphics.FromImage(opened))
				{
					g.Clear(yellow);
				}
				opened.Save(path, ImageFormat.Bmp);
			}
			using (TracerForm t = new TracerForm())
			{
				// Each picture has its own dialog.
				t.Choose("openFileDialog", path, () => t.Get<ToolStripMenuItem>("openToolStripMenuItem").PerformClick());
				t.Choose("openFileDialog1", path, () => t.Get<ToolStripMenuItem>("openHeightMapToolStripMenuItem").PerformClick());
				// The bone map's dialog is opened by clicking its picture box, not through a menu
				// item.
				t.Choose("openFileDialog2", path, () => t.Call("BoneMap_Click", t.Get<PictureBox>("BoneMap"), EventArgs.Empty));
				string[] pictures = { "ColorMap", "HeightMap", "BoneMap" };
				foreach (string name in pictures)
				{
					Assert.Equal(yellow, ((Bitmap)t.Get<PictureBox>(name).Image).GetPixel(128, 128));
				}

				// Retracing at a new resolution must sample the opened images, not the defaults.
				// Pixel 128 lies on a multiple of 16, so it keeps yellow after the retrace.
				t.Get<TextBox>("resBox").Text = "2";
				foreach (string name in pictures)
				{
					Assert.Equal(yellow, ((Bitmap)t.Get<PictureBox>(name).Image).GetPixel(128, 128));
				}
			}
			Directory.Delete(folder, true);
		}

		[Fact]
		public void A_resolution_typed_in_the_box_retraces_the_previews_as_its_grid()
		{
			using (TracerForm t = new TracerForm())
			using (Bitmap shipped = new Bitmap("skel_color.jpg"))
			{
				TextBox resBox = t.Get<TextBox>("resBox");
				resBox.Text = "2";
				// With text "2" the field holds 16. Each preview pixel equals the shipped pixel at
				// the top-left corner of its 16-pixel cell, so (37, 200) takes (32, 192).
				Assert.Equal(16, t.Get<int>("resolution"));
				Bitmap preview = (Bitmap)t.Get<PictureBox>("ColorMap").Image;
				for (int x = 0; x < 256; x++)
				{
					for (int y = 0; y < 256; y++)
					{
						Assert.Equal(shipped.GetPixel(x / 16 * 16, y / 16 * 16), preview.GetPixel(x, y));
					}
				}
				Assert.True(t.Get<Button>("SendToMSBBtn").Enabled);

				// Empty text, a word and a value above the track bar's maximum are ignored.
				resBox.Text = "";
				resBox.Text = "a";
				resBox.Text = "40";
				Assert.Equal(16, t.Get<int>("resolution"));
				Assert.Equal(2, t.Get<TrackBar>("trackBar1").Value);
			}
		}

		[Fact]
		public void Send_sends_every_cell_of_the_last_trace_once_from_the_last_down_to_cell_0()
		{
			List<byte[]> packets = new List<byte[]>();
			using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 41840)))
			using (TracerForm t = new TracerForm())
			using (Bitmap color = new Bitmap("skel_color.jpg"))
			using (Bitmap depth = new Bitmap("skel_height.jpg"))
			using (Bitmap bone = new Bitmap("skel_bone.jpg"))
			{
				// Tracing at 4 and then at 2 checks that Send uses the last trace. At 2 there are
				// 256 cells, and 256 packets are expected.
				t.Get<TextBox>("resBox").Text = "4";
				t.Get<TextBox>("resBox").Text = "2";
				t.Get<Button>("SendToMSBBtn").PerformClick();
				System.Windows.Forms.Timer tick = t.Get<System.Windows.Forms.Timer>("myTick");
				DateTime deadline = DateTime.Now.AddSeconds(30);
				while (tick.Enabled && DateTime.Now < deadline)
				{
					Application.DoEvents();
					TracerForm.Receive(udp, packets);
				}
				TracerForm.Receive(udp, packets);

				Assert.False(tick.Enabled);
				Assert.Equal(0, t.Get<ProgressBar>("progressBar1").Value);
				Assert.Equal(256, packets.Count);
				for (int k = 0; k < 256; k++)
				{
					// Packet k carries cell 255 - k, and cells run down each column. For k = 0
					// that is cell 255 at (240, 240); for k = 17 it is cell 238 at (224, 224); for
					// k = 255 it is cell 0 at (0, 0).
					int column = (255 - k) / 16 * 16;
					int row = (255 - k) % 16 * 16;
					Color c = color.GetPixel(column, row);
					Color b = bone.GetPixel(column, row);
					byte[] expected =
					{
						(byte)(c.R + c.G + c.B > 2 ? 15 : 0), c.R, c.G, c.B,
						depth.GetPixel(column, row).R, 15,
						(byte)t.Call("determineBone", b.R, b.G, b.B)
					};
					Assert.Equal(expected, packets[k]);
				}
			}
		}

		[Fact]
		public void The_advanced_options_take_positive_numbers_and_a_whole_address()
		{
			List<byte[]> packets = new List<byte[]>();
			using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 41840)))
			using (TracerForm t = new TracerForm())
			{
				System.Windows.Forms.Timer tick = t.Get<System.Windows.Forms.Timer>("myTick");
				// The defaults of 20 ms, packet size 8 and black level 2 must survive empty, zero
				// and non-numeric text.
				Assert.Equal(20, tick.Interval);
				foreach (string box in new[] { "tickRateBox", "packetBox", "blackLevelBox" })
				{
					t.Get<TextBox>(box).Text = "";
					t.Get<TextBox>(box).Text = "0";
					t.Get<TextBox>(box).Text = "x";
				}
				Assert.Equal(20, tick.Interval);
				Assert.Equal(8, t.Get<int>("packetSize"));
				Assert.Equal(2, t.Get<int>("minBlackLevel"));
				t.Get<TextBox>("tickRateBox").Text = "5";
				Assert.Equal(5, tick.Interval);

				// A partial address leaves the endpoint null, so Send must not start the timer.
				t.Get<TextBox>("ipBox").Text = "127.0.";
				Assert.Null(t.Get<IPEndPoint>("ep"));
				t.Get<TextBox>("resBox").Text = "2";
				t.Get<Button>("SendToMSBBtn").PerformClick();
				Assert.False(tick.Enabled);
				t.Get<TextBox>("ipBox").Text = "127.0.0.1";
				Assert.Equal(new IPEndPoint(IPAddress.Loopback, 41840), t.Get<IPEndPoint>("ep"));

				// One tick of all 256 cells, with the black level above the R+G+B of the shirt
				// and the legs, and below the skin's.
				t.Get<TextBox>("packetBox").Text = "256";
				t.Get<TextBox>("blackLevelBox").Text = "300";
				t.Get<Button>("SendToMSBBtn").PerformClick();
				// The timer is stopped and then ticked by hand, so exactly one batch is sent. With
				// a packet size of 256, that batch holds every cell.
				tick.Stop();
				t.Call("myTick_Tick", tick, EventArgs.Empty);
				TracerForm.Receive(udp, packets);

				Assert.Equal(256, packets.Count);
				// A cell whose sum is over 250 but still gets flag 0 shows that 300 replaced the
				// default level.
				Assert.Contains(packets, p => p[0] == 0 && p[1] + p[2] + p[3] > 250);
				Assert.Contains(packets, p => p[0] == 15);
				foreach (byte[] p in packets)
				{
					Assert.Equal(p[1] + p[2] + p[3] > 300 ? 15 : 0, p[0]);
				}
			}
		}

		[Fact]
		public void determineBone_gives_each_band_its_bone_and_0_just_outside_it()
		{
			// Each bone appears with a colour inside its band and a colour just outside it. For
			// example, G values of 63 and 69 give 5, while 62 and 70 give 0.
			int[,] cases =
			{
				// R, G, B, bone
				{ 4, 4, 4, 0 }, { 100, 100, 100, 0 },
				{ 0, 63, 0, 5 }, { 0, 62, 0, 0 }, { 0, 69, 0, 5 }, { 0, 70, 0, 0 },
				{ 0, 121, 0, 4 }, { 0, 120, 0, 0 }, { 0, 129, 0, 4 }, { 0, 130, 0, 0 },
				{ 0, 251, 0, 3 }, { 0, 250, 0, 0 },
				{ 125, 251, 0, 2 }, { 130, 251, 0, 0 },
				{ 125, 0, 251, 6 }, { 125, 0, 250, 0 },
				{ 251, 0, 251, 7 }, { 251, 5, 251, 0 },
				{ 125, 0, 125, 8 }, { 125, 5, 125, 0 },
				{ 65, 0, 65, 9 }, { 65, 0, 70, 0 },
				{ 251, 125, 0, 12 }, { 251, 125, 5, 0 },
				{ 251, 0, 0, 13 }, { 250, 0, 0, 0 },
				{ 125, 0, 0, 14 }, { 120, 0, 0, 0 },
				{ 65, 0, 0, 15 }, { 62, 0, 0, 0 },
				{ 0, 251, 251, 17 }, { 5, 251, 251, 0 },
				{ 0, 125, 125, 18 }, { 0, 125, 130, 0 },
				{ 0, 65, 65, 19 }, { 0, 65, 62, 0 },
				{ 0, 0, 251, 21 }, { 0, 0, 250, 0 },
				{ 0, 0, 125, 22 }, { 0, 0, 130, 0 },
				{ 0, 0, 65, 23 }, { 0, 0, 70, 0 },
				{ 251, 251, 251, 25 }, { 251, 251, 250, 0 }
			};
			using (TracerForm t = new TracerForm())
			{
				int n = cases.GetLength(0);
				int[] expected = new int[n];
				int[] actual = new int[n];
				for (int i = 0; i < n; i++)
				{
					expected[i] = cases[i, 3];
					// The channels are cast to byte because reflection invocation does not narrow
					// int arguments. The result is unboxed as a byte.
					actual[i] = (byte)t.Call("determineBone", (byte)cases[i, 0], (byte)cases[i, 1], (byte)cases[i, 2]);
				}
				Assert.Equal(expected, actual);
			}
		}
	}
}
