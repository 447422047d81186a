/*
 * Turns a GIF sprite into a Wavefront OBJ mesh, with one block of geometry per non-transparent
 * pixel, and a matching MTL material library, from a small WinForms panel. Opening or dropping a
 * GIF makes loadImage start a worker thread running SetPalette. That worker reads the pixels row
 * by row and, through Invoke, hands each pixel, the progress and finally the distinct-color
 * palette back to the UI thread. Generate starts a second worker running WriteOBJ, which opens
 * both files and lets WritePixels write geometry and materials from currPixels, currPalette and
 * currDims. objThread holds whichever worker was started last, and the cancel button, drag
 * handlers and closing handler all test and abort that one thread.
 */
using System;
using System.IO;
using System.Drawing;
using System.Reflection;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Microsoft.DirectX;
using ManagedServices;

namespace pixeledCore
{
    /// <summary>
    /// State lives in fields that the UI thread and the worker share. loadImage and
    /// btnGenerate_Click disable the Open and Generate controls before starting a worker, and
    /// ui_ProgressBarFader_Tick turns them back on.
    /// </summary>
    internal class pixUserControl : UserControl
    {

        #region Designer variables

        private System.ComponentModel.IContainer components;
        private Button ui_btnGenerate;
        private GroupBox ui_gbxMain;
        private ToolStrip ui_menuBar;
        private ToolStripDropDownButton ui_menuBar_ddLinks;
        private ToolStripMenuItem webLink_Pix;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem webLink_Author;
        private CheckBox ui_chkBevel;
        private Button ui_btnOpen;
        private TextBox ui_txtImage;
        private ProgressBar ui_ProgressBar;
        private ColorPicker ui_colorPicker;
        private Panel ui_lowerDockPanel;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel ui_upperDockPanel;
        private ToolStripSeparator toolStripSeparator2;
        private RadioButton ui_rdoNone;
        private Label ui_lblTrans;
        private RadioButton ui_rdoColor;
        private Label ui_pixeledLogo;
        private ToolStripButton ui_menuBar_ddInfo;
        private ToolStripLabel ui_menuBar_lblStatus;
        /// <summary>
        /// One-shot timer: its tick clears the status text and stops itself, so each Start shows
        /// the current status for one interval.
        /// </summary>
        private System.Windows.Forms.Timer ui_StatusFader;
        /// <summary>
        /// One-shot timer started at 100% progress; its tick hides the bar and re-enables the
        /// controls that the worker run disabled.
        /// </summary>
        private System.Windows.Forms.Timer ui_ProgressBarFader;
        /// <summary>
        /// Cancel button. It is enabled while a worker runs, and its Click handler is detached from
        /// 100% progress until the progress bar fader ticks.
        /// </summary>
        internal ToolStripButton xButton;

        #endregion

        #region Module variables

	    // form / system variables
        private infoBox infoForm = new infoBox();
        /// <summary>
        /// The current worker, running SetPalette for a load or WriteOBJ for a save. It is null
        /// until the first job, and every IsAlive check absorbs that with an empty catch.
        /// </summary>
        internal Thread objThread;

        // ui / state management flags
        internal bool isLoading = true;
        public bool MaxLaunch;
        /// <summary>
        /// Form height that shows the palette's current row count; updatePalette sets it and
        /// trans_CheckChanged restores it.
        /// </summary>
        private int formH;

        // file / image variables
        private FileStream oFile;
        /// <summary>
        /// The four stream fields are set by WriteOBJ and kept on the instance so that
        /// xButton_Click can close them when it aborts a save.
        /// </summary>
        private StreamWriter oFileWriter;
        private FileStream mFile;
        private StreamWriter mFileWriter;
        /// <summary>
        /// Path of the GIF being loaded or last loaded; it also names the OBJ meshes and supplies
        /// the proposed save file name.
        /// </summary>
        private string currFileName = "";
        /// <summary>
        /// Path picked in the save dialog; WriteOBJ takes its directory and stem for both output
        /// files.
        /// </summary>
        private string currObjFile = "";
        /// <summary>
        /// Kept open for the pixel scan; loadImage disposes it before opening the next file.
        /// </summary>
        private Bitmap currBitmap;
        /// <summary>
        /// One color per pixel in row-major order, filled by updatePixels and read by WritePixels
        /// with the same nested loops.
        /// </summary>
        private Color[] currPixels;
        /// <summary>
        /// Distinct colors in order of first appearance; one MTL material is written per entry
        /// unless it is the transparent color.
        /// </summary>
        private Color[] currPalette;
        /// <summary>
        /// Image width in X and height in Y.
        /// </summary>
        private Point currDims = new Point();

