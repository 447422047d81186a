/*
 * Standalone window that hosts one pixUserControl filling its fixed-border client area. When the
 * window closes, it stops the control's objThread if that thread is still running.
 */
using System.Drawing;
using System.Windows.Forms;

namespace pixeledCore
{
	public class pixForm : System.Windows.Forms.Form
	{
		private pixUserControl pixControl;

		private System.ComponentModel.IContainer components;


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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pixForm));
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
			// pixForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(301, 131);
			this.Controls.Add(this.pixControl);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximumSize = new System.Drawing.Size(307, 440);
			this.MinimumSize = new System.Drawing.Size(307, 159);
			this.Name = "pixForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "P I X E L E D   (Standalone)";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.appForm_FormClosing);
			this.ResumeLayout(false);

		}
		#endregion

		
		public pixForm()
		{
			InitializeComponent();
		}
		
		
		private void appForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			bool threadIsRunning = false;
			// Reading IsAlive throws if objThread is null. The empty catch then leaves
			// threadIsRunning false, and the form closes without aborting anything.
			try
			{
				threadIsRunning = this.pixControl.objThread.IsAlive;
			}
			catch{}
			
			if(threadIsRunning)
			{
				this.pixControl.objThread.Abort();
			}
		}
		
	}
}
