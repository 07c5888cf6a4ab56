using System;
using System.Drawing;
using System.Windows.Forms;



namespace ZenvoVel
{
	public partial class ManShow_RC1_CN : System.Windows.Forms.Form
	{
		// Initialize_Component的第二部分是那么长......挤进一个函数
		private void InitializeComponentPart2(){
			// Text_PCH22
			Text_PCH22.TabIndex = 113;
			Text_PCH22.Text = "251";
			Text_PCH22.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			Text_PCH22.TextChanged += new System.EventHandler(this.Text_PCH22_TextChanged);
			// label63
			this.label63.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label63.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.label63.Location = new System.Drawing.Point(958, 161);
			this.label63.Name = "label63";
			this.label63.Size = new System.Drawing.Size(30, 22);
			this.label63.TabIndex = 108;
			this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// Index_PCH22
			this.Index_PCH22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Index_PCH22.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.Index_PCH22.Location = new System.Drawing.Point(953, 23);
			this.Index_PCH22.Name = "Index_PCH22";
			this.Index_PCH22.Size = new System.Drawing.Size(40, 20);
			this.Index_PCH22.TabIndex = 107;
			this.Index_PCH22.Text = "CH22";
			this.Index_PCH22.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Index_PCH22.MouseLeave += new System.EventHandler(this.Index_PCH22_MouseLeave);
			this.Index_PCH22.Click += new System.EventHandler(this.Index_PCH22_Click);
			this.Index_PCH22.MouseHover += new System.EventHandler(this.Index_PCH22_MouseHover);
			// VSB_PCH22
			this.VSB_PCH22.Location = new System.Drawing.Point(963, 27);
			this.VSB_PCH22.Maximum = 259;
			this.VSB_PCH22.Name = "VSB_PCH22";
			this.VSB_PCH22.Size = new System.Drawing.Size(20, 150);
			this.VSB_PCH22.TabIndex = 117;
			this.VSB_PCH22.Value = 125;
			this.VSB_PCH22.MouseLeave += new System.EventHandler(this.VSB_PCH22_MouseLeave);
			this.VSB_PCH22.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_PCH22_Scroll);
			this.VSB_PCH22.MouseHover += new System.EventHandler(this.VSB_PCH22_MouseHover);
			this.VSB_PCH22.MouseEnter += new System.EventHandler(this.VSB_PCH22_MouseEnter);
			
			// Text_PCH21
			this.Text_PCH21.BackColor = System.Drawing.Color.White;
			this.Text_PCH21.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
			this.Text_PCH21.Location = new System.Drawing.Point(914, 168);
			this.Text_PCH21.MaxLength = 3;
			this.Text_PCH21.Name = "Text_PCH21";
			this.Text_PCH21.Size = new System.Drawing.Size(28, 22);
			this.Text_PCH21.TabIndex = 112;
			this.Text_PCH21.Text = "251";
			this.Text_PCH21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Text_PCH21.TextChanged += new System.EventHandler(this.Text_PCH21_TextChanged);
			// label65
			this.label65.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label65.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.label65.Location = new System.Drawing.Point(913, 161);
			this.label65.Name = "label65";
			this.label65.Size = new System.Drawing.Size(30, 22);
			this.label65.TabIndex = 110;
			this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// Index_PCH21
			this.Index_PCH21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Index_PCH21.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.Index_PCH21.Location = new System.Drawing.Point(908, 23);
			this.Index_PCH21.Name = "Index_PCH21";
			this.Index_PCH21.Size = new System.Drawing.Size(40, 20);
			this.Index_PCH21.TabIndex = 106;
			this.Index_PCH21.Text = "CH21";
			this.Index_PCH21.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Index_PCH21.MouseLeave += new System.EventHandler(this.Index_PCH21_MouseLeave);
			this.Index_PCH21.Click += new System.EventHandler(this.Index_PCH21_Click);
			this.Index_PCH21.MouseHover += new System.EventHandler(this.Index_PCH21_MouseHover);
			// VSB_PCH21
			this.VSB_PCH21.Location = new System.Drawing.Point(918, 27);
			this.VSB_PCH21.Maximum = 259;
			this.VSB_PCH21.Name = "VSB_PCH21";
			this.VSB_PCH21.Size = new System.Drawing.Size(20, 150);
			this.VSB_PCH21.TabIndex = 116;
			this.VSB_PCH21.Value = 125;
			this.VSB_PCH21.MouseLeave += new System.EventHandler(this.VSB_PCH21_MouseLeave);
			this.VSB_PCH21.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_PCH21_Scroll);
			this.VSB_PCH21.MouseHover += new System.EventHandler(this.VSB_PCH21_MouseHover);
			this.VSB_PCH21.MouseEnter += new System.EventHandler(this.VSB_PCH21_MouseEnter);
			