        #endregion


        
        #region UserControl required initialization code
        public pixUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the timers registered in components; base.Dispose releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a menu strip on top and a one-column table below it. The table's first row fills
        /// the space, and its second row is fixed at 43 pixels for the logo, progress bar and
        /// Generate button. The option controls and Generate start disabled and the color picker
        /// starts hidden, so nothing can be generated until a load finishes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pixUserControl));
            this.ui_btnGenerate = new Button();
            this.ui_gbxMain = new GroupBox();
            this.ui_rdoColor = new RadioButton();
            this.ui_chkBevel = new CheckBox();
            this.ui_rdoNone = new RadioButton();
            this.ui_lblTrans = new Label();
            this.ui_colorPicker = new ColorPicker();
            this.ui_btnOpen = new Button();
            this.ui_txtImage = new TextBox();
            this.ui_menuBar = new ToolStrip();
            this.ui_menuBar_ddInfo = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.ui_menuBar_ddLinks = new ToolStripDropDownButton();
            this.webLink_Pix = new ToolStripMenuItem();
            this.webLink_Author = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.xButton = new ToolStripButton();
            this.ui_menuBar_lblStatus = new ToolStripLabel();
            this.ui_ProgressBar = new ProgressBar();
            this.ui_lowerDockPanel = new Panel();
            this.ui_pixeledLogo = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.ui_upperDockPanel = new Panel();
            this.ui_StatusFader = new System.Windows.Forms.Timer(this.components);
            this.ui_ProgressBarFader = new System.Windows.Forms.Timer(this.components);
            this.ui_gbxMain.SuspendLayout();
            this.ui_menuBar.SuspendLayout();
            this.ui_lowerDockPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.ui_upperDockPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ui_btnGenerate
            // 
            this.ui_btnGenerate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ui_btnGenerate.Enabled = false;
            this.ui_btnGenerate.Location = new Point(176, 10);
            this.ui_btnGenerate.Margin = new Padding(0);
            this.ui_btnGenerate.Name = "ui_btnGenerate";
            this.ui_btnGenerate.Size = new Size(119, 27);
            this.ui_btnGenerate.TabIndex = 0;
            this.ui_btnGenerate.TabStop = false;
            this.ui_btnGenerate.Text = "Generate";
            this.ui_btnGenerate.UseVisualStyleBackColor = true;
            this.ui_btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // ui_gbxMain
            // 
            this.ui_gbxMain.Controls.Add(this.ui_rdoColor);
            this.ui_gbxMain.Controls.Add(this.ui_chkBevel);
            this.ui_gbxMain.Controls.Add(this.ui_rdoNone);
            this.ui_gbxMain.Controls.Add(this.ui_lblTrans);
            this.ui_gbxMain.Controls.Add(this.ui_colorPicker);
            this.ui_gbxMain.Controls.Add(this.ui_btnOpen);
            this.ui_gbxMain.Controls.Add(this.ui_txtImage);
            this.ui_gbxMain.Dock = DockStyle.Fill;
            this.ui_gbxMain.Location = new Point(7, 2);
            this.ui_gbxMain.Margin = new Padding(0);
            this.ui_gbxMain.Name = "ui_gbxMain";
            this.ui_gbxMain.Size = new Size(287, 66);
            this.ui_gbxMain.TabIndex = 2;
            this.ui_gbxMain.TabStop = false;
            // 
            // ui_rdoColor
            // 
            this.ui_rdoColor.AutoSize = true;
            this.ui_rdoColor.Checked = true;
            this.ui_rdoColor.Enabled = false;
            this.ui_rdoColor.Location = new Point(89, 42);
            this.ui_rdoColor.Name = "ui_rdoColor";
            this.ui_rdoColor.Size = new Size(48, 17);
            this.ui_rdoColor.TabIndex = 6;
            this.ui_rdoColor.TabStop = true;
            this.ui_rdoColor.Text = "color";
            this.ui_rdoColor.UseVisualStyleBackColor = true;
            this.ui_rdoColor.CheckedChanged += new System.EventHandler(this.trans_CheckChanged);
            // 
            // ui_chkBevel
            // 
            this.ui_chkBevel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ui_chkBevel.AutoSize = true;
            this.ui_chkBevel.CheckAlign = ContentAlignment.MiddleRight;
            this.ui_chkBevel.Checked = true;
            this.ui_chkBevel.CheckState = CheckState.Checked;
            this.ui_chkBevel.Enabled = false;
            this.ui_chkBevel.Location = new Point(225, 44);
            this.ui_chkBevel.Name = "ui_chkBevel";
            this.ui_chkBevel.Size = new Size(56, 17);
            this.ui_chkBevel.TabIndex = 1;
            this.ui_chkBevel.TabStop = false;
            this.ui_chkBevel.Text = "Bevel:";
            this.ui_chkBevel.UseVisualStyleBackColor = true;
            // 
            // ui_rdoNone
            // 
            this.ui_rdoNone.AutoSize = true;
            this.ui_rdoNone.Enabled = false;
            this.ui_rdoNone.Location = new Point(143, 42);
            this.ui_rdoNone.Name = "ui_rdoNone";
            this.ui_rdoNone.Size = new Size(49, 17);
            this.ui_rdoNone.TabIndex = 5;
            this.ui_rdoNone.Text = "none";
            this.ui_rdoNone.UseVisualStyleBackColor = true;
            this.ui_rdoNone.CheckedChanged += new System.EventHandler(this.trans_CheckChanged);
            // 
            // ui_lblTrans
            // 
            this.ui_lblTrans.AutoSize = true;
            this.ui_lblTrans.Enabled = false;
            this.ui_lblTrans.Location = new Point(3, 44);
            this.ui_lblTrans.Name = "ui_lblTrans";
            this.ui_lblTrans.Size = new Size(75, 13);
            this.ui_lblTrans.TabIndex = 4;
            this.ui_lblTrans.Text = "Transparency:";
            // 
            // ui_colorPicker
            // 
            this.ui_colorPicker.AutoValidate = AutoValidate.Disable;
            this.ui_colorPicker.BackColor = SystemColors.Control;
            this.ui_colorPicker.BorderStyle = BorderStyle.FixedSingle;
            this.ui_colorPicker.Enabled = false;
            this.ui_colorPicker.Location = new Point(6, 62);
            this.ui_colorPicker.Margin = new Padding(0);
            this.ui_colorPicker.Name = "ui_colorPicker";
            this.ui_colorPicker.Size = new Size(275, 273);
            this.ui_colorPicker.TabIndex = 3;
            this.ui_colorPicker.TabStop = false;
            this.ui_colorPicker.Visible = false;
            // 
            // ui_btnOpen
            // 
            this.ui_btnOpen.AllowDrop = true;
            this.ui_btnOpen.Location = new Point(238, 13);
            this.ui_btnOpen.Name = "ui_btnOpen";
            this.ui_btnOpen.Size = new Size(43, 21);
            this.ui_btnOpen.TabIndex = 1;
            this.ui_btnOpen.TabStop = false;
            this.ui_btnOpen.Text = "Open";
            this.ui_btnOpen.UseVisualStyleBackColor = true;
            this.ui_btnOpen.Click += new System.EventHandler(this.ui_btnOpen_Click);
            this.ui_btnOpen.DragDrop += new DragEventHandler(this.ui_txtImage_DragDrop);
            this.ui_btnOpen.DragEnter += new DragEventHandler(this.ui_txtImage_DragEnter);
            // 
            // ui_txtImage
            // 
            this.ui_txtImage.AllowDrop = true;
            this.ui_txtImage.BackColor = SystemColors.Window;
            this.ui_txtImage.Location = new Point(6, 14);
            this.ui_txtImage.Name = "ui_txtImage";
            this.ui_txtImage.ReadOnly = true;
            this.ui_txtImage.Size = new Size(224, 20);
            this.ui_txtImage.TabIndex = 0;
            this.ui_txtImage.TabStop = false;
            this.ui_txtImage.DragDrop += new DragEventHandler(this.ui_txtImage_DragDrop);
            this.ui_txtImage.DragEnter += new DragEventHandler(this.ui_txtImage_DragEnter);
            // 
            // ui_menuBar
            // 
            this.ui_menuBar.AutoSize = false;
            this.ui_menuBar.GripStyle = ToolStripGripStyle.Hidden;
            this.ui_menuBar.Items.AddRange(new ToolStripItem[] {
                this.ui_menuBar_ddInfo,
                this.toolStripSeparator1,
                this.ui_menuBar_ddLinks,
                this.toolStripSeparator2,
                this.xButton,
                this.ui_menuBar_lblStatus});
            this.ui_menuBar.Location = new Point(0, 0);
            this.ui_menuBar.Name = "ui_menuBar";
            this.ui_menuBar.RenderMode = ToolStripRenderMode.Professional;
            this.ui_menuBar.Size = new Size(301, 20);
            this.ui_menuBar.TabIndex = 4;
            this.ui_menuBar.Text = "toolStrip1";
            // 
            // ui_menuBar_ddInfo
            // 
            this.ui_menuBar_ddInfo.AutoToolTip = false;
            this.ui_menuBar_ddInfo.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.ui_menuBar_ddInfo.Image = (Image)resources.GetObject("ui_menuBar_ddInfo.Image");
            this.ui_menuBar_ddInfo.ImageTransparentColor = Color.Magenta;
            this.ui_menuBar_ddInfo.Name = "ui_menuBar_ddInfo";
            this.ui_menuBar_ddInfo.Size = new Size(32, 17);
            this.ui_menuBar_ddInfo.Text = "Info";
            this.ui_menuBar_ddInfo.Click += new System.EventHandler(this.ui_menuBar_ddInfo_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AutoSize = false;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // ui_menuBar_ddLinks
            // 
            this.ui_menuBar_ddLinks.AutoToolTip = false;
            this.ui_menuBar_ddLinks.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.ui_menuBar_ddLinks.DropDownItems.AddRange(new ToolStripItem[] {
                this.webLink_Pix,
                this.webLink_Author});
            this.ui_menuBar_ddLinks.ImageTransparentColor = Color.Magenta;
            this.ui_menuBar_ddLinks.Name = "ui_menuBar_ddLinks";
            this.ui_menuBar_ddLinks.ShowDropDownArrow = false;
            this.ui_menuBar_ddLinks.Size = new Size(38, 17);
            this.ui_menuBar_ddLinks.Text = "Links";
            // 
            // webLink_Pix
            // 
            this.webLink_Pix.Name = "webLink_Pix";
            this.webLink_Pix.Size = new Size(138, 22);
            this.webLink_Pix.Text = "pixeled.example";
            this.webLink_Pix.Click += new System.EventHandler(this.webLink_Pix_Click);
            // 
            // webLink_Author
            // 
            this.webLink_Author.Name = "webLink_Author";
            this.webLink_Author.Size = new Size(138, 22);
            this.webLink_Author.Text = "author-site.example";
            this.webLink_Author.Click += new System.EventHandler(this.webLink_Author_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.AutoSize = false;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 25);
            // 
            // xButton
            // 
            this.xButton.Alignment = ToolStripItemAlignment.Right;
            this.xButton.AutoSize = false;
            this.xButton.BackgroundImageLayout = ImageLayout.None;
            this.xButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.xButton.Enabled = false;
            this.xButton.Image = (Image)resources.GetObject("xButton.Image");
            this.xButton.ImageScaling = ToolStripItemImageScaling.None;
            this.xButton.ImageTransparentColor = Color.Magenta;
            this.xButton.Name = "xButton";
            this.xButton.Size = new Size(16, 16);
            this.xButton.Text = "Cancel";
            this.xButton.Click += new System.EventHandler(this.xButton_Click);
            // 
            // ui_menuBar_lblStatus
            // 
            this.ui_menuBar_lblStatus.Alignment = ToolStripItemAlignment.Right;
            this.ui_menuBar_lblStatus.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.ui_menuBar_lblStatus.Font = new Font("Microsoft Sans Serif", 6.5f);
            this.ui_menuBar_lblStatus.ForeColor = SystemColors.ControlText;
            this.ui_menuBar_lblStatus.Name = "ui_menuBar_lblStatus";
            this.ui_menuBar_lblStatus.Size = new Size(45, 17);
            this.ui_menuBar_lblStatus.Text = "initializing";
            // 
            // ui_ProgressBar
            // 
            this.ui_ProgressBar.Dock = DockStyle.Top;
            this.ui_ProgressBar.Location = new Point(7, 0);
            this.ui_ProgressBar.Margin = new Padding(0);
            this.ui_ProgressBar.Name = "ui_ProgressBar";
            this.ui_ProgressBar.Size = new Size(287, 8);
            this.ui_ProgressBar.TabIndex = 5;
            this.ui_ProgressBar.Visible = false;
            // 
            // ui_lowerDockPanel
            // 
            this.ui_lowerDockPanel.Controls.Add(this.ui_pixeledLogo);
            this.ui_lowerDockPanel.Controls.Add(this.ui_ProgressBar);
            this.ui_lowerDockPanel.Controls.Add(this.ui_btnGenerate);
            this.ui_lowerDockPanel.Dock = DockStyle.Fill;
            this.ui_lowerDockPanel.Location = new Point(0, 68);
            this.ui_lowerDockPanel.Margin = new Padding(0);
            this.ui_lowerDockPanel.Name = "ui_lowerDockPanel";
            this.ui_lowerDockPanel.Padding = new Padding(7, 0, 7, 6);
            this.ui_lowerDockPanel.Size = new Size(301, 43);
            this.ui_lowerDockPanel.TabIndex = 6;
            // 
            // ui_pixeledLogo
            // 
            this.ui_pixeledLogo.Image = pixeledCore.Properties.Resources.pixeledLogo;
            this.ui_pixeledLogo.ImageAlign = ContentAlignment.MiddleLeft;
            this.ui_pixeledLogo.Location = new Point(7, 14);
            this.ui_pixeledLogo.Margin = new Padding(0);
            this.ui_pixeledLogo.Name = "ui_pixeledLogo";
            this.ui_pixeledLogo.Size = new Size(135, 21);
            this.ui_pixeledLogo.TabIndex = 6;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Controls.Add(this.ui_lowerDockPanel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ui_upperDockPanel, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 20);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 43f));
            this.tableLayoutPanel1.Size = new Size(301, 111);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // ui_upperDockPanel
            // 
            this.ui_upperDockPanel.Controls.Add(this.ui_gbxMain);
            this.ui_upperDockPanel.Dock = DockStyle.Fill;
            this.ui_upperDockPanel.Location = new Point(0, 0);
            this.ui_upperDockPanel.Margin = new Padding(0);
            this.ui_upperDockPanel.Name = "ui_upperDockPanel";
            this.ui_upperDockPanel.Padding = new Padding(7, 2, 7, 0);
            this.ui_upperDockPanel.Size = new Size(301, 68);
            this.ui_upperDockPanel.TabIndex = 7;
            // 
            // ui_StatusFader
            // 
            this.ui_StatusFader.Interval = 900;
            this.ui_StatusFader.Tick += new System.EventHandler(this.ui_StatusFader_Tick);
            // 
            // ui_ProgressBarFader
            // 
            this.ui_ProgressBarFader.Interval = 900;
            this.ui_ProgressBarFader.Tick += new System.EventHandler(this.ui_ProgressBarFader_Tick);
            // 
            // pixUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.ui_menuBar);
            this.DoubleBuffered = true;
            this.MaximumSize = new Size(301, 412);
            this.MinimumSize = new Size(301, 131);
            this.Name = "pixUserControl";
            this.Size = new Size(301, 131);
            this.Load += new System.EventHandler(this.appForm_Load);
            this.ui_gbxMain.ResumeLayout(false);
            this.ui_gbxMain.PerformLayout();
            this.ui_menuBar.ResumeLayout(false);
            this.ui_menuBar.PerformLayout();
            this.ui_lowerDockPanel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ui_upperDockPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Class methods

