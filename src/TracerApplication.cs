/*
 * Samples a colour image, a depth image and a bone image onto a square grid, shows the blocky
 * result, and streams one UDP packet per grid cell to the address in ipBox. Trace fills the three
 * shared cell arrays, repaints the pictures and only then enables the send button. Clicking that
 * button opens the socket through InitUdp, resets the boxX/boxY cursor and starts the timer. Each
 * timer tick passes a batch of cells to sendUDP until cell 0 has gone out. The text boxes and
 * track bar change the resolution, batch size, tick interval and black threshold.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;

namespace MovieSandboxLib
{
	public class TracerApplication : System.Windows.Forms.Form
	{
		/// <summary>
		/// Grid cells per side. The track bar sets it to its value times 8, which is 16 to 256, so
		/// 32 holds only until the first scroll.
		/// </summary>
		private int resolution = 32;
		/// <summary>
		/// Cells sent per timer tick; packetBox only ever stores values above zero.
		/// </summary>
		private int packetSize = 8;
		/// <summary>
		/// Send cursor kept between ticks: boxX is one past the column being sent and counts down,
		/// and boxY is how many cells of that column are done.
		/// </summary>
		int boxX;
		int boxY;
		/// <summary>
		/// A cell whose R+G+B is at or below this value sends 0 in the first packet byte.
		/// </summary>
		private int minBlackLevel = 2;

		/// <summary>
		/// Each map holds one cell per grid square, at index column*resolution+row. The resolution
		/// reaches at most 32*8 = 256, so 65536 cells fit.
		/// </summary>
		private System.Drawing.Color[] rgb = new Color[65537];
		/// <summary>
		/// Only the red channel of a depth cell is sent.
		/// </summary>
		private System.Drawing.Color[] zMap = new Color[65537];
		private System.Drawing.Color[] bMap = new Color[65537];


		/// <summary>
		/// Created by InitUdp, which closes any earlier socket first; Dispose closes the last one.
		/// </summary>
		private Socket myUdp = null;
		private IPEndPoint ep = null;

		private System.Windows.Forms.PictureBox ColorMap;
		private System.Windows.Forms.Button SendToMSBBtn;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.MenuStrip MainMenu;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
		private System.Windows.Forms.Timer myTick;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox HeightMap;
		private System.Windows.Forms.ToolStripMenuItem openHeightMapToolStripMenuItem;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.TrackBar trackBar1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.PictureBox BoneMap;
		private System.Windows.Forms.OpenFileDialog openFileDialog2;
		private System.Windows.Forms.TextBox resBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox packetBox;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox tickRateBox;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox blackLevelBox;
		private System.Windows.Forms.TextBox bonefield;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox boneCol_R;
		private System.Windows.Forms.TextBox boneCol_G;
		private System.Windows.Forms.TextBox boneCol_B;
		private System.Windows.Forms.TextBox col_B;
		private System.Windows.Forms.TextBox col_G;
		private System.Windows.Forms.TextBox col_R;
		private System.Windows.Forms.TextBox ipBox;
		private System.Windows.Forms.Label label9;

		/// <summary>
		/// Windows Forms dialogs such as OpenFileDialog need a single-threaded apartment.
		/// </summary>
		[STAThread]
		public static void Main(string[] args)
		{
			try
			{
				// Leaving the using block disposes the form, and Dispose also closes the UDP
				// socket.
				using (TracerApplication f1 = new TracerApplication())
				{
					f1.ShowDialog();
				}
			}
			catch 
			{
			}
		}

		public TracerApplication()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void openToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if(openFileDialog.ShowDialog() == DialogResult.OK) 
				ColorMap.ImageLocation = openFileDialog.FileName;
		}

		private void openHeightMapToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if(openFileDialog1.ShowDialog() == DialogResult.OK) 
				HeightMap.ImageLocation = openFileDialog1.FileName;
		}

		private void quitToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		
		private void Trace()
		{
			if (ColorMap.ImageLocation != "")
			{		
				// The files are re-read on every call and the block colours are painted into these
				// in-memory copies only.
				Bitmap im= new Bitmap(ColorMap.ImageLocation);
				Bitmap zm = new Bitmap(HeightMap.ImageLocation);
				Bitmap bm = new Bitmap(BoneMap.ImageLocation);

				int x,y;
				int height = im.Height;
				int width = im.Width;
				boxY = Height/resolution;
				// Samples one pixel per cell at the cell's top-left corner: with width 512 and
				// resolution 16, column y=3 reads image x 96, and the colour is stored at index
				// 3*16+x.
				for (y=0; y<resolution; y++)
				{
					for (x=0; x<resolution; x++)
					{
						rgb[y*resolution+x] = im.GetPixel(y*width/resolution,x*height/resolution);
						zMap[y*resolution+x] = zm.GetPixel(y*width/resolution,x*height/resolution);
						bMap[y*resolution+x] = bm.GetPixel(y*width/resolution,x*height/resolution);
					}
				}
			
				for (y=0; y<im.Width; y++)
				{	
					for (x=0; x<im.Height; x++)
					{				
						// Integer division runs left to right, so with width 256 and resolution 16
						// the pixel (100, 40) gives 100*16/256=6, times 16 is 96, plus
						// 40*16/256=2, giving cell 98.
						int pixel = y*resolution/im.Width*resolution+(x*resolution/im.Height);
						if(pixel < resolution*resolution)
						{
							im.SetPixel(y,x,rgb[pixel]);
							zm.SetPixel(y,x,zMap[pixel]);
							bm.SetPixel(y,x,bMap[pixel]);
						}
					}
				}
				ColorMap.Image = im;
				HeightMap.Image = zm;
				BoneMap.Image = bm;
				// Sending reads the cell arrays, so the button is enabled only after they have
				// been filled here.
				SendToMSBBtn.Enabled = true;
			}
		}

		/// <summary>
		/// Sends up to packetSize cells per tick, walking the indices downward from
		/// resolution*resolution-1, and stops once cell 0 is sent. At resolution 16 the first
		/// tick sends cells 255 down to 248.
		/// </summary>
		private void myTick_Tick(object sender, System.EventArgs e)
		{
			int posi = 0;
			int x=0;
	
			for(x=0; x<packetSize; x++)
			{
				// True on the first pass, when boxY is 0, and whenever boxY reaches resolution, so
				// the cursor moves to the next lower column and restarts at its top offset.
				if(boxY%resolution == 0)
				{
				boxX --;
				boxY = 0;
				}
				posi = boxX*resolution-boxY-1;
				if(posi>=0)
				{
				sendUDP(rgb[posi].R,
					rgb[posi].G,
					rgb[posi].B,
					zMap[posi].R,
					bMap[posi].R,
					bMap[posi].G,
					bMap[posi].B);
				}
				else
				{
				myTick.Stop();
				boxY = 0;
				break;
				}
				boxY ++;
			};
			// posi falls as cells are sent, so the bar counts down toward zero; Math.Max stops the
			// final -1 from being written.
			progressBar1.Value = Math.Max(posi, 0);
		}
		private void InitUdp()
		{
			if(myUdp != null)
				myUdp.Close();
			myUdp = new Socket(AddressFamily.InterNetwork, SocketType.Dgram,ProtocolType.Udp);
			IPAddress ip = IPAddress.Parse(ipBox.Text);  
			// The receiver is always port 41840 at the parsed address.
			ep = new IPEndPoint(ip, 41840);
		}			
		private void sendUDP(byte R, byte G, byte B, byte Depth, byte BoneR, byte BoneG, byte BoneB)
		{
			byte[] buf = new byte[7];
			// Bytes add as int, so the sum reaches at most 765 without wrapping; when the test
			// fails buf[0] keeps the array's default of 0.
			if (R+G+B > minBlackLevel)
			{
				buf[0] = (byte)(resolution-1);
			}
			// Mirrors the cell being sent in the advanced-options boxes, once per cell.
			bonefield.Text = determineBone(BoneR, BoneG, BoneB).ToString();
			boneCol_R.Text = BoneR.ToString();
			boneCol_G.Text = BoneG.ToString();
			boneCol_B.Text = BoneB.ToString();
			col_R.Text = R.ToString();
			col_G.Text = G.ToString();
			col_B.Text = B.ToString();
			buf[1] = R;
			buf[2] = G;
			buf[3] = B;
			buf[4] = Depth;
			// Resolution runs from 16 to 256, so resolution-1 is 15 to 255 and fits a byte.
			buf[5] = (byte)(resolution-1);
			buf[6] = determineBone(BoneR, BoneG, BoneB);

			// One 7-byte datagram per cell: flag, R, G, B, depth, resolution-1, bone index.
			myUdp.SendTo(buf, ep);
		}
		/// <summary>
		/// Rules are tried in order and the first match wins. Near-black or unmatched colours give
		/// 0. The channel bands are below 5, 63 to 69, 121 to 129 and above 250.
		/// </summary>
		private byte determineBone(byte R, byte G, byte B)
		{
			// Bounds are strict, so for example (0,125,0) fails the first two tests and returns 4
			// at the third, while G=130 matches no middle band.
			if(R<5 && B<5 && G<5)return 0;
			if(G>62 && G<70 && B <5 && R < 5) return 5;
			if(G>120 && G<130 && B <5 && R < 5) return 4;
			if(G>250 && B <5 && R < 5) return 3;
			if(G>250 && R>120 && R<130 && B <5) return 2;
			if(B>250 && G <5 && R >120 && R<130) return 6;
			if(R>250 && B>250 && G <5 ) return 7;

			if(R>120 && R<130 && B>120 && B<130 && G <5) return 8;
			if(R>62 && R<70 && B>62 && B<70 && G <5) return 9;
			
			if(R>250 && B <5 && G>120 && G<130) return 12;
			if(R>250 && B <5 && G<5) return 13;
			if(R>120 && R<130 && B <5 && G<5) return 14;
			if(R>62 && R<70 && B <5 && G<5) return 15;
			
			if(B>250 && R <5 && G>250) return 17;
			if(B>120 && B<130 && R <5 && G>120 && G<130) return 18;
			if(B>62 && B<70 && R <5 && G>62 && G<70) return 19;
			
			if(B>250 && R <5 && G<5) return 21;
			if(B>120 && B<130 && R <5 && G<5) return 22;
			if(B>62 && B<70 && R <5 && G<5) return 23;

			if(G>250 && B>250 && R>250)return 25;
			return 0;
		}
		private void sendToMSB_Click(object sender, System.EventArgs e)
		{
			IPAddress parsed;
			// InitUdp uses IPAddress.Parse, which throws on text that is no address.
			if(!IPAddress.TryParse(ipBox.Text, out parsed))
				return;
			InitUdp();
			boxY = 0;
			// Starts one above resolution because the first loop pass sees boxY 0 and decrements
			// boxX before computing the first index, resolution*resolution-1.
			boxX = resolution+1;
			// Matches the cell count, and the largest index written to the bar is one less than
			// this.
			progressBar1.Maximum = resolution*resolution;
			myTick.Start();
		}


		private void ColorMap_Click(object sender, System.EventArgs e)
		{
			if(openFileDialog.ShowDialog() == DialogResult.OK) 
				ColorMap.ImageLocation = openFileDialog.FileName;
		}

		private void HeightMap_Click(object sender, System.EventArgs e)
		{
			if(openFileDialog1.ShowDialog() == DialogResult.OK) 
				HeightMap.ImageLocation = openFileDialog1.FileName;
		}

		private void BoneMap_Click(object sender, System.EventArgs e)
		{
			if(openFileDialog2.ShowDialog() == DialogResult.OK) 
				BoneMap.ImageLocation = openFileDialog2.FileName;
		}

		/// <summary>
		/// Writing resBox.Text can raise resBox_TextChanged, which calls back into this method, and
		/// each call ends by retracing all three images.
		/// </summary>
		private void trackBar1_Scroll(object sender, System.EventArgs e)
		{
			// Display the trackbar value in the text box.
			resolution = trackBar1.Value*8;
			resBox.Text = trackBar1.Value.ToString();
			Trace();
		}

		private void TracerApplication_Load(object sender, System.EventArgs e)
		{
			// Trace is not run here, so the send button stays disabled until the resolution is
			// first changed.
			ColorMap.ImageLocation = "skel_color.jpg";
			HeightMap.ImageLocation = "skel_height.jpg";		
			BoneMap.ImageLocation = "skel_bone.jpg";		
			}

		private void resBox_TextChanged(object sender, System.EventArgs e)
		{	//set trackbar value according to resBox and call trackBar1_Scroll
			short parsed;
			// Only 2 to 32 are accepted; setting Value from code does not raise Scroll, so the
			// handler is called directly.
			if(short.TryParse(resBox.Text, out parsed) && parsed <= trackBar1.Maximum && parsed >= trackBar1.Minimum)
			{
			trackBar1.Value = parsed;
			trackBar1_Scroll(sender, e);
			}
		}

		private void tickRateBox_TextChanged(object sender, System.EventArgs e)
		{
			short parsed;
			// Text that is not a number, or is zero or below, is ignored and the previous interval
			// in milliseconds stays.
			if(short.TryParse(tickRateBox.Text, out parsed) && parsed > 0)
			myTick.Interval = parsed;
		}

		private void packetBox_TextChanged(object sender, System.EventArgs e)
		{
			short parsed;
			// A short, so at most 32767 cells per tick; invalid text keeps the previous size.
			if(short.TryParse(packetBox.Text, out parsed) && parsed > 0)
			packetSize = parsed;
		}

		private void blackLevelBox_TextChanged(object sender, System.EventArgs e)
		{
			short parsed;
			// Zero is rejected as well, so the threshold stays at least 1.
			if(short.TryParse(blackLevelBox.Text, out parsed) && parsed > 0)
			minBlackLevel = parsed;
		}

		private void ipBox_TextChanged(object sender, System.EventArgs e)
		{
			IPAddress parsed;
			// The socket is rebuilt for each edit that parses as an address, so a run already in
			// progress sends its later packets to the new endpoint.
			if(IPAddress.TryParse(ipBox.Text, out parsed))
			{
				InitUdp();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				// The socket exists only once InitUdp has run, hence the null check.
				if (myUdp != null)
				{
					myUdp.Close();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.SendToMSBBtn = new System.Windows.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.MainMenu = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openHeightMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.myTick = new System.Windows.Forms.Timer(this.components);
			this.HeightMap = new System.Windows.Forms.PictureBox();
			this.ColorMap = new System.Windows.Forms.PictureBox();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.trackBar1 = new System.Windows.Forms.TrackBar();
			this.label4 = new System.Windows.Forms.Label();
			this.BoneMap = new System.Windows.Forms.PictureBox();
			this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
			this.resBox = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.packetBox = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.tickRateBox = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.blackLevelBox = new System.Windows.Forms.TextBox();
			this.bonefield = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.boneCol_R = new System.Windows.Forms.TextBox();
			this.boneCol_G = new System.Windows.Forms.TextBox();
			this.boneCol_B = new System.Windows.Forms.TextBox();
			this.col_B = new System.Windows.Forms.TextBox();
			this.col_G = new System.Windows.Forms.TextBox();
			this.col_R = new System.Windows.Forms.TextBox();
			this.ipBox = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.MainMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.HeightMap)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ColorMap)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BoneMap)).BeginInit();
			this.SuspendLayout();
			// 
			// SendToMSBBtn
			// 
			this.SendToMSBBtn.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.SendToMSBBtn.Enabled = false;
			this.SendToMSBBtn.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.SendToMSBBtn.Location = new System.Drawing.Point(10, 314);
			this.SendToMSBBtn.Name = "SendToMSBBtn";
			this.SendToMSBBtn.Size = new System.Drawing.Size(141, 28);
			this.SendToMSBBtn.TabIndex = 1;
			this.SendToMSBBtn.Text = "Send to Moviesandbox";
			this.SendToMSBBtn.UseVisualStyleBackColor = false;
			this.SendToMSBBtn.Click += new System.EventHandler(this.sendToMSB_Click);
			// 
			// openFileDialog
			// 
			this.openFileDialog.FileName = "openFileDialog1";
			// 
			// MainMenu
			// 
			this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
			this.MainMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.MainMenu.Location = new System.Drawing.Point(0, 0);
			this.MainMenu.Name = "MainMenu";
			this.MainMenu.Size = new System.Drawing.Size(961, 21);
			this.MainMenu.TabIndex = 3;
			this.MainMenu.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.openHeightMapToolStripMenuItem,
            this.quitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 17);
			this.fileToolStripMenuItem.Text = "File";
			// 
			// openToolStripMenuItem
			// 
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.openToolStripMenuItem.Text = "Open ColorMap...";
			this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
			//
			// openHeightMapToolStripMenuItem
			// 
			this.openHeightMapToolStripMenuItem.Name = "openHeightMapToolStripMenuItem";
			this.openHeightMapToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.openHeightMapToolStripMenuItem.Text = "Open HeightMap...";
			this.openHeightMapToolStripMenuItem.Click += new System.EventHandler(this.openHeightMapToolStripMenuItem_Click);
			// 
			// quitToolStripMenuItem
			// 
			this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
			this.quitToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
			this.quitToolStripMenuItem.Text = "Quit";
			this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
			// 
			// myTick
			// 
			this.myTick.Interval = 20;
			this.myTick.Tick += new System.EventHandler(this.myTick_Tick);
			// 
			// HeightMap
			// 
			this.HeightMap.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.HeightMap.ImageLocation = "";
			this.HeightMap.Location = new System.Drawing.Point(269, 27);
			this.HeightMap.Name = "HeightMap";
			this.HeightMap.Size = new System.Drawing.Size(256, 256);
			this.HeightMap.TabIndex = 6;
			this.HeightMap.TabStop = false;
			this.HeightMap.Click += new System.EventHandler(this.HeightMap_Click);
			// 
			// ColorMap
			//
			this.ColorMap.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ColorMap.ImageLocation = "";
			this.ColorMap.Location = new System.Drawing.Point(7, 27);
			this.ColorMap.Name = "ColorMap";
			this.ColorMap.Size = new System.Drawing.Size(256, 256);
			this.ColorMap.TabIndex = 0;
			this.ColorMap.TabStop = false;
			this.ColorMap.Click += new System.EventHandler(this.ColorMap_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(7, 286);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(62, 13);
			this.label2.TabIndex = 9;
			this.label2.Text = "Color image";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(266, 286);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(68, 13);
			this.label3.TabIndex = 10;
			this.label3.Text = "Depth Image";
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(157, 316);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.progressBar1.Size = new System.Drawing.Size(696, 26);
			this.progressBar1.TabIndex = 11;
			// 
			// trackBar1
			// 
			this.trackBar1.LargeChange = 8;
			this.trackBar1.Location = new System.Drawing.Point(541, 27);
			this.trackBar1.Margin = new System.Windows.Forms.Padding(1);
			this.trackBar1.Maximum = 32;
			this.trackBar1.Minimum = 2;
			this.trackBar1.Name = "trackBar1";
			this.trackBar1.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.trackBar1.Size = new System.Drawing.Size(42, 227);
			this.trackBar1.TabIndex = 12;
			this.trackBar1.TickFrequency = 4;
			this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.trackBar1.Value = 8;
			this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(534, 286);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(57, 13);
			this.label4.TabIndex = 14;
			this.label4.Text = "Resolution";
			// 
			// BoneMap
			// 
			this.BoneMap.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.BoneMap.ImageLocation = "";
			this.BoneMap.Location = new System.Drawing.Point(597, 27);
			this.BoneMap.Name = "BoneMap";
			this.BoneMap.Size = new System.Drawing.Size(256, 256);
			this.BoneMap.TabIndex = 15;
			this.BoneMap.TabStop = false;
			this.BoneMap.Click += new System.EventHandler(this.BoneMap_Click);
			// 
			// openFileDialog2
			// 
			this.openFileDialog2.FileName = "openFileDialog2";
			// 
			// resBox
			// 
			this.resBox.AcceptsTab = true;
			this.resBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.resBox.Location = new System.Drawing.Point(536, 257);
			this.resBox.Name = "resBox";
			this.resBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.resBox.Size = new System.Drawing.Size(52, 13);
			this.resBox.TabIndex = 16;
			this.resBox.Text = "8";
			this.resBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.resBox.TextChanged += new System.EventHandler(this.resBox_TextChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Maroon;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label1.Location = new System.Drawing.Point(864, 30);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(95, 13);
			this.label1.TabIndex = 17;
			this.label1.Text = "Advanced Options";
			// 
			// packetBox
			// 
			this.packetBox.AcceptsTab = true;
			this.packetBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.packetBox.Location = new System.Drawing.Point(867, 71);
			this.packetBox.Name = "packetBox";
			this.packetBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.packetBox.Size = new System.Drawing.Size(52, 13);
			this.packetBox.TabIndex = 18;
			this.packetBox.Text = "8";
			this.packetBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.packetBox.TextChanged += new System.EventHandler(this.packetBox_TextChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(868, 53);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(62, 13);
			this.label5.TabIndex = 19;
			this.label5.Text = "Packet Size";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(868, 96);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(77, 13);
			this.label6.TabIndex = 21;
			this.label6.Text = "Tick Rate ( ms )";
			// 
			// tickRateBox
			// 
			this.tickRateBox.AcceptsTab = true;
			this.tickRateBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tickRateBox.Location = new System.Drawing.Point(867, 114);
			this.tickRateBox.Name = "tickRateBox";
			this.tickRateBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.tickRateBox.Size = new System.Drawing.Size(52, 13);
			this.tickRateBox.TabIndex = 20;
			this.tickRateBox.Text = "20";
			this.tickRateBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tickRateBox.TextChanged += new System.EventHandler(this.tickRateBox_TextChanged);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.Location = new System.Drawing.Point(868, 139);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(80, 13);
			this.label7.TabIndex = 23;
			this.label7.Text = "min Black Level";
			// 
			// blackLevelBox
			// 
			this.blackLevelBox.AcceptsTab = true;
			this.blackLevelBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.blackLevelBox.Location = new System.Drawing.Point(867, 157);
			this.blackLevelBox.Name = "blackLevelBox";
			this.blackLevelBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.blackLevelBox.Size = new System.Drawing.Size(52, 13);
			this.blackLevelBox.TabIndex = 22;
			this.blackLevelBox.Text = "2";
			this.blackLevelBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.blackLevelBox.TextChanged += new System.EventHandler(this.blackLevelBox_TextChanged);
			// 
			// bonefield
			// 
			this.bonefield.AcceptsTab = true;
			this.bonefield.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.bonefield.Location = new System.Drawing.Point(867, 234);
			this.bonefield.Name = "bonefield";
			this.bonefield.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.bonefield.Size = new System.Drawing.Size(52, 13);
			this.bonefield.TabIndex = 24;
			this.bonefield.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(868, 218);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(67, 13);
			this.label8.TabIndex = 25;
			this.label8.Text = "current Bone";
			// 
			// boneCol_R
			// 
			this.boneCol_R.AcceptsTab = true;
			this.boneCol_R.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.boneCol_R.Location = new System.Drawing.Point(867, 257);
			this.boneCol_R.Name = "boneCol_R";
			this.boneCol_R.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.boneCol_R.Size = new System.Drawing.Size(25, 13);
			this.boneCol_R.TabIndex = 26;
			this.boneCol_R.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// boneCol_G
			// 
			this.boneCol_G.AcceptsTab = true;
			this.boneCol_G.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.boneCol_G.Location = new System.Drawing.Point(867, 276);
			this.boneCol_G.Name = "boneCol_G";
			this.boneCol_G.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.boneCol_G.Size = new System.Drawing.Size(25, 13);
			this.boneCol_G.TabIndex = 27;
			this.boneCol_G.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// boneCol_B
			// 
			this.boneCol_B.AcceptsTab = true;
			this.boneCol_B.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.boneCol_B.Location = new System.Drawing.Point(867, 295);
			this.boneCol_B.Name = "boneCol_B";
			this.boneCol_B.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.boneCol_B.Size = new System.Drawing.Size(25, 13);
			this.boneCol_B.TabIndex = 28;
			this.boneCol_B.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// col_B
			// 
			this.col_B.AcceptsTab = true;
			this.col_B.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.col_B.Location = new System.Drawing.Point(905, 295);
			this.col_B.Name = "col_B";
			this.col_B.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.col_B.Size = new System.Drawing.Size(25, 13);
			this.col_B.TabIndex = 31;
			this.col_B.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// col_G
			// 
			this.col_G.AcceptsTab = true;
			this.col_G.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.col_G.Location = new System.Drawing.Point(905, 276);
			this.col_G.Name = "col_G";
			this.col_G.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.col_G.Size = new System.Drawing.Size(25, 13);
			this.col_G.TabIndex = 30;
			this.col_G.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// col_R
			// 
			this.col_R.AcceptsTab = true;
			this.col_R.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.col_R.Location = new System.Drawing.Point(905, 257);
			this.col_R.Name = "col_R";
			this.col_R.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.col_R.Size = new System.Drawing.Size(25, 13);
			this.col_R.TabIndex = 29;
			this.col_R.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// ipBox
			// 
			this.ipBox.AcceptsTab = true;
			this.ipBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.ipBox.Location = new System.Drawing.Point(867, 202);
			this.ipBox.Name = "ipBox";
			this.ipBox.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.ipBox.Size = new System.Drawing.Size(78, 13);
			this.ipBox.TabIndex = 32;
			this.ipBox.Text = "127.0.0.1";
			this.ipBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ipBox.TextChanged += new System.EventHandler(this.ipBox_TextChanged);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label9.Location = new System.Drawing.Point(868, 186);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(52, 13);
			this.label9.TabIndex = 33;
			this.label9.Text = "IP Adress";
			// 
			// TracerApplication
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(961, 348);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.ipBox);
			this.Controls.Add(this.col_B);
			this.Controls.Add(this.col_G);
			this.Controls.Add(this.col_R);
			this.Controls.Add(this.boneCol_B);
			this.Controls.Add(this.boneCol_G);
			this.Controls.Add(this.boneCol_R);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.bonefield);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.blackLevelBox);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.tickRateBox);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.packetBox);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.resBox);
			this.Controls.Add(this.BoneMap);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.trackBar1);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.HeightMap);
			this.Controls.Add(this.SendToMSBBtn);
			this.Controls.Add(this.ColorMap);
			this.Controls.Add(this.MainMenu);
			this.Name = "TracerApplication";
			this.Text = "Tracer Window";
			this.Load += new System.EventHandler(this.TracerApplication_Load);
			this.MainMenu.ResumeLayout(false);
			this.MainMenu.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.HeightMap)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ColorMap)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BoneMap)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