			// Text_PCH24
			this.Text_PCH24.BackColor = System.Drawing.Color.White;
			this.Text_PCH24.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
			this.Text_PCH24.Location = new System.Drawing.Point(1049, 168);
			this.Text_PCH24.MaxLength = 3;
			this.Text_PCH24.Name = "Text_PCH24";
			this.Text_PCH24.Size = new System.Drawing.Size(28, 22);
			this.Text_PCH24.TabIndex = 115;
			this.Text_PCH24.Text = "251";
			this.Text_PCH24.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Text_PCH24.TextChanged += new System.EventHandler(this.Text_PCH24_TextChanged);
			// Text_PCH23
			this.Text_PCH23.BackColor = System.Drawing.Color.White;
			this.Text_PCH23.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
			this.Text_PCH23.Location = new System.Drawing.Point(1004, 168);
			this.Text_PCH23.MaxLength = 3;
			this.Text_PCH23.Name = "Text_PCH23";
			this.Text_PCH23.Size = new System.Drawing.Size(28, 22);
			this.Text_PCH23.TabIndex = 114;
			this.Text_PCH23.Text = "251";
			this.Text_PCH23.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Text_PCH23.TextChanged += new System.EventHandler(this.Text_PCH23_TextChanged);
			// label67
			this.label67.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label67.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.label67.Location = new System.Drawing.Point(1048, 161);
			this.label67.Name = "label67";
			this.label67.Size = new System.Drawing.Size(30, 22);
			this.label67.TabIndex = 105;
			this.label67.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// Index_PCH24
			this.Index_PCH24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Index_PCH24.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.Index_PCH24.Location = new System.Drawing.Point(1043, 23);
			this.Index_PCH24.Name = "Index_PCH24";
			this.Index_PCH24.Size = new System.Drawing.Size(40, 20);
			this.Index_PCH24.TabIndex = 104;
			this.Index_PCH24.Text = "CH24";
			this.Index_PCH24.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Index_PCH24.MouseLeave += new System.EventHandler(this.Index_PCH24_MouseLeave);
			this.Index_PCH24.Click += new System.EventHandler(this.Index_PCH24_Click);
			this.Index_PCH24.MouseHover += new System.EventHandler(this.Index_PCH24_MouseHover);
			// label69
			this.label69.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label69.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.label69.Location = new System.Drawing.Point(1003, 161);
			this.label69.Name = "label69";
			this.label69.Size = new System.Drawing.Size(30, 22);
			this.label69.TabIndex = 103;
			this.label69.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// Index_PCH23
			this.Index_PCH23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Index_PCH23.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.Index_PCH23.Location = new System.Drawing.Point(998, 23);
			this.Index_PCH23.Name = "Index_PCH23";
			this.Index_PCH23.Size = new System.Drawing.Size(40, 20);
			this.Index_PCH23.TabIndex = 100;
			this.Index_PCH23.Text = "CH23";
			this.Index_PCH23.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Index_PCH23.MouseLeave += new System.EventHandler(this.Index_PCH23_MouseLeave);
			this.Index_PCH23.Click += new System.EventHandler(this.Index_PCH23_Click);
			this.Index_PCH23.MouseHover += new System.EventHandler(this.Index_PCH23_MouseHover);
			// Back_PCH21
			this.Back_PCH21.BackColor = System.Drawing.Color.DarkOliveGreen;
			this.Back_PCH21.Location = new System.Drawing.Point(917, 34);
			this.Back_PCH21.Name = "Back_PCH21";
			this.Back_PCH21.Size = new System.Drawing.Size(22, 139);
			this.Back_PCH21.TabIndex = 101;
			// Back_PCH22
			this.Back_PCH22.BackColor = System.Drawing.Color.DarkOliveGreen;
			this.Back_PCH22.Location = new System.Drawing.Point(962, 34);
			this.Back_PCH22.Name = "Back_PCH22";
			this.Back_PCH22.Size = new System.Drawing.Size(22, 139);
			this.Back_PCH22.TabIndex = 102;
			// VSB_PCH23
			this.VSB_PCH23.Location = new System.Drawing.Point(1008, 27);
			this.VSB_PCH23.Maximum = 259;
			this.VSB_PCH23.Name = "VSB_PCH23";
			this.VSB_PCH23.Size = new System.Drawing.Size(20, 150);
			this.VSB_PCH23.TabIndex = 118;
			this.VSB_PCH23.Value = 125;
			this.VSB_PCH23.MouseLeave += new System.EventHandler(this.VSB_PCH23_MouseLeave);
			this.VSB_PCH23.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_PCH23_Scroll);
			this.VSB_PCH23.MouseHover += new System.EventHandler(this.VSB_PCH23_MouseHover);
			this.VSB_PCH23.MouseEnter += new System.EventHandler(this.VSB_PCH23_MouseEnter);
			// Back_PCH23
			this.Back_PCH23.BackColor = System.Drawing.Color.DarkOliveGreen;
			this.Back_PCH23.Location = new System.Drawing.Point(1007, 34);
			this.Back_PCH23.Name = "Back_PCH23";
			this.Back_PCH23.Size = new System.Drawing.Size(22, 139);
			this.Back_PCH23.TabIndex = 111;
			// VSB_PCH24
			this.VSB_PCH24.Location = new System.Drawing.Point(1053, 27);
			this.VSB_PCH24.Maximum = 259;
			this.VSB_PCH24.Name = "VSB_PCH24";
			this.VSB_PCH24.Size = new System.Drawing.Size(20, 150);
			this.VSB_PCH24.TabIndex = 119;
			this.VSB_PCH24.Value = 125;
			this.VSB_PCH24.MouseLeave += new System.EventHandler(this.VSB_PCH24_MouseLeave);
			this.VSB_PCH24.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_PCH24_Scroll);
			this.VSB_PCH24.MouseHover += new System.EventHandler(this.VSB_PCH24_MouseHover);
			this.VSB_PCH24.MouseEnter += new System.EventHandler(this.VSB_PCH24_MouseEnter);
			// Back_PCH24
			this.Back_PCH24.BackColor = System.Drawing.Color.DarkOliveGreen;
			this.Back_PCH24.Location = new System.Drawing.Point(1052, 34);
			this.Back_PCH24.Name = "Back_PCH24";
			this.Back_PCH24.Size = new System.Drawing.Size(22, 139);
			this.Back_PCH24.TabIndex = 109;
			
			// Text_PCH12
			this.Text_PCH12.BackColor = System.Drawing.Color.White;
			this.Text_PCH12.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
			this.Text_PCH12.Location = new System.Drawing.Point(509, 168);
			this.Text_PCH12.MaxLength = 3;
			this.Text_PCH12.Name = "Text_PCH12";
			this.Text_PCH12.Size = new System.Drawing.Size(28, 22);
			this.Text_PCH12.TabIndex = 81;
			this.Text_PCH12.Text = "251";
			this.Text_PCH12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Text_PCH12.TextChanged += new System.EventHandler(this.Text_PCH12_TextChanged);
			// label31
			this.label31.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label31.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.label31.Location = new System.Drawing.Point(508, 161);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(30, 22);
			this.label31.TabIndex = 75;
			this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// Index_PCH12
			this.Index_PCH12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Index_PCH12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.Index_PCH12.Location = new System.Drawing.Point(503, 23);
			this.Index_PCH12.Name = "Index_PCH12";
			this.Index_PCH12.Size = new System.Drawing.Size(40, 20);
			this.Index_PCH12.TabIndex = 73;
			this.Index_PCH12.Text = "CH12";
			this.Index_PCH12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Index_PCH12.MouseLeave += new System.EventHandler(this.Index_PCH12_MouseLeave);
			this.Index_PCH12.Click += new System.EventHandler(this.Index_PCH12_Click);
			this.Index_PCH12.MouseHover += new System.EventHandler(this.Index_PCH12_MouseHover);
			// VSB_PCH12
			this.VSB_PCH12.Location = new System.Drawing.Point(513, 27);
			this.VSB_PCH12.Maximum = 259;
			this.VSB_PCH12.Name = "VSB_PCH12";
			this.VSB_PCH12.Size = new System.Drawing.Size(20, 150);
			this.VSB_PCH12.TabIndex = 91;
			this.VSB_PCH12.Value = 125;
			this.VSB_PCH12.MouseLeave += new System.EventHandler(this.VSB_PCH12_MouseLeave);
			this.VSB_PCH12.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_PCH12_Scroll);
			this.VSB_PCH12.MouseHover += new System.EventHandler(this.VSB_PCH12_MouseHover);
			this.VSB_PCH12.MouseEnter += new System.EventHandler(this.VSB_PCH12_MouseEnter);
			
			// Text_PCH11
			this.Text_PCH11.BackColor = System.Drawing.Color.White;
			this.Text_PCH11.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
			this.Text_PCH11.Location = new System.Drawing.Point(464, 168);
			this.Text_PCH11.MaxLength = 3;
			this.Text_PCH11.Name = "Text_PCH11";
			this.Text_PCH11.Size = new System.Drawing.Size(28, 22);
			this.Text_PCH11.TabIndex = 80;
			this.Text_PCH11.Text = "251";
			this.Text_PCH11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Text_PCH11.TextChanged += new System.EventHandler(this.Text_PCH11_TextChanged);
			// label35
			this.label35.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label35.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.label35.Location = new System.Drawing.Point(463, 161);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(30, 22);
			this.label35.TabIndex = 71;
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// Index_PCH11
			this.Index_PCH11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Index_PCH11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.Index_PCH11.Location = new System.Drawing.Point(458, 23);
			this.Index_PCH11.Name = "Index_PCH11";
			this.Index_PCH11.Size = new System.Drawing.Size(40, 20);
			this.Index_PCH11.TabIndex = 72;
			this.Index_PCH11.Text = "CH11";
			this.Index_PCH11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Index_PCH11.MouseLeave += new System.EventHandler(this.Index_PCH11_MouseLeave);
			this.Index_PCH11.Click += new System.EventHandler(this.Index_PCH11_Click);
			this.Index_PCH11.MouseHover += new System.EventHandler(this.Index_PCH11_MouseHover);
			// VSB_PCH11
			this.VSB_PCH11.Location = new System.Drawing.Point(468, 27);
			this.VSB_PCH11.Maximum = 259;
			this.VSB_PCH11.Name = "VSB_PCH11";
			this.VSB_PCH11.Size = new System.Drawing.Size(20, 150);
			this.VSB_PCH11.TabIndex = 90;
			this.VSB_PCH11.Value = 125;
			this.VSB_PCH11.MouseLeave += new System.EventHandler(this.VSB_PCH11_MouseLeave);
			this.VSB_PCH11.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_PCH11_Scroll);
			this.VSB_PCH11.MouseHover += new System.EventHandler(this.VSB_PCH11_MouseHover);
			this.VSB_PCH11.MouseEnter += new System.EventHandler(this.VSB_PCH11_MouseEnter);
			
			// Text_PCH20
			this.Text_PCH20.BackColor = System.Drawing.Color.White;
			this.Text_PCH20.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
			this.Text_PCH20.Location = new System.Drawing.Point(869, 168);
			this.Text_PCH20.MaxLength = 3;
			this.Text_PCH20.Name = "Text_PCH20";
			this.Text_PCH20.Size = new System.Drawing.Size(28, 22);
			this.Text_PCH20.TabIndex = 89;
			this.Text_PCH20.Text = "251";
			this.Text_PCH20.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Text_PCH20.TextChanged += new System.EventHandler(this.Text_PCH20_TextChanged);
			// Text_PCH19
			this.Text_PCH19.BackColor = System.Drawing.Color.White;
			this.Text_PCH19.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
			this.Text_PCH19.Location = new System.Drawing.Point(824, 168);
			this.Text_PCH19.MaxLength = 3;
			this.Text_PCH19.Name = "Text_PCH19";
			this.Text_PCH19.Size = new System.Drawing.Size(28, 22);
			this.Text_PCH19.TabIndex = 88;
			this.Text_PCH19.Text = "251";
			this.Text_PCH19.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Text_PCH19.TextChanged += new System.EventHandler(this.Text_PCH19_TextChanged);
			// Text_PCH18
			this.Text_PCH18.BackColor = System.Drawing.Color.White;
			this.Text_PCH18.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
			this.Text_PCH18.Location = new System.Drawing.Point(779, 168);
			this.Text_PCH18.MaxLength = 3;
			this.Text_PCH18.Name = "Text_PCH18";
			this.Text_PCH18.Size = new System.Drawing.Size(28, 22);
			this.Text_PCH18.TabIndex = 87;
			this.Text_PCH18.Text = "251";
			this.Text_PCH18.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Text_PCH18.TextChanged += new System.EventHandler(this.Text_PCH18_TextChanged);
			// Text_PCH17
			this.Text_PCH17.BackColor = System.Drawing.Color.White;
			this.Text_PCH17.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
			this.Text_PCH17.Location = new System.Drawing.Point(734, 168);
			this.Text_PCH17.MaxLength = 3;
			this.Text_PCH17.Name = "Text_PCH17";
			this.Text_PCH17.Size = new System.Drawing.Size(28, 22);
			this.Text_PCH17.TabIndex = 86;
			this.Text_PCH17.Text = "251";
			this.Text_PCH17.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Text_PCH17.TextChanged += new System.EventHandler(this.Text_PCH17_TextChanged);
			// Text_PCH16
			this.Text_PCH16.BackColor = System.Drawing.Color.White;
			this.Text_PCH16.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
			this.Text_PCH16.Location = new System.Drawing.Point(689, 168);
			this.Text_PCH16.MaxLength = 3;
			this.Text_PCH16.Name = "Text_PCH16";
			this.Text_PCH16.Size = new System.Drawing.Size(28, 22);
			this.Text_PCH16.TabIndex = 85;
			this.Text_PCH16.Text = "251";
			this.Text_PCH16.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Text_PCH16.TextChanged += new System.EventHandler(this.Text_PCH16_TextChanged);
			// Text_PCH15
			this.Text_PCH15.BackColor = System.Drawing.Color.White;
			this.Text_PCH15.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
			this.Text_PCH15.Location = new System.Drawing.Point(644, 168);
			this.Text_PCH15.MaxLength = 3;
			this.Text_PCH15.Name = "Text_PCH15";
			this.Text_PCH15.Size = new System.Drawing.Size(28, 22);
			this.Text_PCH15.TabIndex = 84;
			this.Text_PCH15.Text = "251";
			this.Text_PCH15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Text_PCH15.TextChanged += new System.EventHandler(this.Text_PCH15_TextChanged);
			// Text_PCH14
			this.Text_PCH14.BackColor = System.Drawing.Color.White;
			this.Text_PCH14.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
			this.Text_PCH14.Location = new System.Drawing.Point(599, 168);
			this.Text_PCH14.MaxLength = 3;
			this.Text_PCH14.Name = "Text_PCH14";
			this.Text_PCH14.Size = new System.Drawing.Size(28, 22);
			this.Text_PCH14.TabIndex = 83;
			this.Text_PCH14.Text = "251";
			this.Text_PCH14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Text_PCH14.TextChanged += new System.EventHandler(this.Text_PCH14_TextChanged);
			// Text_PCH13
			this.Text_PCH13.BackColor = System.Drawing.Color.White;
			this.Text_PCH13.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
			this.Text_PCH13.Location = new System.Drawing.Point(554, 168);
			this.Text_PCH13.MaxLength = 3;
			this.Text_PCH13.Name = "Text_PCH13";
			this.Text_PCH13.Size = new System.Drawing.Size(28, 22);
			this.Text_PCH13.TabIndex = 82;
			this.Text_PCH13.Text = "251";
			this.Text_PCH13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Text_PCH13.TextChanged += new System.EventHandler(this.Text_PCH13_TextChanged);
			// label37
			this.label37.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label37.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.label37.Location = new System.Drawing.Point(868, 161);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(30, 22);
			this.label37.TabIndex = 78;
			this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// Index_PCH20
			this.Index_PCH20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Index_PCH20.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.Index_PCH20.Location = new System.Drawing.Point(863, 23);
			this.Index_PCH20.Name = "Index_PCH20";
			this.Index_PCH20.Size = new System.Drawing.Size(40, 20);
			this.Index_PCH20.TabIndex = 77;
			this.Index_PCH20.Text = "CH20";
			this.Index_PCH20.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Index_PCH20.MouseLeave += new System.EventHandler(this.Index_PCH20_MouseLeave);
			this.Index_PCH20.Click += new System.EventHandler(this.Index_PCH20_Click);
			this.Index_PCH20.MouseHover += new System.EventHandler(this.Index_PCH20_MouseHover);
			// label39
			this.label39.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label39.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.label39.Location = new System.Drawing.Point(823, 161);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(30, 22);
			this.label39.TabIndex = 76;
			this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// Index_PCH19
			this.Index_PCH19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Index_PCH19.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.Index_PCH19.Location = new System.Drawing.Point(818, 23);
			this.Index_PCH19.Name = "Index_PCH19";
			this.Index_PCH19.Size = new System.Drawing.Size(40, 20);
			this.Index_PCH19.TabIndex = 79;
			this.Index_PCH19.Text = "CH19";
			this.Index_PCH19.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Index_PCH19.MouseLeave += new System.EventHandler(this.Index_PCH19_MouseLeave);
			this.Index_PCH19.Click += new System.EventHandler(this.Index_PCH19_Click);
			this.Index_PCH19.MouseHover += new System.EventHandler(this.Index_PCH19_MouseHover);
			// label41
			this.label41.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label41.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.label41.Location = new System.Drawing.Point(778, 161);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(30, 22);
			this.label41.TabIndex = 70;
			this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// Index_PCH18
			this.Index_PCH18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Index_PCH18.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.Index_PCH18.Location = new System.Drawing.Point(773, 23);
			this.Index_PCH18.Name = "Index_PCH18";
			this.Index_PCH18.Size = new System.Drawing.Size(40, 20);
			this.Index_PCH18.TabIndex = 56;
			this.Index_PCH18.Text = "CH18";
			this.Index_PCH18.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Index_PCH18.MouseLeave += new System.EventHandler(this.Index_PCH18_MouseLeave);
			this.Index_PCH18.Click += new System.EventHandler(this.Index_PCH18_Click);
			this.Index_PCH18.MouseHover += new System.EventHandler(this.Index_PCH18_MouseHover);
			// label43
			this.label43.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label43.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.label43.Location = new System.Drawing.Point(733, 161);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(30, 22);
			this.label43.TabIndex = 55;
			this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// Index_PCH17
			this.Index_PCH17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Index_PCH17.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.Index_PCH17.Location = new System.Drawing.Point(728, 23);
			this.Index_PCH17.Name = "Index_PCH17";
			this.Index_PCH17.Size = new System.Drawing.Size(40, 20);
			this.Index_PCH17.TabIndex = 57;
			this.Index_PCH17.Text = "CH17";
			this.Index_PCH17.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Index_PCH17.MouseLeave += new System.EventHandler(this.Index_PCH17_MouseLeave);
			this.Index_PCH17.Click += new System.EventHandler(this.Index_PCH17_Click);
			this.Index_PCH17.MouseHover += new System.EventHandler(this.Index_PCH17_MouseHover);
			// label45
			this.label45.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label45.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.label45.Location = new System.Drawing.Point(688, 161);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(30, 22);
			this.label45.TabIndex = 74;
			this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// Index_PCH16
			this.Index_PCH16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Index_PCH16.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.Index_PCH16.Location = new System.Drawing.Point(683, 23);
			this.Index_PCH16.Name = "Index_PCH16";
			this.Index_PCH16.Size = new System.Drawing.Size(40, 20);
			this.Index_PCH16.TabIndex = 58;
			this.Index_PCH16.Text = "CH16";
			this.Index_PCH16.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Index_PCH16.MouseLeave += new System.EventHandler(this.Index_PCH16_MouseLeave);
			this.Index_PCH16.Click += new System.EventHandler(this.Index_PCH16_Click);
			this.Index_PCH16.MouseHover += new System.EventHandler(this.Index_PCH16_MouseHover);
			// label47
			this.label47.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label47.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.label47.Location = new System.Drawing.Point(643, 161);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(30, 22);
			this.label47.TabIndex = 51;
			this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// Index_PCH15
			this.Index_PCH15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Index_PCH15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.Index_PCH15.Location = new System.Drawing.Point(638, 23);
			this.Index_PCH15.Name = "Index_PCH15";
			this.Index_PCH15.Size = new System.Drawing.Size(40, 20);
			this.Index_PCH15.TabIndex = 50;
			this.Index_PCH15.Text = "CH15";
			this.Index_PCH15.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Index_PCH15.MouseLeave += new System.EventHandler(this.Index_PCH15_MouseLeave);
			this.Index_PCH15.Click += new System.EventHandler(this.Index_PCH15_Click);
			this.Index_PCH15.MouseHover += new System.EventHandler(this.Index_PCH15_MouseHover);
			// label49
			this.label49.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label49.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.label49.Location = new System.Drawing.Point(598, 161);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(30, 22);
			this.label49.TabIndex = 52;
			this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// Index_PCH14
			this.Index_PCH14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Index_PCH14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.Index_PCH14.Location = new System.Drawing.Point(593, 23);
			this.Index_PCH14.Name = "Index_PCH14";
			this.Index_PCH14.Size = new System.Drawing.Size(40, 20);
			this.Index_PCH14.TabIndex = 54;
			this.Index_PCH14.Text = "CH14";
			this.Index_PCH14.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Index_PCH14.MouseLeave += new System.EventHandler(this.Index_PCH14_MouseLeave);
			this.Index_PCH14.Click += new System.EventHandler(this.Index_PCH14_Click);
			this.Index_PCH14.MouseHover += new System.EventHandler(this.Index_PCH14_MouseHover);
			// label51
			this.label51.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label51.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.label51.Location = new System.Drawing.Point(553, 161);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(30, 22);
			this.label51.TabIndex = 53;
			this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// Index_PCH13
			this.Index_PCH13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Index_PCH13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.Index_PCH13.Location = new System.Drawing.Point(548, 23);
			this.Index_PCH13.Name = "Index_PCH13";
			this.Index_PCH13.Size = new System.Drawing.Size(40, 20);
			this.Index_PCH13.TabIndex = 66;
			this.Index_PCH13.Text = "CH13";
			this.Index_PCH13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Index_PCH13.MouseLeave += new System.EventHandler(this.Index_PCH13_MouseLeave);
			this.Index_PCH13.Click += new System.EventHandler(this.Index_PCH13_Click);
			this.Index_PCH13.MouseHover += new System.EventHandler(this.Index_PCH13_MouseHover);
			// Back_PCH11
			this.Back_PCH11.BackColor = System.Drawing.Color.DarkOliveGreen;
			this.Back_PCH11.Location = new System.Drawing.Point(467, 34);
			this.Back_PCH11.Name = "Back_PCH11";
			this.Back_PCH11.Size = new System.Drawing.Size(22, 139);
			this.Back_PCH11.TabIndex = 65;
			// Back_PCH12
			this.Back_PCH12.BackColor = System.Drawing.Color.DarkOliveGreen;
			this.Back_PCH12.Location = new System.Drawing.Point(512, 34);
			this.Back_PCH12.Name = "Back_PCH12";
			this.Back_PCH12.Size = new System.Drawing.Size(22, 139);
			this.Back_PCH12.TabIndex = 67;
			// VSB_PCH13
			this.VSB_PCH13.Location = new System.Drawing.Point(558, 27);
			this.VSB_PCH13.Maximum = 259;
			this.VSB_PCH13.Name = "VSB_PCH13";
			this.VSB_PCH13.Size = new System.Drawing.Size(20, 150);
			this.VSB_PCH13.TabIndex = 92;
			this.VSB_PCH13.Value = 125;
			this.VSB_PCH13.MouseLeave += new System.EventHandler(this.VSB_PCH13_MouseLeave);
			this.VSB_PCH13.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_PCH13_Scroll);
			this.VSB_PCH13.MouseHover += new System.EventHandler(this.VSB_PCH13_MouseHover);
			this.VSB_PCH13.MouseEnter += new System.EventHandler(this.VSB_PCH13_MouseEnter);
			// Back_PCH13
			this.Back_PCH13.BackColor = System.Drawing.Color.DarkOliveGreen;
			this.Back_PCH13.Location = new System.Drawing.Point(557, 34);
			this.Back_PCH13.Name = "Back_PCH13";
			this.Back_PCH13.Size = new System.Drawing.Size(22, 139);
			this.Back_PCH13.TabIndex = 69;
			// VSB_PCH14
			this.VSB_PCH14.Location = new System.Drawing.Point(603, 27);
			this.VSB_PCH14.Maximum = 259;
			this.VSB_PCH14.Name = "VSB_PCH14";
			this.VSB_PCH14.Size = new System.Drawing.Size(20, 150);
			this.VSB_PCH14.TabIndex = 93;
			this.VSB_PCH14.Value = 125;
			this.VSB_PCH14.MouseLeave += new System.EventHandler(this.VSB_PCH14_MouseLeave);
			this.VSB_PCH14.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_PCH14_Scroll);
			this.VSB_PCH14.MouseHover += new System.EventHandler(this.VSB_PCH14_MouseHover);
			this.VSB_PCH14.MouseEnter += new System.EventHandler(this.VSB_PCH14_MouseEnter);
			// Back_PCH14
			this.Back_PCH14.BackColor = System.Drawing.Color.DarkOliveGreen;
			this.Back_PCH14.Location = new System.Drawing.Point(602, 34);
			this.Back_PCH14.Name = "Back_PCH14";
			this.Back_PCH14.Size = new System.Drawing.Size(22, 139);
			this.Back_PCH14.TabIndex = 68;
			// VSB_PCH15
			this.VSB_PCH15.Location = new System.Drawing.Point(648, 27);
			this.VSB_PCH15.Maximum = 259;
			this.VSB_PCH15.Name = "VSB_PCH15";
			this.VSB_PCH15.Size = new System.Drawing.Size(20, 150);
			this.VSB_PCH15.TabIndex = 94;
			this.VSB_PCH15.Value = 125;
			this.VSB_PCH15.MouseLeave += new System.EventHandler(this.VSB_PCH15_MouseLeave);
			this.VSB_PCH15.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_PCH15_Scroll);
			this.VSB_PCH15.MouseHover += new System.EventHandler(this.VSB_PCH15_MouseHover);
			this.VSB_PCH15.MouseEnter += new System.EventHandler(this.VSB_PCH15_MouseEnter);
			// Back_PCH15
			this.Back_PCH15.BackColor = System.Drawing.Color.DarkOliveGreen;
			this.Back_PCH15.Location = new System.Drawing.Point(647, 34);
			this.Back_PCH15.Name = "Back_PCH15";
			this.Back_PCH15.Size = new System.Drawing.Size(22, 139);
			this.Back_PCH15.TabIndex = 61;
			// VSB_PCH16
			this.VSB_PCH16.Location = new System.Drawing.Point(693, 27);
			this.VSB_PCH16.Maximum = 259;
			this.VSB_PCH16.Name = "VSB_PCH16";
			this.VSB_PCH16.Size = new System.Drawing.Size(20, 150);
			this.VSB_PCH16.TabIndex = 95;
			this.VSB_PCH16.Value = 125;
			this.VSB_PCH16.MouseLeave += new System.EventHandler(this.VSB_PCH16_MouseLeave);
			this.VSB_PCH16.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_PCH16_Scroll);
			this.VSB_PCH16.MouseHover += new System.EventHandler(this.VSB_PCH16_MouseHover);
			this.VSB_PCH16.MouseEnter += new System.EventHandler(this.VSB_PCH16_MouseEnter);
			// Back_PCH16
			this.Back_PCH16.BackColor = System.Drawing.Color.DarkOliveGreen;
			this.Back_PCH16.Location = new System.Drawing.Point(692, 34);
			this.Back_PCH16.Name = "Back_PCH16";
			this.Back_PCH16.Size = new System.Drawing.Size(22, 139);
			this.Back_PCH16.TabIndex = 60;
			// VSB_PCH17
			this.VSB_PCH17.Location = new System.Drawing.Point(738, 27);
			this.VSB_PCH17.Maximum = 259;
			this.VSB_PCH17.Name = "VSB_PCH17";
			this.VSB_PCH17.Size = new System.Drawing.Size(20, 150);
			this.VSB_PCH17.TabIndex = 96;
			this.VSB_PCH17.Value = 125;
			this.VSB_PCH17.MouseLeave += new System.EventHandler(this.VSB_PCH17_MouseLeave);
			this.VSB_PCH17.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_PCH17_Scroll);
			this.VSB_PCH17.MouseHover += new System.EventHandler(this.VSB_PCH17_MouseHover);
			this.VSB_PCH17.MouseEnter += new System.EventHandler(this.VSB_PCH17_MouseEnter);
			// Back_PCH17
			this.Back_PCH17.BackColor = System.Drawing.Color.DarkOliveGreen;
			this.Back_PCH17.Location = new System.Drawing.Point(737, 34);
			this.Back_PCH17.Name = "Back_PCH17";
			this.Back_PCH17.Size = new System.Drawing.Size(22, 139);
			this.Back_PCH17.TabIndex = 62;
			// VSB_PCH18
			this.VSB_PCH18.Location = new System.Drawing.Point(783, 27);
			this.VSB_PCH18.Maximum = 259;
			this.VSB_PCH18.Name = "VSB_PCH18";
			this.VSB_PCH18.Size = new System.Drawing.Size(20, 150);
			this.VSB_PCH18.TabIndex = 97;
			this.VSB_PCH18.Value = 125;
			this.VSB_PCH18.MouseLeave += new System.EventHandler(this.VSB_PCH18_MouseLeave);
			this.VSB_PCH18.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_PCH18_Scroll);
			this.VSB_PCH18.MouseHover += new System.EventHandler(this.VSB_PCH18_MouseHover);
			this.VSB_PCH18.MouseEnter += new System.EventHandler(this.VSB_PCH18_MouseEnter);
			// Back_PCH18
			this.Back_PCH18.BackColor = System.Drawing.Color.DarkOliveGreen;
			this.Back_PCH18.Location = new System.Drawing.Point(782, 34);
			this.Back_PCH18.Name = "Back_PCH18";
			this.Back_PCH18.Size = new System.Drawing.Size(22, 139);
			this.Back_PCH18.TabIndex = 64;
			// VSB_PCH19
			this.VSB_PCH19.Location = new System.Drawing.Point(828, 27);
			this.VSB_PCH19.Maximum = 259;
			this.VSB_PCH19.Name = "VSB_PCH19";
			this.VSB_PCH19.Size = new System.Drawing.Size(20, 150);
			this.VSB_PCH19.TabIndex = 98;
			this.VSB_PCH19.Value = 125;
			this.VSB_PCH19.MouseLeave += new System.EventHandler(this.VSB_PCH19_MouseLeave);
			this.VSB_PCH19.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_PCH19_Scroll);
			this.VSB_PCH19.MouseHover += new System.EventHandler(this.VSB_PCH19_MouseHover);
			this.VSB_PCH19.MouseEnter += new System.EventHandler(this.VSB_PCH19_MouseEnter);
			// Back_PCH19
			this.Back_PCH19.BackColor = System.Drawing.Color.DarkOliveGreen;
			this.Back_PCH19.Location = new System.Drawing.Point(827, 34);
			this.Back_PCH19.Name = "Back_PCH19";
			this.Back_PCH19.Size = new System.Drawing.Size(22, 139);
			this.Back_PCH19.TabIndex = 63;
			// VSB_PCH20
			this.VSB_PCH20.Location = new System.Drawing.Point(873, 27);
			this.VSB_PCH20.Maximum = 259;
			this.VSB_PCH20.Name = "VSB_PCH20";
			this.VSB_PCH20.Size = new System.Drawing.Size(20, 150);
			this.VSB_PCH20.TabIndex = 99;
			this.VSB_PCH20.Value = 125;
			this.VSB_PCH20.MouseLeave += new System.EventHandler(this.VSB_PCH20_MouseLeave);
			this.VSB_PCH20.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_PCH20_Scroll);
			this.VSB_PCH20.MouseHover += new System.EventHandler(this.VSB_PCH20_MouseHover);
			this.VSB_PCH20.MouseEnter += new System.EventHandler(this.VSB_PCH20_MouseEnter);
			// Back_PCH20
			this.Back_PCH20.BackColor = System.Drawing.Color.DarkOliveGreen;
			this.Back_PCH20.Location = new System.Drawing.Point(872, 34);
			this.Back_PCH20.Name = "Back_PCH20";
			this.Back_PCH20.Size = new System.Drawing.Size(22, 139);
			this.Back_PCH20.TabIndex = 59;
			
			// Text_PCH2
			this.Text_PCH2.BackColor = System.Drawing.Color.White;
			this.Text_PCH2.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
			this.Text_PCH2.Location = new System.Drawing.Point(59, 168);
			this.Text_PCH2.MaxLength = 3;
			this.Text_PCH2.Name = "Text_PCH2";
			this.Text_PCH2.Size = new System.Drawing.Size(28, 22);
			this.Text_PCH2.TabIndex = 23;
			this.Text_PCH2.Text = "251";
			this.Text_PCH2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Text_PCH2.TextChanged += new System.EventHandler(this.Text_PCH2_TextChanged);
			// label2
			this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(58, 161);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(30, 22);
			this.label2.TabIndex = 0;
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// Index_PCH2
			this.Index_PCH2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Index_PCH2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.Index_PCH2.Location = new System.Drawing.Point(53, 23);
			this.Index_PCH2.Name = "Index_PCH2";
			this.Index_PCH2.Size = new System.Drawing.Size(40, 20);
			this.Index_PCH2.TabIndex = 0;
			this.Index_PCH2.Text = "CH2";
			this.Index_PCH2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Index_PCH2.MouseLeave += new System.EventHandler(this.Index_PCH2_MouseLeave);
			this.Index_PCH2.Click += new System.EventHandler(this.Index_PCH2_Click);
			this.Index_PCH2.MouseHover += new System.EventHandler(this.Index_PCH2_MouseHover);
			// VSB_PCH2
			this.VSB_PCH2.Location = new System.Drawing.Point(63, 27);
			this.VSB_PCH2.Maximum = 259;
			this.VSB_PCH2.Name = "VSB_PCH2";
			this.VSB_PCH2.Size = new System.Drawing.Size(20, 150);
			this.VSB_PCH2.TabIndex = 41;
			this.VSB_PCH2.Value = 125;
			this.VSB_PCH2.MouseLeave += new System.EventHandler(this.VSB_PCH2_MouseLeave);
			this.VSB_PCH2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_PCH2_Scroll);
			this.VSB_PCH2.MouseHover += new System.EventHandler(this.VSB_PCH2_MouseHover);
			this.VSB_PCH2.MouseEnter += new System.EventHandler(this.VSB_PCH2_MouseEnter);
			// Text_PCH1
			this.Text_PCH1.BackColor = System.Drawing.Color.White;
			this.Text_PCH1.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
			this.Text_PCH1.Location = new System.Drawing.Point(14, 168);
			this.Text_PCH1.MaxLength = 3;
			this.Text_PCH1.Name = "Text_PCH1";
			this.Text_PCH1.Size = new System.Drawing.Size(28, 22);
			this.Text_PCH1.TabIndex = 21;
			this.Text_PCH1.Text = "251";
			this.Text_PCH1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Text_PCH1.TextChanged += new System.EventHandler(this.Text_PCH1_TextChanged);
			// label1
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(13, 161);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(30, 22);
			this.label1.TabIndex = 0;
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// Index_PCH1
			this.Index_PCH1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Index_PCH1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.Index_PCH1.Location = new System.Drawing.Point(8, 23);
			this.Index_PCH1.Name = "Index_PCH1";
			this.Index_PCH1.Size = new System.Drawing.Size(40, 20);
			this.Index_PCH1.TabIndex = 0;
			this.Index_PCH1.Text = "CH1";
			this.Index_PCH1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Index_PCH1.MouseLeave += new System.EventHandler(this.Index_PCH1_MouseLeave);
			this.Index_PCH1.Click += new System.EventHandler(this.Index_PCH1_Click);
			this.Index_PCH1.MouseHover += new System.EventHandler(this.Index_PCH1_MouseHover);
			// VSB_PCH1
			this.VSB_PCH1.Location = new System.Drawing.Point(18, 27);
			this.VSB_PCH1.Maximum = 259;
			this.VSB_PCH1.Name = "VSB_PCH1";
			this.VSB_PCH1.Size = new System.Drawing.Size(20, 150);
			this.VSB_PCH1.TabIndex = 40;
			this.VSB_PCH1.Value = 125;
			this.VSB_PCH1.MouseLeave += new System.EventHandler(this.VSB_PCH1_MouseLeave);
			this.VSB_PCH1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_PCH1_Scroll);
			this.VSB_PCH1.MouseHover += new System.EventHandler(this.VSB_PCH1_MouseHover);
			this.VSB_PCH1.MouseEnter += new System.EventHandler(this.VSB_PCH1_MouseEnter);
			// Text_PCH10
			this.Text_PCH10.BackColor = System.Drawing.Color.White;
			this.Text_PCH10.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
			this.Text_PCH10.Location = new System.Drawing.Point(419, 168);
			this.Text_PCH10.MaxLength = 3;
			this.Text_PCH10.Name = "Text_PCH10";
			this.Text_PCH10.Size = new System.Drawing.Size(28, 22);
			this.Text_PCH10.TabIndex = 39;
			this.Text_PCH10.Text = "251";
			this.Text_PCH10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Text_PCH10.TextChanged += new System.EventHandler(this.Text_PCH10_TextChanged);
			// Text_PCH9
			this.Text_PCH9.BackColor = System.Drawing.Color.White;
			this.Text_PCH9.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
			this.Text_PCH9.Location = new System.Drawing.Point(374, 168);
			this.Text_PCH9.MaxLength = 3;
			this.Text_PCH9.Name = "Text_PCH9";
			this.Text_PCH9.Size = new System.Drawing.Size(28, 22);
			this.Text_PCH9.TabIndex = 37;
			this.Text_PCH9.Text = "251";
			this.Text_PCH9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Text_PCH9.TextChanged += new System.EventHandler(this.Text_PCH9_TextChanged);
			// Text_PCH8
			this.Text_PCH8.BackColor = System.Drawing.Color.White;
			this.Text_PCH8.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
			this.Text_PCH8.Location = new System.Drawing.Point(329, 168);
			this.Text_PCH8.MaxLength = 3;
			this.Text_PCH8.Name = "Text_PCH8";
			this.Text_PCH8.Size = new System.Drawing.Size(28, 22);
			this.Text_PCH8.TabIndex = 35;
			this.Text_PCH8.Text = "251";
			this.Text_PCH8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Text_PCH8.TextChanged += new System.EventHandler(this.Text_PCH8_TextChanged);
			// Text_PCH7
			this.Text_PCH7.BackColor = System.Drawing.Color.White;
			this.Text_PCH7.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
			this.Text_PCH7.Location = new System.Drawing.Point(284, 168);
			this.Text_PCH7.MaxLength = 3;
			this.Text_PCH7.Name = "Text_PCH7";
			this.Text_PCH7.Size = new System.Drawing.Size(28, 22);
			this.Text_PCH7.TabIndex = 33;
			this.Text_PCH7.Text = "251";
			this.Text_PCH7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Text_PCH7.TextChanged += new System.EventHandler(this.Text_PCH7_TextChanged);
			// Text_PCH6
			this.Text_PCH6.BackColor = System.Drawing.Color.White;
			this.Text_PCH6.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
			this.Text_PCH6.Location = new System.Drawing.Point(239, 168);
			this.Text_PCH6.MaxLength = 3;
			this.Text_PCH6.Name = "Text_PCH6";
			this.Text_PCH6.Size = new System.Drawing.Size(28, 22);
			this.Text_PCH6.TabIndex = 31;
			this.Text_PCH6.Text = "251";
			this.Text_PCH6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Text_PCH6.TextChanged += new System.EventHandler(this.Text_PCH6_TextChanged);
			// Text_PCH5
			this.Text_PCH5.BackColor = System.Drawing.Color.White;
			this.Text_PCH5.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
			this.Text_PCH5.Location = new System.Drawing.Point(194, 168);
			this.Text_PCH5.MaxLength = 3;
			this.Text_PCH5.Name = "Text_PCH5";
			this.Text_PCH5.Size = new System.Drawing.Size(28, 22);
			this.Text_PCH5.TabIndex = 29;
			this.Text_PCH5.Text = "251";
			this.Text_PCH5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Text_PCH5.TextChanged += new System.EventHandler(this.Text_PCH5_TextChanged);
			// Text_PCH4
			this.Text_PCH4.BackColor = System.Drawing.Color.White;
			this.Text_PCH4.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
			this.Text_PCH4.Location = new System.Drawing.Point(149, 168);
			this.Text_PCH4.MaxLength = 3;
			this.Text_PCH4.Name = "Text_PCH4";
			this.Text_PCH4.Size = new System.Drawing.Size(28, 22);
			this.Text_PCH4.TabIndex = 27;
			this.Text_PCH4.Text = "251";
			this.Text_PCH4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Text_PCH4.TextChanged += new System.EventHandler(this.Text_PCH4_TextChanged);
			// Text_PCH3
			this.Text_PCH3.BackColor = System.Drawing.Color.White;
			this.Text_PCH3.ForeColor = System.Drawing.Color.FromArgb(230, 0, 0);
			this.Text_PCH3.Location = new System.Drawing.Point(104, 168);
			this.Text_PCH3.MaxLength = 3;
			this.Text_PCH3.Name = "Text_PCH3";
			this.Text_PCH3.Size = new System.Drawing.Size(28, 22);
			this.Text_PCH3.TabIndex = 25;
			this.Text_PCH3.Text = "251";
			this.Text_PCH3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Text_PCH3.TextChanged += new System.EventHandler(this.Text_PCH3_TextChanged);
			// label10
			this.label10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.label10.Location = new System.Drawing.Point(418, 161);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(30, 22);
			this.label10.TabIndex = 0;
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// Index_PCH10
			this.Index_PCH10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Index_PCH10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.Index_PCH10.Location = new System.Drawing.Point(413, 23);
			this.Index_PCH10.Name = "Index_PCH10";
			this.Index_PCH10.Size = new System.Drawing.Size(40, 20);
			this.Index_PCH10.TabIndex = 0;
			this.Index_PCH10.Text = "CH10";
			this.Index_PCH10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Index_PCH10.MouseLeave += new System.EventHandler(this.Index_PCH10_MouseLeave);
			this.Index_PCH10.Click += new System.EventHandler(this.Index_PCH10_Click);
			this.Index_PCH10.MouseHover += new System.EventHandler(this.Index_PCH10_MouseHover);
			// label9
			this.label9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.label9.Location = new System.Drawing.Point(373, 161);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(30, 22);
			this.label9.TabIndex = 0;
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// Index_PCH9
			this.Index_PCH9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Index_PCH9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.Index_PCH9.Location = new System.Drawing.Point(368, 23);
			this.Index_PCH9.Name = "Index_PCH9";
			this.Index_PCH9.Size = new System.Drawing.Size(40, 20);
			this.Index_PCH9.TabIndex = 0;
			this.Index_PCH9.Text = "CH9";
			this.Index_PCH9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Index_PCH9.MouseLeave += new System.EventHandler(this.Index_PCH9_MouseLeave);
			this.Index_PCH9.Click += new System.EventHandler(this.Index_PCH9_Click);
			this.Index_PCH9.MouseHover += new System.EventHandler(this.Index_PCH9_MouseHover);
			// label8
			this.label8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.label8.Location = new System.Drawing.Point(328, 161);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(30, 22);
			this.label8.TabIndex = 0;
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// Index_PCH8
			this.Index_PCH8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Index_PCH8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.Index_PCH8.Location = new System.Drawing.Point(323, 23);
			this.Index_PCH8.Name = "Index_PCH8";
			this.Index_PCH8.Size = new System.Drawing.Size(40, 20);
			this.Index_PCH8.TabIndex = 0;
			this.Index_PCH8.Text = "CH8";
			this.Index_PCH8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Index_PCH8.MouseLeave += new System.EventHandler(this.Index_PCH8_MouseLeave);
			this.Index_PCH8.Click += new System.EventHandler(this.Index_PCH8_Click);
			this.Index_PCH8.MouseHover += new System.EventHandler(this.Index_PCH8_MouseHover);
			// label7
			this.label7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.label7.Location = new System.Drawing.Point(283, 161);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(30, 22);
			this.label7.TabIndex = 0;
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// Index_PCH7
			this.Index_PCH7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Index_PCH7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.Index_PCH7.Location = new System.Drawing.Point(278, 23);
			this.Index_PCH7.Name = "Index_PCH7";
			this.Index_PCH7.Size = new System.Drawing.Size(40, 20);
			this.Index_PCH7.TabIndex = 0;
			this.Index_PCH7.Text = "CH7";
			this.Index_PCH7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Index_PCH7.MouseLeave += new System.EventHandler(this.Index_PCH7_MouseLeave);
			this.Index_PCH7.Click += new System.EventHandler(this.Index_PCH7_Click);
			this.Index_PCH7.MouseHover += new System.EventHandler(this.Index_PCH7_MouseHover);
			// label6
			this.label6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.label6.Location = new System.Drawing.Point(238, 161);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(30, 22);
			this.label6.TabIndex = 0;
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// Index_PCH6
			this.Index_PCH6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Index_PCH6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.Index_PCH6.Location = new System.Drawing.Point(233, 23);
			this.Index_PCH6.Name = "Index_PCH6";
			this.Index_PCH6.Size = new System.Drawing.Size(40, 20);
			this.Index_PCH6.TabIndex = 0;
			this.Index_PCH6.Text = "CH6";
			this.Index_PCH6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Index_PCH6.MouseLeave += new System.EventHandler(this.Index_PCH6_MouseLeave);
			this.Index_PCH6.Click += new System.EventHandler(this.Index_PCH6_Click);
			this.Index_PCH6.MouseHover += new System.EventHandler(this.Index_PCH6_MouseHover);
			// label5
			this.label5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.label5.Location = new System.Drawing.Point(193, 161);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(30, 22);
			this.label5.TabIndex = 0;
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// Index_PCH5
			this.Index_PCH5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Index_PCH5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.Index_PCH5.Location = new System.Drawing.Point(188, 23);
			this.Index_PCH5.Name = "Index_PCH5";
			this.Index_PCH5.Size = new System.Drawing.Size(40, 20);
			this.Index_PCH5.TabIndex = 0;
			this.Index_PCH5.Text = "CH5";
			this.Index_PCH5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Index_PCH5.MouseLeave += new System.EventHandler(this.Index_PCH5_MouseLeave);
			this.Index_PCH5.Click += new System.EventHandler(this.Index_PCH5_Click);
			this.Index_PCH5.MouseHover += new System.EventHandler(this.Index_PCH5_MouseHover);
			// label4
			this.label4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.label4.Location = new System.Drawing.Point(148, 161);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(30, 22);
			this.label4.TabIndex = 0;
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// Index_PCH4
			this.Index_PCH4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Index_PCH4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.Index_PCH4.Location = new System.Drawing.Point(143, 23);
			this.Index_PCH4.Name = "Index_PCH4";
			this.Index_PCH4.Size = new System.Drawing.Size(40, 20);
			this.Index_PCH4.TabIndex = 0;
			this.Index_PCH4.Text = "CH4";
			this.Index_PCH4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Index_PCH4.MouseLeave += new System.EventHandler(this.Index_PCH4_MouseLeave);
			this.Index_PCH4.Click += new System.EventHandler(this.Index_PCH4_Click);
			this.Index_PCH4.MouseHover += new System.EventHandler(this.Index_PCH4_MouseHover);
			// label3
			this.label3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.label3.Location = new System.Drawing.Point(103, 161);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(30, 22);
			this.label3.TabIndex = 0;
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// Index_PCH3
			this.Index_PCH3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Index_PCH3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.Index_PCH3.Location = new System.Drawing.Point(98, 23);
			this.Index_PCH3.Name = "Index_PCH3";
			this.Index_PCH3.Size = new System.Drawing.Size(40, 20);
			this.Index_PCH3.TabIndex = 0;
			this.Index_PCH3.Text = "CH3";
			this.Index_PCH3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Index_PCH3.MouseLeave += new System.EventHandler(this.Index_PCH3_MouseLeave);
			this.Index_PCH3.Click += new System.EventHandler(this.Index_PCH3_Click);
			this.Index_PCH3.MouseHover += new System.EventHandler(this.Index_PCH3_MouseHover);
			// Back_PCH1
			this.Back_PCH1.BackColor = System.Drawing.Color.DarkOliveGreen;
			this.Back_PCH1.Location = new System.Drawing.Point(17, 34);
			this.Back_PCH1.Name = "Back_PCH1";
			this.Back_PCH1.Size = new System.Drawing.Size(22, 139);
			this.Back_PCH1.TabIndex = 0;
			// Back_PCH2
			this.Back_PCH2.BackColor = System.Drawing.Color.DarkOliveGreen;
			this.Back_PCH2.Location = new System.Drawing.Point(62, 34);
			this.Back_PCH2.Name = "Back_PCH2";
			this.Back_PCH2.Size = new System.Drawing.Size(22, 139);
			this.Back_PCH2.TabIndex = 0;
			// VSB_PCH3
			this.VSB_PCH3.Location = new System.Drawing.Point(108, 27);
			this.VSB_PCH3.Maximum = 259;
			this.VSB_PCH3.Name = "VSB_PCH3";
			this.VSB_PCH3.Size = new System.Drawing.Size(20, 150);
			this.VSB_PCH3.TabIndex = 42;
			this.VSB_PCH3.Value = 125;
			this.VSB_PCH3.MouseLeave += new System.EventHandler(this.VSB_PCH3_MouseLeave);
			this.VSB_PCH3.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_PCH3_Scroll);
			this.VSB_PCH3.MouseHover += new System.EventHandler(this.VSB_PCH3_MouseHover);
			this.VSB_PCH3.MouseEnter += new System.EventHandler(this.VSB_PCH3_MouseEnter);
			// Back_PCH3
			this.Back_PCH3.BackColor = System.Drawing.Color.DarkOliveGreen;
			this.Back_PCH3.Location = new System.Drawing.Point(107, 34);
			this.Back_PCH3.Name = "Back_PCH3";
			this.Back_PCH3.Size = new System.Drawing.Size(22, 139);
			this.Back_PCH3.TabIndex = 0;
			// VSB_PCH4
			this.VSB_PCH4.Location = new System.Drawing.Point(153, 27);
			this.VSB_PCH4.Maximum = 259;
			this.VSB_PCH4.Name = "VSB_PCH4";
			this.VSB_PCH4.Size = new System.Drawing.Size(20, 150);
			this.VSB_PCH4.TabIndex = 43;
			this.VSB_PCH4.Value = 125;
			this.VSB_PCH4.MouseLeave += new System.EventHandler(this.VSB_PCH4_MouseLeave);
			this.VSB_PCH4.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_PCH4_Scroll);
			this.VSB_PCH4.MouseHover += new System.EventHandler(this.VSB_PCH4_MouseHover);
			this.VSB_PCH4.MouseEnter += new System.EventHandler(this.VSB_PCH4_MouseEnter);
			// Back_PCH4
			this.Back_PCH4.BackColor = System.Drawing.Color.DarkOliveGreen;
			this.Back_PCH4.Location = new System.Drawing.Point(152, 34);
			this.Back_PCH4.Name = "Back_PCH4";
			this.Back_PCH4.Size = new System.Drawing.Size(22, 139);
			this.Back_PCH4.TabIndex = 0;
			// VSB_PCH5
			this.VSB_PCH5.Location = new System.Drawing.Point(198, 27);
			this.VSB_PCH5.Maximum = 259;
			this.VSB_PCH5.Name = "VSB_PCH5";
			this.VSB_PCH5.Size = new System.Drawing.Size(20, 150);
			this.VSB_PCH5.TabIndex = 44;
			this.VSB_PCH5.Value = 125;
			this.VSB_PCH5.MouseLeave += new System.EventHandler(this.VSB_PCH5_MouseLeave);
			this.VSB_PCH5.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_PCH5_Scroll);
			this.VSB_PCH5.MouseHover += new System.EventHandler(this.VSB_PCH5_MouseHover);
			this.VSB_PCH5.MouseEnter += new System.EventHandler(this.VSB_PCH5_MouseEnter);
			// Back_PCH5
			this.Back_PCH5.BackColor = System.Drawing.Color.DarkOliveGreen;
			this.Back_PCH5.Location = new System.Drawing.Point(197, 34);
			this.Back_PCH5.Name = "Back_PCH5";
			this.Back_PCH5.Size = new System.Drawing.Size(22, 139);
			this.Back_PCH5.TabIndex = 0;
			// VSB_PCH6
			this.VSB_PCH6.Location = new System.Drawing.Point(243, 27);
			this.VSB_PCH6.Maximum = 259;
			this.VSB_PCH6.Name = "VSB_PCH6";
			this.VSB_PCH6.Size = new System.Drawing.Size(20, 150);
			this.VSB_PCH6.TabIndex = 45;
			this.VSB_PCH6.Value = 125;
			this.VSB_PCH6.MouseLeave += new System.EventHandler(this.VSB_PCH6_MouseLeave);
			this.VSB_PCH6.Scroll += new System.Windows.Forms.ScrollEventHandler(this.VSB_PCH6_Scroll);
			this.VSB_PCH6.MouseHover += new System.EventHandler(this.VSB_PCH6_MouseHover);
			this.VSB_PCH6.MouseEnter += new System.EventHandler(this.VSB_PCH6_MouseEnter);
			// Back_PCH6
			this.Back_PCH6.BackColor = System.Drawing.Color.DarkOliveGreen;
			this.Back_PCH6.Location = new System.Drawing.Point(242, 34);
			this.Back_PCH6.Name = "Back_PCH6";
			this.Back_PCH6.Size = new System.Drawing.Size(22, 139);
			this.Back_PCH6.TabIndex = 0;
			// VSB_PCH7
			this.VSB_PCH7.Location = new System.Drawing.Point(288, 27);
			this.VSB_PCH7.Maximum = 259;
			this.VSB_PCH7.Name = "VSB_PCH7";
			this.VSB_PCH7.Size = new System.Drawing.Size(20, 150);
		}
	}
}