        private void BuildPixels() { }

        /// <summary>
        /// Runs on the save worker after WriteOBJ has opened both writers. For each pixel, in the
        /// row-major order SetPalette stored them, it writes one copy of the bevel template,
        /// shifted 20 units per column along X and per row along Z. It then writes one material per
        /// palette color. Pixels and palette entries equal to the picked transparent color are
        /// skipped unless none is selected.
        /// </summary>
        private void WritePixels()
        {
            Vector3[] useVerts;
            String useNorms;
            int[][] useFaces;
            int[] numVertsNorms;
            String[] comments;

            // assign data for bevel states
            if (ui_chkBevel.Checked == false)
            {
                useVerts = objData.bevelNoneVerts;
                useNorms = objData.bevelNoneNormals;
                useFaces = objData.bevelNoneFaces;
                // numVertsNorms[0] must equal the vertex count of the template and
                // numVertsNorms[1] the normal count in useNorms, because both offset the face
                // indices.
                numVertsNorms = new int[] { 8, 6 };
                comments = new string[] { "s off" ,  
                    "# 6 polygons" };
            }
            else
            {
                useVerts = objData.bevelSmallVerts;
                useNorms = objData.bevelSmallNormals;
                useFaces = objData.bevelSmallFaces;
                numVertsNorms = new int[] { 104, 114 };
                comments = new string[] { "s off" ,  
                    "# 90 polygons - 24 triangles" };
            }

            // get selected transparent color from options
            Color transSel = ui_colorPicker.currSelection.BackColor;
            // Walks currPixels in step with the X/Y loops, so it must advance for every pixel,
            // whether written or not.
            int pixelCounter = 0;
            // Counts only the blocks actually written, unlike pixelCounter, because transparent
            // pixels add no vertices or normals to the file.
            int pixelMeshCounter = 0;

            // write referenced material library
            oFileWriter.WriteLine("");
            // The OBJ refers to the MTL by bare file name; WriteOBJ builds both paths from one
            // stem so they land in the same directory.
            oFileWriter.WriteLine("mtllib " + Path.GetFileName(mFile.Name));

            // start actual pixel mesh creation
            for (int Y = 0; Y < currDims.Y; Y++)
            {
                for (int X = 0; X < currDims.X; X++)
                {

                    // if pixel doesn't match transparent color
                    if (transSel != currPixels[pixelCounter] || ui_rdoNone.Checked == true)
                    {
                        // setup materials/object components
                        Color currRGB = currPixels[pixelCounter];
                        // Names combine the source GIF with the pixel's row-major index, so pixel
                        // 5 of sprite.gif becomes sprite_pixel_5. The names stay unique even when
                        // transparent pixels are skipped.
                        string meshName = Path.GetFileNameWithoutExtension(currFileName) + "_pixel_" + pixelCounter;
                        // The material name encodes the color, so opaque red becomes r255g0b0a255.
                        // The palette loop below builds names the same way, so each usemtl matches
                        // a newmtl.
                        string matRGB = "r" + currRGB.R + "g" + currRGB.G + "b" + currRGB.B + "a" + currRGB.A;
                        oFileWriter.WriteLine("");
                        oFileWriter.WriteLine("#\n# object " + meshName + "\n#\n");

                        // write vertices
                        for (int i = 0; i < useVerts.Length; i++)
                        {
                            // The template's Y stays as it is; the image column moves along X and
                            // the image row along Z, 20 units per pixel. Template vertex (1, 0, 1)
                            // for pixel X=2, Y=3 becomes v 41 0 61.
                            oFileWriter.WriteLine("v " + ((useVerts[i].X) + (20 * X)).ToString() + " " + 
                                useVerts[i].Y + " " + ((useVerts[i].Z) + (20 * Y)).ToString());
                        }
                        oFileWriter.WriteLine("# " + numVertsNorms[0] + " vertices");

                        // write normals
                        oFileWriter.WriteLine("");
                        // The normals are written once per block as one preformatted string, which
                        // is why the face normal indices are also shifted per block.
                        oFileWriter.WriteLine(useNorms);
                        oFileWriter.WriteLine("");

                        // write groups
                        oFileWriter.WriteLine("g " + meshName);
                        oFileWriter.WriteLine("usemtl " + matRGB);
                        oFileWriter.WriteLine(comments[0]);

                        // write faces
                        foreach (int[] sFaceArray in useFaces)
                        {
                            string faceString = "f";
                            // Face arrays hold vertex/normal index pairs, so i steps by 2 and each
                            // pair is written as v//n: a position and a normal with no texture
                            // coordinate.
                            for (int i = 0; i < sFaceArray.Length; i += 2)
                            {
                                faceString += " ";
                                // Each written block adds numVertsNorms[0] vertices and
                                // numVertsNorms[1] normals, and OBJ indices are global and
                                // 1-based, so the template indices are shifted by the number of
                                // blocks already written. In the unbevelled case the third written
                                // block (counter 2) turns vertex 1 into 17 and normal 1 into 13.
                                faceString += sFaceArray[i] + (pixelMeshCounter * numVertsNorms[0]);
                                faceString += "//";
                                faceString += sFaceArray[i + 1] + (pixelMeshCounter * numVertsNorms[1]);
                            }
                            oFileWriter.WriteLine(faceString);
                        }
                        oFileWriter.WriteLine(comments[1]);
                        pixelMeshCounter++;
                    }
                    pixelCounter++;

                    // update progress bar
					int currVal = (int)(((double)(X + 1 + (currDims.X * Y)) / (currDims.Y * currDims.X)) * 100.0);
                    // currVal is the truncated share of pixels visited so far; for a 4x2 image,
                    // X=1, Y=1 gives (1+1+4)/8, which is 75. The last pixel gives 100, which makes
                    // updateProg start the faders while the material loop below is still to run.
                    // Invoke blocks this worker until the UI thread has run updateProg.
                    Invoke(new SetProgCallback(updateProg), new object[] { currVal });
                }
            }

            // write palette references to material library file (mtl)
            foreach (Color palRGB in currPalette)
            {
                // setup materials/object components
                string matRGB = "r" + palRGB.R + "g" + palRGB.G + "b" + palRGB.B + "a" + palRGB.A;
                // Channels are scaled to 0..1 for Ka and Kd, so 128 becomes about 0.502. The
                // invariant culture set on this thread makes the decimal separator a point.
                string valRGB = (palRGB.R/255.0).ToString() + " " + 
                    (palRGB.G/255.0).ToString() + " " + 
                    (palRGB.B/255.0).ToString();

                // skip writing library refs for transparent materials, don't need them
                if (transSel != palRGB || ui_rdoNone.Checked == true)
                {
                    mFileWriter.WriteLine("");
                    mFileWriter.WriteLine("newmtl " + matRGB);
                    mFileWriter.WriteLine("\tNs 10");
                    // Opacity comes from the alpha channel: d is alpha and Tr is its complement,
                    // so A=255 writes d 1 and Tr 0. Tf repeats alpha for all three channels.
                    double alpha = palRGB.A/255.0;
                    string alphaVal = alpha.ToString();
                    mFileWriter.WriteLine("\td " + alphaVal);
                    mFileWriter.WriteLine("\tTr " + (1.0 - alpha).ToString());
                    mFileWriter.WriteLine("\tTf " + alphaVal + " " + alphaVal + " " + alphaVal);
                    mFileWriter.WriteLine("\tillum 2");
                    mFileWriter.WriteLine("\tKa " + valRGB);
                    mFileWriter.WriteLine("\tKd " + valRGB);
                    mFileWriter.WriteLine("\tKs 0 0 0");
                    mFileWriter.WriteLine("\tKe 0 0 0");
                }
            }
        }

