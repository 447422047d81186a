using System.Drawing;
using System.Windows.Forms;

namespace pixeledCore
{
	/// <summary>
	/// The Info dialog: says what PIXELED is. Its OK button closes it.
	/// </summary>
	internal class infoBox : System.Windows.Forms.Form
	{
		private Label ui_lblInfo;
		private Button ui_btnOK;
		private pixUserControl mainApp;

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ui_lblInfo = new System.Windows.Forms.Label();
			this.ui_btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ui_lblInfo
			// 
			this.ui_lblInfo.Location = new System.Drawing.Point(12, 12);
			this.ui_lblInfo.Name = "ui_lblInfo";
			this.ui_lblInfo.Size = new System.Drawing.Size(236, 60);
			this.ui_lblInfo.TabIndex = 0;
			this.ui_lblInfo.Text = "P I X E L E D\n\nTurns a GIF sprite into a mesh, one cube per pixel, written as a Wavefront .obj and .mtl.";
			// 
			// ui_btnOK
			// 
			this.ui_btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ui_btnOK.Location = new System.Drawing.Point(173, 80);
			this.ui_btnOK.Name = "ui_btnOK";
			this.ui_btnOK.Size = new System.Drawing.Size(75, 23);
			this.ui_btnOK.TabIndex = 1;
			this.ui_btnOK.Text = "OK";
			this.ui_btnOK.UseVisualStyleBackColor = true;
			// 
			// infoBox
			// 
			this.AcceptButton = this.ui_btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(260, 115);
			this.Controls.Add(this.ui_lblInfo);
			this.Controls.Add(this.ui_btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "infoBox";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PIXELED Info";
			this.ResumeLayout(false);

		}
		#endregion

		public infoBox()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Keeps the panel that opens this dialog.
		/// </summary>
		internal void setMainApp(pixUserControl mainApp)
		{
			this.mainApp = mainApp;
		}
	}
}
