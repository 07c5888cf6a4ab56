/*
 * Shows a borderless start window where the user picks one of five controller models from a
 * drop-down list, then presses a language button to open that model's English or Chinese window
 * and hide this one. Both language handlers turn the selected item's list position into a form
 * class, so the item order set in InitializeComponent must match their switch cases. Without a
 * title bar, the window is dragged by hand: the mouse-down, move and up handlers share an offset
 * and a pressed flag. Buttons play a click sound only when button.wav exists beside the
 * executable.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;

namespace ZenvoVel
{
	public class HomeForm : Form
	{
		private System.ComponentModel.IContainer components = null;

		private Button Close_Button;

		private Button Minimize_Button;

		private Button Button_Enter_EN;

		private Label label3;

		private ComboBox Select_Device;

		/// <summary>
		/// Both players are built with paths relative to the executable's folder when the form is
		/// constructed; a missing file is only detected later, by the File.Exists checks in the
		/// click handlers.
		/// </summary>
		private System.Media.SoundPlayer SlipSound = new System.Media.SoundPlayer(Application.StartupPath + "/slip.wav");

		private System.Media.SoundPlayer ButtonSound = new System.Media.SoundPlayer(Application.StartupPath + "/button.wav");

		private Label label1;

		private Label label2;

		private Label label4;

		private Label label5;

		private Button Button_Enter_CH;

		/// <summary>
		/// Negative distance from the cursor to the form's top-left corner, captured on left
		/// mouse-down and added to the screen cursor position on each move.
		/// </summary>
		private Point mouseOffset;

		private bool isMouseDown = false;

		private Button Home_Button;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZenvoVel.HomeForm));
			label3 = new System.Windows.Forms.Label();
			Select_Device = new System.Windows.Forms.ComboBox();
			label4 = new System.Windows.Forms.Label();
			label5 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			Button_Enter_EN = new System.Windows.Forms.Button();
			Close_Button = new System.Windows.Forms.Button();
			Minimize_Button = new System.Windows.Forms.Button();
			Button_Enter_CH = new System.Windows.Forms.Button();
			Home_Button = new System.Windows.Forms.Button();
			SuspendLayout();
			label3.Font = new System.Drawing.Font("Arial", 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			label3.ForeColor = System.Drawing.Color.White;
			label3.Location = new System.Drawing.Point(75, 214);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(500, 16);
			label3.TabIndex = 6;
			label3.Text = "Please select the device";
			label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			Select_Device.BackColor = System.Drawing.Color.DarkOliveGreen;
			Select_Device.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			Select_Device.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			Select_Device.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			Select_Device.ForeColor = System.Drawing.Color.White;
			Select_Device.FormattingEnabled = true;
			Select_Device.IntegralHeight = false;
			System.Windows.Forms.ComboBox.ObjectCollection items = Select_Device.Items;
			object[] items2 = new object[5] { "(R) ManShow-RC1", "(M) Booster-B24V2A5", "(M) Booster-B36V2A5", "(M) SoftServo-B10CH", "(M) SoftServo-B24CH" };
			items.AddRange(items2);
			Select_Device.Location = new System.Drawing.Point(238, 238);
			Select_Device.MaxDropDownItems = 5;
			Select_Device.Name = "Select_Device";
			Select_Device.Size = new System.Drawing.Size(172, 23);
			Select_Device.TabIndex = 1;
			label4.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Bold);
			label4.Location = new System.Drawing.Point(51, 346);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(550, 22);
			label4.TabIndex = 9;
			label4.Text = "R : Robot Controller  /  M : Motion Controller  /  S : Sensor       Version : V0005    All rights reserved";
			label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			label5.Font = new System.Drawing.Font("Arial", 10f, System.Drawing.FontStyle.Bold);
			label5.ForeColor = System.Drawing.Color.White;
			label5.Location = new System.Drawing.Point(75, 189);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(500, 25);
			label5.TabIndex = 10;
			label5.Text = "\u8bf7      \u9009      \u62e9      \u8bbe      \u5907";
			label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			label2.Image = ZenvoVel.Properties.Resources.banner;
			label2.Location = new System.Drawing.Point(0, 0);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(50, 371);
			label2.TabIndex = 7;
			label1.Image = ZenvoVel.Properties.Resources.logo;
			label1.Location = new System.Drawing.Point(238, 22);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(172, 172);
			label1.TabIndex = 5;
			Button_Enter_EN.BackColor = System.Drawing.Color.DarkOliveGreen;
			Button_Enter_EN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			Button_Enter_EN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			Button_Enter_EN.Font = new System.Drawing.Font("Arial", 10f, System.Drawing.FontStyle.Bold);
			Button_Enter_EN.ForeColor = System.Drawing.Color.White;
			Button_Enter_EN.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			Button_Enter_EN.Location = new System.Drawing.Point(338, 279);
			Button_Enter_EN.Name = "Button_Enter_EN";
			Button_Enter_EN.Size = new System.Drawing.Size(72, 32);
			Button_Enter_EN.TabIndex = 4;
			Button_Enter_EN.Text = "English";
			Button_Enter_EN.UseVisualStyleBackColor = false;
			Button_Enter_EN.Click += new System.EventHandler(Button_Enter_EN_Click);
			Close_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			Close_Button.ForeColor = System.Drawing.Color.DarkOliveGreen;
			Close_Button.Image = ZenvoVel.Properties.Resources.close_button;
			Close_Button.Location = new System.Drawing.Point(560, 5);
			Close_Button.Margin = new System.Windows.Forms.Padding(1);
			Close_Button.Name = "Close_Button";
			Close_Button.Size = new System.Drawing.Size(26, 26);
			Close_Button.TabIndex = 3;
			Close_Button.UseVisualStyleBackColor = true;
			Close_Button.Click += new System.EventHandler(Close_Button_Click);
			Minimize_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			Minimize_Button.Font = new System.Drawing.Font("Forte", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			Minimize_Button.ForeColor = System.Drawing.Color.DarkOliveGreen;
			Minimize_Button.Image = ZenvoVel.Properties.Resources.minimize_button;
			Minimize_Button.Location = new System.Drawing.Point(532, 5);
			Minimize_Button.Margin = new System.Windows.Forms.Padding(1);
			Minimize_Button.Name = "Minimize_Button";
			Minimize_Button.Size = new System.Drawing.Size(26, 26);
			Minimize_Button.TabIndex = 2;
			Minimize_Button.UseVisualStyleBackColor = true;
			Minimize_Button.Click += new System.EventHandler(Minimize_Button_Click);
			Button_Enter_CH.BackColor = System.Drawing.Color.DarkOliveGreen;
			Button_Enter_CH.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			Button_Enter_CH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			Button_Enter_CH.Font = new System.Drawing.Font("Arial", 10f, System.Drawing.FontStyle.Bold);
			Button_Enter_CH.ForeColor = System.Drawing.Color.White;
			Button_Enter_CH.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			Button_Enter_CH.Location = new System.Drawing.Point(238, 279);
			Button_Enter_CH.Name = "Button_Enter_CH";
			Button_Enter_CH.Size = new System.Drawing.Size(72, 32);
			Button_Enter_CH.TabIndex = 11;
			Button_Enter_CH.Text = "\u4e2d  \u6587";
			Button_Enter_CH.UseVisualStyleBackColor = false;
			Button_Enter_CH.Click += new System.EventHandler(Button_Enter_CH_Click);
			Home_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			Home_Button.Font = new System.Drawing.Font("Forte", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			Home_Button.ForeColor = System.Drawing.Color.DarkOliveGreen;
			Home_Button.Image = ZenvoVel.Properties.Resources.return_button;
			Home_Button.Location = new System.Drawing.Point(504, 5);
			Home_Button.Margin = new System.Windows.Forms.Padding(1);
			Home_Button.Name = "Home_Button";
			Home_Button.Size = new System.Drawing.Size(26, 26);
			Home_Button.TabIndex = 12;
			Home_Button.UseVisualStyleBackColor = true;
			Home_Button.Click += new System.EventHandler(Home_Button_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.BackColor = System.Drawing.Color.DarkOliveGreen;
			base.ClientSize = new System.Drawing.Size(600, 371);
			base.Controls.Add(Home_Button);
			base.Controls.Add(Button_Enter_CH);
			base.Controls.Add(label5);
			base.Controls.Add(label4);
			base.Controls.Add(label2);
			base.Controls.Add(label1);
			base.Controls.Add(Button_Enter_EN);
			base.Controls.Add(label3);
			base.Controls.Add(Select_Device);
			base.Controls.Add(Close_Button);
			base.Controls.Add(Minimize_Button);
			base.ForeColor = System.Drawing.Color.White;
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.Name = "HomeForm";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "ZenvoVel";
			base.Load += new System.EventHandler(HomeForm_Load);
			base.MouseUp += new System.Windows.Forms.MouseEventHandler(HomeForm_MouseUp);
			base.MouseDown += new System.Windows.Forms.MouseEventHandler(HomeForm_MouseDown);
			base.MouseMove += new System.Windows.Forms.MouseEventHandler(HomeForm_MouseMove);
			ResumeLayout(false);
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams createParams = base.CreateParams;
				// Adds one more style bit to the creation parameters the base class supplies, so
				// it takes effect whenever the window handle is created.
				createParams.Style |= 131072;
				return createParams;
			}
		}

		public HomeForm()
		{
			InitializeComponent();
		}

		private void HomeForm_Load(object sender, EventArgs e)
		{
		}

		private void Minimize_Button_Click(object sender, EventArgs e)
		{
			if (File.Exists(Application.StartupPath + "/button.wav"))
			{
				ButtonSound.Play();
			}
			base.WindowState = FormWindowState.Minimized;
		}

		private void Close_Button_Click(object sender, EventArgs e)
		{
			if (File.Exists(Application.StartupPath + "/button.wav"))
			{
				ButtonSound.Play();
				// SoundPlayer.Play returns immediately and plays on another thread, so this pause
				// lets the click be heard before the application exits.
				Thread.Sleep(500);
			}
			Close();
			Dispose();
			Application.Exit();
		}

		private void Button_Enter_EN_Click(object sender, EventArgs e)
		{
			if (File.Exists(Application.StartupPath + "/button.wav"))
			{
				ButtonSound.Play();
			}
			if (Select_Device.Text != string.Empty)
			{
				// IndexOf maps the selected text back to its list position: 0 is the robot
				// controller, 1 and 2 the boosters, 3 and 4 the soft servos. Text not found gives
				// -1, which matches no case, so nothing opens.
				switch (Select_Device.Items.IndexOf(Select_Device.Text))
				{
				case 0:
				{
					ManShow_RC1_EN managerForm = new ManShow_RC1_EN();
					managerForm.Show();
					// Hiding instead of closing keeps this form and its selection alive while the
					// device window is shown.
					Hide();
					break;
				}
				case 3:
				{
					SoftServo_B10CH_EN managerForm = new SoftServo_B10CH_EN();
					managerForm.Show();
					Hide();
					break;
				}
				case 4:
				{
					SoftServo_B24CH_EN managerForm = new SoftServo_B24CH_EN();
					managerForm.Show();
					Hide();
					break;
				}
				case 1:
				{
					Booster_B24V2A5_EN managerForm = new Booster_B24V2A5_EN();
					managerForm.Show();
					Hide();
					break;
				}
				case 2:
				{
					Booster_B36V2A5_EN managerForm = new Booster_B36V2A5_EN();
					managerForm.Show();
					Hide();
					break;
				}
				}
			}
		}

		private void Button_Enter_CH_Click(object sender, EventArgs e)
		{
			if (File.Exists(Application.StartupPath + "/button.wav"))
			{
				ButtonSound.Play();
			}
			if (Select_Device.Text != string.Empty)
			{
				// Uses the same position-to-model mapping as the English handler but opens the
				// Chinese variant of each window.
				switch (Select_Device.Items.IndexOf(Select_Device.Text))
				{
				case 0:
				{
					ManShow_RC1_CN managerForm = new ManShow_RC1_CN();
					managerForm.Show();
					Hide();
					break;
				}
				case 3:
				{
					SoftServo_B10CH_CN managerForm = new SoftServo_B10CH_CN();
					managerForm.Show();
					Hide();
					break;
				}
				case 4:
				{
					SoftServo_B24CH_CN managerForm = new SoftServo_B24CH_CN();
					managerForm.Show();
					Hide();
					break;
				}
				case 1:
				{
					Booster_B24V2A5_CN managerForm = new Booster_B24V2A5_CN();
					managerForm.Show();
					Hide();
					break;
				}
				case 2:
				{
					Booster_B36V2A5_CN managerForm = new Booster_B36V2A5_CN();
					managerForm.Show();
					Hide();
					break;
				}
				}
			}
		}

		private void HomeForm_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// Example: clicking at client (100, 20) with a border of 4 by 4 and a caption
				// height of 23 stores (-104, -47); a later cursor at screen (500, 300) moves the
				// form to (396, 253).
				int xOffset = -e.X - SystemInformation.FrameBorderSize.Width;
				int yOffset = -e.Y - SystemInformation.CaptionHeight - SystemInformation.FrameBorderSize.Height;
				mouseOffset = new Point(xOffset, yOffset);
				isMouseDown = true;
			}
		}

		private void HomeForm_MouseMove(object sender, MouseEventArgs e)
		{
			if (isMouseDown)
			{
				Point mousePos = Control.MousePosition;
				mousePos.Offset(mouseOffset.X, mouseOffset.Y);
				base.Location = mousePos;
			}
		}

		private void HomeForm_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				isMouseDown = false;
			}
		}

		private void Home_Button_Click(object sender, EventArgs e)
		{
			// Passes a fixed web address to Process.Start, which leaves it to the system to choose
			// the program that opens it.
			Process.Start("www.velnemex.example");
		}
	}
}