        /// <summary>
        /// Worker entry point for saving. It opens or overwrites name.obj and name.mtl beside the
        /// chosen path, puts the same header comment in each and lets WritePixels fill both. It
        /// then closes each writer before its stream, so the buffered text is flushed first. When
        /// the thread is aborted, xButton_Click closes the stream fields instead.
        /// </summary>
        private void WriteOBJ()
        {
            // init
            string currTime = string.Format("{0:u}",DateTime.Now);
            // The u format ends the timestamp with a literal Z; removing the last character drops
            // it.
            currTime = currTime.Remove(currTime.Length - 1);
            string fileComment = "#PIXELED OBJ Exporter v1.0 - (c)2010 John Sample\n#File Created: " + currTime;

            // setup OBJ always
            string PathFileName = Path.GetDirectoryName(currObjFile) + @"\" + 
                Path.GetFileNameWithoutExtension(currObjFile);
            // Both files share the stem built above, so C:\out\ship.obj gives C:\out\ship.obj and
            // C:\out\ship.mtl.
            string oFileName = PathFileName + ".obj";
            // FileMode.Create truncates an existing file of the same name.
            oFile = new FileStream(oFileName, FileMode.Create, FileAccess.Write);
            oFileWriter = new StreamWriter(oFile);
            oFileWriter.WriteLine(fileComment);

            // setup MTL always
            string mFileName = PathFileName + ".mtl";
            mFile = new FileStream(mFileName, FileMode.Create, FileAccess.Write);
            mFileWriter = new StreamWriter(mFile);
            mFileWriter.WriteLine(fileComment);

            // write pixels
            WritePixels();

            // close files
            oFileWriter.Close();
            oFile.Close();
            mFileWriter.Close();
            mFile.Close();
        }

