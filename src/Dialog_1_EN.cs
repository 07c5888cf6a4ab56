/*
 * English confirmation dialog: a borderless 240x120 form with a centred warning label and OK and
 * Cancel buttons, whose Click handlers set DialogResult to close a modal form and hand the choice
 * back.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace ZenvoVel{ // ダイアログを作る(EN) ----------

public class Dialog_1_EN : Form{
	public Dialog_1_EN(){
		InitializeComponent();
	}
	
	private System.Windows.Forms.Button Button_Cancel;
	private System.Windows.Forms.Button Button_OK;
	
	private System.Windows.Forms.Label Back_Message;

	private System.ComponentModel.IContainer components = null;

private void Button_OK_Click(System.Object sender, System.EventArgs e){
	DialogResult = DialogResult.OK;
}

private void Button_Cancel_Click(System.Object sender, System.EventArgs e){
	DialogResult = DialogResult.Cancel;
}

protected override void Dispose(bool disposing) {
	// The container is released only on explicit disposal and only if it was created; base.Dispose
	// runs in every case.
	if (disposing && (components != null)) {
		components.Dispose();}
	base.Dispose(disposing);
}


//外観を決める部分 オートで書き換わる(上書きしない)----------
private void InitializeComponent(){
	this.Button_Cancel = new System.Windows.Forms.Button();
	this.Button_OK = new System.Windows.Forms.Button();
	this.Back_Message = new System.Windows.Forms.Label();
	this.SuspendLayout();
	
	// Button_Cancel
	this.Button_Cancel.BackColor = System.Drawing.Color.DarkOliveGreen;
	this.Button_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
	this.Button_Cancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
	this.Button_Cancel.ForeColor = System.Drawing.Color.White;
	this.Button_Cancel.Location = new System.Drawing.Point(145, 77);
	this.Button_Cancel.Name = "Button_Cancel";
	this.Button_Cancel.Size = new System.Drawing.Size(65, 30);
	this.Button_Cancel.TabIndex = 1;
	this.Button_Cancel.Text = "Cancel";
	this.Button_Cancel.UseVisualStyleBackColor = false;
	this.Button_Cancel.Click += new System.EventHandler(this.Button_Cancel_Click);
	// Button_OK
	this.Button_OK.BackColor = System.Drawing.Color.DarkOliveGreen;
	this.Button_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
	this.Button_OK.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
	this.Button_OK.ForeColor = System.Drawing.Color.White;
	this.Button_OK.Location = new System.Drawing.Point(30, 77);
	this.Button_OK.Name = "Button_OK";
	this.Button_OK.Size = new System.Drawing.Size(65, 30);
	this.Button_OK.TabIndex = 0;
	this.Button_OK.Text = "OK";
	this.Button_OK.UseVisualStyleBackColor = false;
	this.Button_OK.Click += new System.EventHandler(this.Button_OK_Click);
	// Back_Message
	this.Back_Message.BackColor = System.Drawing.Color.DarkOliveGreen;
	this.Back_Message.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	this.Back_Message.ForeColor = System.Drawing.Color.White;
	this.Back_Message.Location = new System.Drawing.Point(10, 5);
	this.Back_Message.Name = "Back_Message";
	this.Back_Message.Size = new System.Drawing.Size(220, 66);
	this.Back_Message.TabIndex = 2;
	this.Back_Message.Text = "Address 0 is the broadcast address, so only one board may be on the bus. Continue?";
	this.Back_Message.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

	// Dialog_1
	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	this.BackColor = System.Drawing.Color.DarkOliveGreen;
	this.ClientSize = new System.Drawing.Size(240, 120);
	this.Controls.Add(this.Button_Cancel);
	this.Controls.Add(this.Button_OK);
	this.Controls.Add(this.Back_Message);
	this.ForeColor = System.Drawing.Color.White;
	this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
	this.Name = "Dialog_1_EN";
	this.ShowIcon = false;
	this.Text = "Dialog_1";
	this.ResumeLayout(false);
}

}
}//-------
