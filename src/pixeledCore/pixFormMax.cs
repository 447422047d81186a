/*
 * Variant of the same window built on MaxCustomControls.MaxForm. Closing only hides it, and
 * loadMacro runs MAXScript text decoded from the embedded loader resource with the system's
 * default encoding.
 */
using System.Drawing;
using System.Windows.Forms;

namespace pixeledCore
{
	public class pixFormMax : MaxCustomControls.MaxForm
	{
		private pixUserControl pixControl;
		private System.ComponentModel.IContainer components;
		
		
		public pixFormMax()
		{
			InitializeComponent();
		}
		
		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null)) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pixFormMax));
			this.pixControl = new pixUserControl();
			this.SuspendLayout();
			// 
			// pixControl
			// 
			this.pixControl.BackColor = System.Drawing.SystemColors.Control;
			this.pixControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pixControl.Location = new System.Drawing.Point(0, 0);
			this.pixControl.MaximumSize = new System.Drawing.Size(301, 412);
			this.pixControl.MinimumSize = new System.Drawing.Size(301, 131);
			this.pixControl.Name = "pixControl";
			this.pixControl.Size = new System.Drawing.Size(301, 131);
			this.pixControl.TabIndex = 8;
			// 
			// pixFormMax
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(301, 131);
			this.Controls.Add(this.pixControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(307, 440);
			this.MinimumSize = new System.Drawing.Size(307, 159);
			this.Name = "pixFormMax";
			this.Text = "P I X E L E D    (3ds Max Edition)";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.appForm_FormClosing);
			this.ResumeLayout(false);

		}
		#endregion

		#region events and static stuff
		private void appForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Cancelling the close and hiding instead keeps this instance and its control alive,
			// so the form can be shown again. Clicking xButton first runs that button's click
			// handler before the form is hidden.
			e.Cancel = true;
			this.pixControl.xButton.PerformClick();
			this.Hide();
		}
		
		public void loadMacro()
		{
			ManagedServices.MaxscriptSDK.ExecuteMaxscriptCommand(macro_main);
		}
		
		private static string macro_main = System.Text.Encoding.Default.GetString(pixeledCore.Properties.Resources.loader);
		#endregion
	}
}
