/*
 * A grid of colored panels works as a palette. Clicking a panel moves a selection frame next to
 * it, copies its color, stores its index and shows its RGBA values in a tooltip. updateToolTips
 * refreshes every panel's tooltip and transparency image, then selects the current cell again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace pixeledCore
{
    public partial class ColorPicker : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Index into Controls of the selected cell; the constructor selects this index, so
        /// Controls must hold more than 256 entries after InitializeComponent.
        /// </summary>
        internal int currCell = 256;

        public ColorPicker()
        {
            InitializeComponent();
            
            cell_Click(Controls[currCell],null);
        }

        #region "EVENTS"
        internal void cell_Click(object sender, EventArgs e)
        {
            Panel pn = (Panel)(sender);
            Point pnPos = pn.Location;
            // Moves the frame one pixel up and left of the cell's corner.
            pnPos.Offset(-1 ,-1);

            currSelection.BackColor  = pn.BackColor ;
            currSelection.Location  = pnPos;
            currCell = Controls.IndexOf(pn);


            // Cells whose alpha is 0 get the transparent frame image.
            if (pn.BackColor.A ==0)
            {
                currSelection.BackgroundImage = global::pixeledCore.Properties.Resources.pickerFrameTrans;
            }
            else
            {
                currSelection.BackgroundImage = global::pixeledCore.Properties.Resources.pickerFrame;
            }


            ui_colorValToolTip.SetToolTip (currSelection,
                "R:  " + pn.BackColor.R +
                "\nG:  " + pn.BackColor.G +
                "\nB:  " + pn.BackColor.B +
                "\nA:  " + pn.BackColor.A );
        }
        #endregion

        internal void updateToolTips()
        {
            // The foreach casts each child control to Panel, so a child that is not a Panel would
            // throw InvalidCastException.
            foreach (Panel pn in Controls )
            {
                ui_colorValToolTip.SetToolTip (pn,
                "R:  " + pn.BackColor.R +
                "\nG:  " + pn.BackColor.G +
                "\nB:  " + pn.BackColor.B +
                "\nA:  " + pn.BackColor.A );

                if (pn.BackColor.A ==0)
                {
                    pn .BackgroundImage = global::pixeledCore.Properties.Resources.pickerTrans;
                }
                else
                {
                    pn .BackgroundImage = null ;
                }
            }

            // Selecting the cell again refreshes the frame's color, image and tooltip, which still
            // show the old color.
            cell_Click(Controls[currCell], null);
        }
    }
}
