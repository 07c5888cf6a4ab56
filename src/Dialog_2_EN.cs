/*
 * A borderless dialog that lists the .gf files in the program's startup folder by name without
 * extension, tells the user whether the typed or picked name already exists, and closes with OK
 * only once a name is entered. FileName_List is public, so its Text can be read after the dialog
 * closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.ComponentModel;

namespace ZenvoVel{ // ダイアログを作る(EN) ----------

public class Dialog_2_EN : Form{
	public Dialog_2_EN(){
		InitializeComponent();
	}
	
	private System.Windows.Forms.Button Button_Cancel;
	private System.Windows.Forms.Button Button_OK;
	
	private System.Windows.Forms.Label Back_FileName;
	public System.Windows.Forms.ComboBox FileName_List;

	private System.ComponentModel.IContainer components = null;
	
// パス名の設定 セーブリストを表示させる
private void Dialog_2_Load(System.Object sender, System.EventArgs e){
	FileName_List.Items.Clear();
	string[]FileName=Directory.GetFiles(Application.StartupPath,"*.gf",SearchOption.TopDirectoryOnly);
	for(int j=0;j<FileName.Length;j++){
		FileInfo fi=new System.IO.FileInfo(FileName[j]);//ディレクトリ情報を格納
		// Substring drops the last three characters, ".gf", so "save1.gf" is listed as "save1".
		FileName_List.Items.Add(fi.Name.Substring(0,fi.Name.Length-3));}//コンボボックスにファイル一覧を登録 拡張子を取る
	FileName_List.Focus();
}

// ファイルの一覧をクリックでセーブリストを表示させる
private void FileName_List_Click(System.Object sender, System.EventArgs e){
	FileName_List.Items.Clear();
	// Rebuilds the list on every click, so files written after Load also appear.
	string[]FileName=Directory.GetFiles(Application.StartupPath,"*.gf",SearchOption.TopDirectoryOnly);
	for(int j=0;j<FileName.Length;j++){
		FileInfo fi=new System.IO.FileInfo(FileName[j]);//ディレクトリ情報を格納
		FileName_List.Items.Add(fi.Name.Substring(0,fi.Name.Length-3));} //ファイルリストにファイルリストを登録
}

// ファイルの存在を確認
private void FileName_List_SelectedIndexChanged(System.Object sender, System.EventArgs e){
// Right after a pick from the list, the edit text equals the picked item, so the name is known to
// exist.
if (FileName_List.Text==FileName_List.Items[FileName_List.SelectedIndex].ToString()){//を選択した時に存在するか確認する
	Back_FileName.Text="This file already exists, Replace it?";
	}else{ Back_FileName.Text="Please enter the file name!";}
}

// ファイルの存在を確認
private void FileName_List_TextChanged(System.Object sender, System.EventArgs e){
// Checks both "save1" and "save1.gf", because the items carry no extension while the user may type
// it.
if (FileName_List.Items.Contains(FileName_List.Text)||FileName_List.Items.Contains(FileName_List.Text+".gf")){
	Back_FileName.Text="This file already exists, Replace it?";
	}else{ Back_FileName.Text="Please enter the file name!";}
}

private void Button_OK_Click(System.Object sender, System.EventArgs e){
	if (File.Exists(Application.StartupPath +"/button.wav")){
	}
	// Setting DialogResult closes a modal form, so an empty name leaves the dialog open.
	if (FileName_List.Text!=string.Empty){
		DialogResult = DialogResult.OK;}
}

private void Button_Cancel_Click(System.Object sender, System.EventArgs e){
	if (File.Exists(Application.StartupPath +"/button.wav")){
	}
	DialogResult = DialogResult.Cancel;
}

protected override void Dispose(bool disposing) {
	// Managed components are freed only on an explicit Dispose, not from a finalizer.
	if (disposing && (components != null)) {
		components.Dispose();}
	base.Dispose(disposing);
}


//外観を決める部分 オートで書き換わる(上書きしない)----------
private void InitializeComponent(){
	this.Button_Cancel = new System.Windows.Forms.Button();
	this.Button_OK = new System.Windows.Forms.Button();
	this.Back_FileName = new System.Windows.Forms.Label();
	this.FileName_List = new System.Windows.Forms.ComboBox();
	this.SuspendLayout();
	
	// Button_Cancel
	this.Button_Cancel.BackColor = System.Drawing.Color.DarkOliveGreen;
	this.Button_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
	this.Button_Cancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
	this.Button_Cancel.ForeColor = System.Drawing.Color.White;
	this.Button_Cancel.Location = new System.Drawing.Point(145, 77);
	this.Button_Cancel.Name = "Button_Cancel";
	this.Button_Cancel.Size = new System.Drawing.Size(65, 30);
	this.Button_Cancel.TabIndex = 2;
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
	this.Button_OK.TabIndex = 1;
	this.Button_OK.Text = "OK";
	this.Button_OK.UseVisualStyleBackColor = false;
	this.Button_OK.Click += new System.EventHandler(this.Button_OK_Click);
	// Back_FileName
	this.Back_FileName.BackColor = System.Drawing.Color.DarkOliveGreen;
	this.Back_FileName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	this.Back_FileName.ForeColor = System.Drawing.Color.White;
	this.Back_FileName.Location = new System.Drawing.Point(0, 5);
	this.Back_FileName.Name = "Back_FileName";
	this.Back_FileName.Size = new System.Drawing.Size(240, 22);
	this.Back_FileName.TabIndex = 4;
	this.Back_FileName.Text = "Please enter the file name!";
	this.Back_FileName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
	// FileName_List
	this.FileName_List.BackColor = System.Drawing.Color.DarkOliveGreen;
	this.FileName_List.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
	this.FileName_List.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
	this.FileName_List.ForeColor = System.Drawing.Color.White;
	this.FileName_List.FormattingEnabled = true;
	this.FileName_List.IntegralHeight = false;
	this.FileName_List.ItemHeight = 15;
	this.FileName_List.Location = new System.Drawing.Point(30, 34);
	this.FileName_List.MaxDropDownItems = 4;
	this.FileName_List.Name = "FileName_List";
	this.FileName_List.Size = new System.Drawing.Size(180, 23);
	this.FileName_List.Sorted = true;
	this.FileName_List.TabIndex = 0;
	this.FileName_List.SelectedIndexChanged += new System.EventHandler(this.FileName_List_SelectedIndexChanged);
	this.FileName_List.TextChanged += new System.EventHandler(this.FileName_List_TextChanged);
	this.FileName_List.Click += new System.EventHandler(this.FileName_List_Click);

	// Dialog_2
	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	this.BackColor = System.Drawing.Color.DarkOliveGreen;
	this.ClientSize = new System.Drawing.Size(240, 120);
	this.Controls.Add(this.FileName_List);
	this.Controls.Add(this.Button_Cancel);
	this.Controls.Add(this.Button_OK);
	this.Controls.Add(this.Back_FileName);
	this.ForeColor = System.Drawing.Color.White;
	this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
	this.Name = "Dialog_2_EN";
	this.ShowIcon = false;
	this.Text = "Dialog_2";
	this.Load += new System.EventHandler(this.Dialog_2_Load);
	this.ResumeLayout(false);
}

}
}//-------