        private void runMXScommand(string val)
        {
        }

        /// <summary>
        /// Runs on the UI thread through Invoke from either worker. At 100 it detaches the cancel
        /// handler, so clicks on the still-enabled cancel button do nothing until
        /// ui_ProgressBarFader_Tick reattaches it. It also resets the status timer to the bar
        /// timer's 900 ms, since a cancel may have left it at 2000, and starts both faders.
        /// </summary>
        private void updateProg(int val)
        {
            ui_ProgressBar.Value = val;
            if (val == 100)
            {
                this.xButton.Click -= new System.EventHandler(this.xButton_Click);
                ui_StatusFader.Interval = ui_ProgressBarFader.Interval;
                ui_ProgressBarFader.Start();
                ui_StatusFader.Start();
            }
        }

        /// <summary>
        /// Appends one pixel color, growing the array by one each call. It is invoked once per
        /// pixel in scan order, so currPixels ends up in the row-major order WritePixels reads;
        /// loadImage empties the array first.
        /// </summary>
        private void updatePixels(Color clr)
        {
            int currIndex = currPixels.Length;
            Array.Resize(ref currPixels, currPixels.Length + 1);
            currPixels.SetValue(clr, currIndex);
        }

        /// <summary>
        /// Final UI step of a load, invoked once by SetPalette with the distinct colors. It shows
        /// the palette in the picker and sizes the form to the number of 16-cell rows used. It then
        /// clicks the cell holding the first color as the transparent choice, stores the palette
        /// for WritePixels and enables the transparency and bevel options.
        /// </summary>
        private void updatePalette(Color[] clrArray)
        {
            // set up all color picker cells
            foreach (Panel clrCell in ui_colorPicker.Controls)
            {
                clrCell.Visible = true;
            }

            for (int cellID = 0; cellID < clrArray.Length; cellID++)
            {
                // Colors fill from the last cell backwards: color 0 goes to Controls[256] and
                // color 1 to 255, so n colors use indices 257-n to 256.
                ui_colorPicker.Controls[256 - cellID].BackColor = clrArray[cellID];
            }

            for (int cellID = 0; cellID < (256 - clrArray.Length); cellID++)
            {
                // Hides indices 1 to 256-n, the cells left without a color; 3 colors hide 1 to
                // 253.
                ui_colorPicker.Controls[1 + cellID].Visible = false;
            }

            // reset color picker height
            double cellRows = Math.Ceiling(clrArray.Length / 16.0);
            // Each unused row of 16 cells takes 17 pixels off the maximum height. 20 colors need
            // ceil(20/16) = 2 rows, so the form loses 17*14 + 4 = 242 pixels and the picker
            // becomes 17*2 + 3 = 37 high.
            this.ParentForm.Height = this.ParentForm.MaximumSize.Height - (17 * (16 - (int)cellRows)) - 4;
            // Saved so that trans_CheckChanged can restore this height when color is chosen again
            // after none.
            this.formH = this.ParentForm.Height;
            ui_colorPicker.Height = (17 * (int)cellRows) + 3;

            // select first cell
            ui_colorPicker.cell_Click(ui_colorPicker.Controls[256], null);
            // Brings the form height and picker visibility in line with whichever radio button is
            // checked.
            trans_CheckChanged(null, null);

            // set up picker tool-tip
            ui_colorPicker.updateToolTips();

            // load tempate materials into array
            this.currPalette = clrArray;

            // toggle states of mesh generation buttons
            ui_rdoColor.Enabled = true;
            ui_rdoNone.Enabled = true;
            ui_chkBevel.Enabled = true;
            ui_lblTrans.Enabled = true;
            ui_colorPicker.Enabled = true;
        }

        /// <summary>
        /// Starts an image load from currFileName on the UI thread. Once the bitmap opens, it
        /// disables the options, Generate, Open and drops on the text box, and shows an empty
        /// progress bar. It then empties currPixels and hands the scan to a new worker running
        /// SetPalette.
        /// </summary>
        private void loadImage()
        {
            // frees the previous image's bitmap and the file it holds
            if (this.currBitmap != null) { this.currBitmap.Dispose(); }
            // get current image P:H for pixel gridding
            try { this.currBitmap = new Bitmap(currFileName); }
            catch (ArgumentException)
            {
                // not a readable image: the panel keeps the image it shows, whose pixels currPixels holds
                currFileName = ui_txtImage.Text;
                MessageBox.Show("File was not .GIF format", "Aborting", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Size converts explicitly to Point, so X holds the width and Y the height for the
            // scan loops.
            this.currDims = (Point)currBitmap.Size;

            // disable ui controls
            ui_rdoColor.Enabled = false;
            ui_rdoNone.Enabled = false;
            ui_btnGenerate.Enabled = false;
            ui_chkBevel.Enabled = false;
            ui_lblTrans.Enabled = false;
            ui_colorPicker.Enabled = false;
            ui_btnOpen.Enabled = false;
            ui_txtImage.AllowDrop = false;

            // update general ui
            ui_txtImage.Text = currFileName;
            ui_menuBar_lblStatus.Text = "loading image";
            xButton.Enabled = true;

            // update progress bar
            this.ui_ProgressBar.Value = 0;
            ui_ProgressBar.Visible = true;

            // reset memory variables
            Array.Resize(ref this.currPixels, 0);

            // start dot resolution loading thread
            objThread = new Thread(new ThreadStart(this.SetPalette));
            // Array.Resize turns a null currPixels into an empty array, so the first load also
            // starts with a usable array. The worker starts only after that reset, so updatePixels
            // appends to the new image.
            objThread.Start();
        }

        /// <summary>
        /// Worker entry point for loading. It scans currBitmap row by row and collects each
        /// distinct color in order of first appearance, so pixels red, blue, red give [red, blue].
        /// It passes every pixel, the progress and finally the palette to the UI thread; Invoke
        /// blocks until each call has run there, so the UI receives them in scan order.
        /// </summary>
        private void SetPalette()
        {
            // init palette and color counter
            Color[] colorPalette = new Color[0];
            // Always equal to colorPalette.Length, so it is the index of the slot just added.
            int colorCounter = 0;

            // hit resdata to set colors/determine palette
            for (int Y = 0; Y < currDims.Y; Y++)
            {
                for (int X = 0; X < currDims.X; X++)
                {
                    Color currRGB = this.currBitmap.GetPixel(X, Y);
                    // Array.IndexOf uses Color equality, and colors from GetPixel compare by their
                    // ARGB value.
                    if (Array.IndexOf(colorPalette, currRGB) == -1)
                    {
                        // curr rgb not in current palette list, expand array and add it
                        Array.Resize(ref colorPalette, colorPalette.Length + 1);
                        colorPalette.SetValue(currRGB, colorCounter);
                        colorCounter++;
                    }

                    // invoke update pixel
                    this.Invoke(new SetPixelCallback(updatePixels), new object[] { currRGB });

                    // update progress bar
                    int currVal = (int)(((double)(X + 1 + (currDims.X * Y)) / (currDims.Y * currDims.X)) * 100.0);
                    this.Invoke(new SetProgCallback(updateProg), new object[] { currVal });
                }
            }

            // load color palette
            this.Invoke(new SetPaletteCallback(updatePalette), new object[] { colorPalette });
        }

        #endregion

        #region UI events

        /// <summary>
        /// formH starts at the parent's minimum height until updatePalette computes one. The status
        /// timer clears the designer's initializing text after one interval.
        /// </summary>
        private void appForm_Load(object sender, EventArgs e)
        {
            formH = this.ParentForm.MinimumSize.Height;
            ui_StatusFader.Start();
            infoForm.setMainApp(this);
        }

        /// <summary>
        /// Called by the timer and directly by xButton_Click. It stops itself after one tick,
        /// re-enables Open, drops and Generate, and disables cancel. It then reattaches the cancel
        /// Click handler, which updateProg detached at 100%.
        /// </summary>
        private void ui_ProgressBarFader_Tick(object sender, EventArgs e)
        {
            ui_ProgressBar.Visible = false;
            ui_ProgressBarFader.Enabled = false;
            ui_btnGenerate.Enabled = true;
            ui_btnOpen.Enabled = true;
            ui_txtImage.AllowDrop = true;
            xButton.Enabled = false;
            xButton.Click += new System.EventHandler(this.xButton_Click);
        }

        /// <summary>
        /// Disabling the timer on its first tick makes each Start clear the status once; the
        /// drag-drop handler calls this directly to clear the status at once.
        /// </summary>
        private void ui_StatusFader_Tick(object sender, EventArgs e)
        {
            ui_menuBar_lblStatus.Text = "";
            ui_StatusFader.Enabled = false;
        }

        /// <summary>
        /// Cancels the running worker with Thread.Abort. A null objThread throws on IsAlive, and
        /// the catch treats that as not alive, so clicks before any job do nothing. Each stream
        /// close is guarded, because a cancelled load never opened them and a save may be aborted
        /// before all four exist.
        /// </summary>
        private void xButton_Click(object sender, EventArgs e)
        {
            bool isAlive = false;
            try { isAlive = objThread.IsAlive; }
            catch { }

            if (isAlive == true)
            {
                objThread.Abort();

                // close all file streams, in case these got canceled
                try { oFileWriter.Close(); }
                catch { }
                try { oFile.Close(); }
                catch { }
                try { mFileWriter.Close(); }
                catch { }
                try { mFile.Close(); }
                catch { }

                // isLoading tells a load from a save. A cancelled load leaves a partial image, so
                // the form shrinks back and the file name and options are cleared. A cancelled
                // save keeps the loaded image.
                if (isLoading == true)
                {
                    // user canceled original image load, reset things
                    this.ParentForm.Height = this.ParentForm.MinimumSize.Height;
                    ui_colorPicker.Visible = false;
                    ui_colorPicker.Enabled = false;
                    ui_rdoColor.Enabled = false;
                    ui_rdoNone.Enabled = false;
                    ui_btnGenerate.Enabled = false;
                    ui_chkBevel.Enabled = false;
                    ui_lblTrans.Enabled = false;
                    currFileName = "";
                    ui_txtImage.Text = currFileName;
                }

                // either way reset progress bar and status text; the fader tick enables
                // Generate, which only a cancelled save leaves an image to write for
                ui_ProgressBarFader_Tick(null, null);
                ui_btnGenerate.Enabled = !isLoading;
                ui_menuBar_lblStatus.Text = "canceled";
                // Holds the canceled text for 2 seconds; updateProg resets the interval to 900 ms
                // at the next completion.
                ui_StatusFader.Interval = 2000;
                ui_StatusFader.Start();
            }
        }

        /// <summary>
        /// Marks the coming job as a save for xButton_Click, asks for a target .obj path and starts
        /// WriteOBJ on a new worker. A path with any other extension is refused.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            isLoading = false;
            
            // load save object dialog
            SaveFileDialog saveObjFile = new SaveFileDialog();
            saveObjFile.Title = "Save As .OBJ";
            saveObjFile.SupportMultiDottedExtensions = false;
            // Proposes the GIF's name with .obj, so sprite.gif gives sprite.obj.
            saveObjFile.FileName = Path.GetFileNameWithoutExtension(currFileName) + ".obj";
            saveObjFile.CheckFileExists = false;
            saveObjFile.Filter = "OBJ Files (*.obj)|*.obj";
            saveObjFile.RestoreDirectory = true;
            if (saveObjFile.ShowDialog() == DialogResult.OK)
            {
                //load save file dialog
                if (Path.GetExtension(saveObjFile.FileName).ToLower() == ".obj")
                {
                    currObjFile = saveObjFile.FileName;
                    xButton.Enabled = true;
                    // no second load or save while this one runs; ui_ProgressBarFader_Tick turns them back on
                    ui_btnGenerate.Enabled = false;
                    ui_btnOpen.Enabled = false;
                    ui_ProgressBar.Value = 0;
                    ui_ProgressBar.Visible = true;
                    ui_menuBar_lblStatus.Text = "saving mesh";
                    objThread = new Thread(new ThreadStart(this.WriteOBJ));
                    // .obj and .mtl numbers take a decimal point whatever the user's locale
                    objThread.CurrentCulture = CultureInfo.InvariantCulture;
                    objThread.Start();
                }
                else
                { MessageBox.Show("File was not .OBJ format", "Aborting", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
            }
        }

        /// <summary>
        /// The extension test rejects any non-.gif name the dialog returns. isLoading is set before
        /// loadImage so that a cancel resets the panel as it does for a load.
        /// </summary>
        private void ui_btnOpen_Click(object sender, EventArgs e)
        {
            //load open file dialog
            OpenFileDialog openImgFile = new OpenFileDialog();
            openImgFile.Title = "Choose a Sprite";
            openImgFile.CheckFileExists = true;
            openImgFile.Filter = "GIF Image File (*.gif)|*.gif";
            if (openImgFile.ShowDialog() == DialogResult.OK)
            {
                if (Path.GetExtension(openImgFile.FileName).ToLower() == ".gif")
                {
                    currFileName = openImgFile.FileName;
                    isLoading = true;
                    this.loadImage();
                }
            }
        }

        /// <summary>
        /// Both radio buttons and updatePalette call this, and it reads only the buttons' current
        /// states. With none, the form shrinks by 273, the picker's designer height, and the picker
        /// is hidden. With color, the height saved in formH is restored.
        /// </summary>
        private void trans_CheckChanged(object sender, EventArgs e) {

		    // if selecting color as transparent
            if (ui_rdoColor.Checked == true) {
				ui_colorPicker.Enabled = true;
                this.ParentForm.Height = this.formH;
				ui_colorPicker.Visible = true;
            } else if (ui_rdoNone.Checked == true) {
				ui_colorPicker.Enabled = false;
				this.ParentForm.Height = this.ParentForm.MaximumSize.Height - 273;
				ui_colorPicker.Visible = false;
            }
        }

        private void webLink_Pix_Click(object sender, EventArgs e)
        {
            // Process.Start with a URL hands it to the shell's default handler.
            Process.Start("http://www.pixeled.example");
        }

        private void webLink_Author_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.author-site.example");
        }

        /// <summary>
        /// ShowDialog is modal, so this control's window waits until the info box closes.
        /// </summary>
        private void ui_menuBar_ddInfo_Click(object sender, EventArgs e)
        {
            infoForm.ShowDialog();
        }

        /// <summary>
        /// Aborts a still-running load or save when the form closes; the catch covers a null
        /// objThread.
        /// </summary>
        private void appForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool isAlive = false;
            try { isAlive = objThread.IsAlive; }
            catch { }

            if (isAlive == true) {
                objThread.Abort();
            }
        }

        #endregion

        #region Drag /Drop Interface Handling

        /// <summary>
        /// Shared by the text box and the Open button. It allows the drop only when no worker is
        /// running and the data is exactly one .gif path. Otherwise Effect stays None and Windows
        /// Forms refuses the drop.
        /// </summary>
        private void ui_txtImage_DragEnter(object sender, DragEventArgs e)
        {
            bool isAlive = false;
            try { isAlive = objThread.IsAlive; }
            catch { }
			if ((isAlive == false) && e.Data.GetDataPresent(DataFormats.FileDrop, false)){
				string[] dropObject =(string[])e.Data.GetData(DataFormats.FileDrop);
				if((dropObject.Length == 1) && (Path.GetExtension(dropObject[0]).ToLower() == ".gif")) {
					e.Effect = DragDropEffects.All;
				}
			}
			// Brings the window forward while a file is dragged over it from another application.
			this.ParentForm.Activate();
		}

		/// <summary>
		/// Repeats the worker check from DragEnter, then loads the first dropped path. Calling the
		/// status tick first clears any leftover status text.
		/// </summary>
		private void ui_txtImage_DragDrop(object sender, DragEventArgs e)
        {
            bool isAlive = false;
            try { isAlive = objThread.IsAlive; }
            catch { }

            if (isAlive == false) {
                string[] dropObject = (string[])e.Data.GetData(DataFormats.FileDrop);
                this.currFileName = dropObject[0];
                this.ui_StatusFader_Tick(null, null);
                this.isLoading = true;
                this.loadImage();
            }
			this.ParentForm.Activate();
		}

		#endregion

		#region Callback Defs

		/// <summary>
		/// SetPaletteCallback, SetPixelCallback and SetProgCallback give the Invoke calls that move
		/// work from the worker threads to the UI thread their types.
		/// </summary>
		private delegate void SetPaletteCallback(Color[] clrArray);
		private delegate void SetPixelCallback(Color clr);
		private delegate void SetProgCallback(int val);
		private delegate void doMXSCommand(string val);  

		#endregion

    }
}
