/*
 * A Windows Forms panel that shows and loads the graphics sheets for a sprite editor, switching
 * between an SP1/SP2 view and an SP3/SP4 view. What the SP3/SP4 view shows depends on
 * Dyzen.projType: type 0 uses one 128x128 box, and other types use a 128x64 box, a per-type SP4
 * box and a box for dynamic graphics. Each load reads a .bin file and converts it with
 * SnesSystem.bytesToExGFX. It copies the result into the colors array of the box that is showing,
 * then repaints this panel and the grid g. Refresh also shares sp4D.colors with
 * Dyzen.grid1.f.colors when projType is not 0.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SnesLibrary;

namespace Dyzen_V_0._5
{
    public class gfxPanel : UserControl
    {
        /// <summary>
        /// Grid that is repainted after every successful load; it must be assigned before either
        /// load button is used.
        /// </summary>
        public grid g;
        /// <summary>
        /// Never read: when sp12 is unchecked, the code treats the SP3/SP4 view as selected.
        /// </summary>
        private RadioButton sp34;
        public RadioButton sp12;

        public gfxBox sp1;
        private OpenFileDialog openD;
        /// <summary>
        /// Color-array width (sp4SX) and height (sp4SY) for sp4D, indexed by Dyzen.projType, so
        /// projType must be 0 to 3. For type 2 with Zoom 2, this gives a 128x16 array and a 256x32
        /// box.
        /// </summary>
        private int[] sp4SX = { 1, 64, 128, 128 };
        private int[] sp4SY = { 1, 16, 16, 32 };
        public gfxBox sp3;
        public gfxBox sp3D;
        public gfxBox sp4D;
        private Panel dynPan;
        private gfxBox dynSp;
        private Label sp4;
        private Label dGraph;

        public Button sp13L;
        public Button sp24L;

        public gfxPanel()
        {
            InitializeComponent();

            sp13L.Click += sp13L_Click;
            sp24L.Click += sp24L_Click;
            sp4.Visible = false;
            dynPan.Visible = false;
            dGraph.Visible = false;
            dynSp.getT = false;
            sp1.sp34 = false;
            sp3.sp34 = true;
            sp3D.sp34 = true;
            sp4D.sp34 = true;
            sp4D.startV = 8;

            // The handler is attached after InitializeComponent has already checked sp12, so it
            // does not fire at startup; that is why the lines above hide the SP4 and dynamic
            // controls directly.
            sp12.CheckedChanged += sp12_CheckedChanged;

            sp1.commonGFX();
            sp3.commonGFX();
            sp3D.commonGFX();
            sp4D.DynamicSP4GFX();
            dynSp.DynamicGFX();
            
            sp1.startV = 0;
            sp3.startV = 0;

            // The first load writes from second index 0 and the second load writes at offset 64.
            // The converted array must therefore fit within 128 by 64 for both copies to stay in
            // range.
            sp1.colors = new int[128, 128];
            sp1.pixels = new Bitmap(256, 256);
            sp3.colors = new int[128, 128];
            sp3.pixels = new Bitmap(256, 256);
            sp3D.colors = new int[128, 64];
            sp3D.pixels = new Bitmap(256, 128);
            sp4D.colors = new int[sp4SX[Dyzen.projType], sp4SY[Dyzen.projType]];
            sp4D.pixels = new Bitmap(sp4SX[Dyzen.projType] * sp4D.Zoom, sp4SY[Dyzen.projType] * sp4D.Zoom);
            sp4D.Width = sp4SX[Dyzen.projType] * sp4D.Zoom;
            sp4D.Height = sp4SY[Dyzen.projType] * sp4D.Zoom;

            Refresh();
        }

        /// <summary>
        /// Rebuilds sp4D for the current projType and discards its old pixels. Dyzen.grid1 still
        /// holds the old array until this panel's Refresh runs again.
        /// </summary>
        public void remakeSp4()
        {
            sp4D.colors = new int[sp4SX[Dyzen.projType], sp4SY[Dyzen.projType]];
            sp4D.pixels = new Bitmap(sp4SX[Dyzen.projType] * sp4D.Zoom, sp4SY[Dyzen.projType] * sp4D.Zoom);
            sp4D.Width = sp4SX[Dyzen.projType] * sp4D.Zoom;
            sp4D.Height = sp4SY[Dyzen.projType] * sp4D.Zoom;
            sp4D.Refresh();
        }

        /// <summary>
        /// Sets which boxes are visible and the second button's caption for the selected view and
        /// projType.
        /// </summary>
        private void sp12_CheckedChanged(object sender, EventArgs e)
        {
            if (sp12.Checked)
            {
                sp3.Visible = false;
                sp3D.Visible = false;
                sp4D.Visible = false;
                sp4.Visible = false;
                dynPan.Visible = false;
                dGraph.Visible = false;

                sp1.Visible = true;

                sp24L.Text = "Load Second";
            }

            else
            {
                sp1.Visible = false;

                if (Dyzen.projType == 0)
                {
                    sp3.Visible = true;

                    sp24L.Text = "Load Second";
                }

                else
                {
                    sp3D.Visible = true;
                    sp4D.Visible = true;
                    dynPan.Visible = true;
                    dGraph.Visible = true;
                    sp4.Visible = true;

                    sp24L.Text = "Load Dynamic Graphics";
                }
            }

            Refresh();
        }

        /// <summary>
        /// Loads the second half of the SP1 or SP3 sheet, or the dynamic graphics for projType
        /// other than 0.
        /// </summary>
        private void sp24L_Click(object sender, EventArgs e)
        {

            openD.Filter = "Binary File | *.bin";

            if (openD.ShowDialog() == DialogResult.OK)
            {

                byte[] f = File.ReadAllBytes(openD.FileName);

                // The 4096-byte check applies only to the SP1 view or projType 0, so a dynamic
                // graphics file of any length is accepted.
                if ((f.Length != 4096) && ((Dyzen.projType == 0) || sp12.Checked))
                    MessageBox.Show("The GFX Size must be 4096 bytes", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                {

                    int[,] t = SnesSystem.bytesToExGFX(f);

                    if (sp12.Checked)
                    {
                        for (int k = 0; k < t.GetLength(0); k++)
                            for (int l = 0; l < t.GetLength(1); l++)
                                sp1.colors[k, l + 64] = t[k, l];
                    }

                    else
                    {
                        if (Dyzen.projType == 0)
                        {
                            for (int k = 0; k < t.GetLength(0); k++)
                                for (int l = 0; l < t.GetLength(1); l++)
                                    sp3.colors[k, l + 64] = t[k, l];
                        }

                        else
                        {
                            // dynSp is resized to the converted data. For example, a 128x32 result
                            // with Zoom 2 gives a 256x64 box, and dynPan scrolls if it is larger.
                            dynSp.colors = new int[t.GetLength(0), t.GetLength(1)];
                            dynSp.Width = t.GetLength(0) * dynSp.Zoom;
                            dynSp.Height = t.GetLength(1) * dynSp.Zoom;

                            for (int k = 0; k < t.GetLength(0); k++)
                                for (int l = 0; l < t.GetLength(1); l++)
                                    dynSp.colors[k, l] = t[k, l];
                        }
                    }

                    // This panel is refreshed first, so sp4D.colors is re-shared with the grid
                    // before the grid repaints.
                    this.Refresh();
                    g.paintGraph();
                    g.Refresh();

                }
            }
        }

        /// <summary>
        /// Loads the first half of the current sheet into columns from index 0. Unlike the second
        /// button, it requires exactly 4096 bytes in every mode.
        /// </summary>
        private void sp13L_Click(object sender, EventArgs e)
        {
            openD.Filter = "Binary File | *.bin";

            if (openD.ShowDialog() == DialogResult.OK)
            {

                byte[] f = File.ReadAllBytes(openD.FileName);

                if (f.Length != 4096)
                    MessageBox.Show("The GFX Size must be 4096 bytes", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                {

                    int[,] t = SnesSystem.bytesToExGFX(f);

                    if (sp12.Checked)
                    {
                        for (int k = 0; k < t.GetLength(0); k++)
                            for (int l = 0; l < t.GetLength(1); l++)
                                sp1.colors[k, l] = t[k, l];
                    }

                    else
                    {
                        if (Dyzen.projType == 0)
                        {
                            for (int k = 0; k < t.GetLength(0); k++)
                                for (int l = 0; l < t.GetLength(1); l++)
                                    sp3.colors[k, l] = t[k, l];
                        }

                        else
                        {
                            // sp3D.colors is 128x64, so the whole converted result fills it.
                            for (int k = 0; k < t.GetLength(0); k++)
                                for (int l = 0; l < t.GetLength(1); l++)
                                    sp3D.colors[k, l] = t[k, l];
                        }
                    }

                    this.Refresh();
                    g.paintGraph();
                    g.Refresh();

                }
            }
        }

        #region "For Project-Specific Loading/Saving"

        /// <summary>
        /// Repaints only the boxes of the current view. getTiles runs after each Refresh for sp1
        /// and sp3.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();

            if (sp12.Checked)
            {
                sp1.Refresh();
                sp1.getTiles();
            }

            else
            {
                if (Dyzen.projType == 0)
                {
                    sp3.Refresh();
                    sp3.getTiles();
                }

                else
                {
                    sp3D.Refresh();
                    sp4D.Refresh();
                    dynSp.Refresh();

                    if (Dyzen.grid1.f.colors == null)
                        Dyzen.grid1.f.colors = new colorContain();
                    // Assigns the array reference, so edits in sp4D are seen by grid1 until
                    // sp4D.colors is replaced.
                    Dyzen.grid1.f.colors.colors = sp4D.colors;
                }
            }
        }

        /// <summary>
        /// Like Refresh, but always repaints sp1 as well, whichever view is selected.
        /// </summary>
        public void refreshAll()
        {
            sp1.Refresh();
            sp1.getTiles();

            if (Dyzen.projType == 0)
            {
                sp3.Refresh();
                sp3.getTiles();
            }

            else
            {
                sp3D.Refresh();
                sp4D.Refresh();
                dynSp.Refresh();

                if (Dyzen.grid1.f.colors == null)
                    Dyzen.grid1.f.colors = new colorContain();
                Dyzen.grid1.f.colors.colors = sp4D.colors;
            }
        }

        #endregion

        #region "Code Generated by the Form Editor."

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components = null;

        /// <summary>
        /// Builds the layout: sp12 starts checked, and every box except sp1 starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.sp34 = new System.Windows.Forms.RadioButton();
            this.sp13L = new System.Windows.Forms.Button();
            this.sp12 = new System.Windows.Forms.RadioButton();
            this.openD = new System.Windows.Forms.OpenFileDialog();
            this.sp24L = new System.Windows.Forms.Button();
            this.sp4 = new System.Windows.Forms.Label();
            this.dynPan = new System.Windows.Forms.Panel();
            this.dynSp = new Dyzen_V_0._5.gfxBox();
            this.dGraph = new System.Windows.Forms.Label();
            this.sp4D = new Dyzen_V_0._5.gfxBox();
            this.sp3D = new Dyzen_V_0._5.gfxBox();
            this.sp1 = new Dyzen_V_0._5.gfxBox();
            this.sp3 = new Dyzen_V_0._5.gfxBox();
            this.dynPan.SuspendLayout();
            this.SuspendLayout();
            // 
            // sp34
            // 
            this.sp34.Appearance = System.Windows.Forms.Appearance.Button;
            this.sp34.AutoSize = true;
            this.sp34.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.sp34.FlatAppearance.BorderSize = 2;
            this.sp34.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 32, 0);
            this.sp34.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 64, 0);
            this.sp34.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 48, 0);
            this.sp34.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sp34.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.sp34.Location = new System.Drawing.Point(71, -4);
            this.sp34.Name = "sp34";
            this.sp34.Size = new System.Drawing.Size(62, 28);
            this.sp34.TabIndex = 1;
            this.sp34.Text = "SP3/SP4";
            this.sp34.UseVisualStyleBackColor = true;
            // 
            // sp13L
            // 
            this.sp13L.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.sp13L.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 32, 0);
            this.sp13L.FlatAppearance.BorderSize = 2;
            this.sp13L.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.sp13L.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.sp13L.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sp13L.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.sp13L.Location = new System.Drawing.Point(3, 43);
            this.sp13L.Name = "sp13L";
            this.sp13L.Size = new System.Drawing.Size(85, 25);
            this.sp13L.TabIndex = 4;
            this.sp13L.Text = "Load First";
            this.sp13L.UseVisualStyleBackColor = false;
            // 
            // sp12
            // 
            this.sp12.Appearance = System.Windows.Forms.Appearance.Button;
            this.sp12.AutoSize = true;
            this.sp12.Checked = true;
            this.sp12.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.sp12.FlatAppearance.BorderSize = 2;
            this.sp12.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(0, 32, 0);
            this.sp12.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 64, 0);
            this.sp12.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(0, 48, 0);
            this.sp12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sp12.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.sp12.Location = new System.Drawing.Point(3, -4);
            this.sp12.Name = "sp12";
            this.sp12.Size = new System.Drawing.Size(62, 28);
            this.sp12.TabIndex = 10;
            this.sp12.TabStop = true;
            this.sp12.Text = "SP1/SP2";
            this.sp12.UseVisualStyleBackColor = true;
            // 
            // sp24L
            // 
            this.sp24L.AutoSize = true;
            this.sp24L.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.sp24L.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 32, 0);
            this.sp24L.FlatAppearance.BorderSize = 2;
            this.sp24L.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.sp24L.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.sp24L.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sp24L.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.sp24L.Location = new System.Drawing.Point(94, 41);
            this.sp24L.Name = "sp24L";
            this.sp24L.Size = new System.Drawing.Size(85, 28);
            this.sp24L.TabIndex = 13;
            this.sp24L.Text = "Load Second";
            this.sp24L.UseVisualStyleBackColor = false;
            // 
            // sp4
            // 
            this.sp4.AutoSize = true;
            this.sp4.Location = new System.Drawing.Point(4, 210);
            this.sp4.Name = "sp4";
            this.sp4.Size = new System.Drawing.Size(26, 14);
            this.sp4.TabIndex = 15;
            this.sp4.Text = "SP4";
            // 
            // dynPan
            // 
            this.dynPan.AutoScroll = true;
            this.dynPan.Controls.Add(this.dynSp);
            this.dynPan.Location = new System.Drawing.Point(4, 327);
            this.dynPan.Name = "dynPan";
            this.dynPan.Size = new System.Drawing.Size(273, 100);
            this.dynPan.TabIndex = 14;
            // 
            // dynSp
            // 
            this.dynSp.AccessibleDescription = "Draw a GFX";
            this.dynSp.AccessibleName = "GFX Box";
            this.dynSp.Location = new System.Drawing.Point(0, 3);
            this.dynSp.Name = "dynSp";
            this.dynSp.Size = new System.Drawing.Size(256, 128);
            this.dynSp.TabIndex = 0;
            // 
            // dGraph
            // 
            this.dGraph.AutoSize = true;
            this.dGraph.Location = new System.Drawing.Point(4, 305);
            this.dGraph.Name = "dGraph";
            this.dGraph.Size = new System.Drawing.Size(95, 14);
            this.dGraph.TabIndex = 16;
            this.dGraph.Text = "Dynamic Graphics";
            // 
            // sp4D
            // 
            this.sp4D.AccessibleDescription = "Draw a GFX";
            this.sp4D.AccessibleName = "GFX Box";
            this.sp4D.Location = new System.Drawing.Point(4, 230);
            this.sp4D.Name = "sp4D";
            this.sp4D.Size = new System.Drawing.Size(256, 64);
            this.sp4D.TabIndex = 0;
            this.sp4D.Visible = false;
            // 
            // sp3D
            // 
            this.sp3D.AccessibleDescription = "Draw a GFX";
            this.sp3D.AccessibleName = "GFX Box";
            this.sp3D.Location = new System.Drawing.Point(4, 74);
            this.sp3D.Name = "sp3D";
            this.sp3D.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.sp3D.Size = new System.Drawing.Size(256, 128);
            this.sp3D.TabIndex = 0;
            this.sp3D.Visible = false;
            // 
            // sp1
            // 
            this.sp1.AccessibleDescription = "Draw a GFX";
            this.sp1.AccessibleName = "GFX Box";
            this.sp1.Location = new System.Drawing.Point(4, 75);
            this.sp1.MaximumSize = new System.Drawing.Size(256, 256);
            this.sp1.Name = "sp1";
            this.sp1.Size = new System.Drawing.Size(256, 256);
            this.sp1.TabIndex = 11;
            // 
            // sp3
            // 
            this.sp3.AccessibleDescription = "Draw a GFX";
            this.sp3.AccessibleName = "GFX Box";
            this.sp3.Location = new System.Drawing.Point(4, 74);
            this.sp3.MaximumSize = new System.Drawing.Size(256, 256);
            this.sp3.Name = "sp3";
            this.sp3.Size = new System.Drawing.Size(256, 256);
            this.sp3.TabIndex = 12;
            this.sp3.Visible = false;
            // 
            // gfxPanel
            // 
            this.AccessibleName = "gfxPanel";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.sp3);
            this.Controls.Add(this.dGraph);
            this.Controls.Add(this.sp4);
            this.Controls.Add(this.dynPan);
            this.Controls.Add(this.sp4D);
            this.Controls.Add(this.sp3D);
            this.Controls.Add(this.sp24L);
            this.Controls.Add(this.sp1);
            this.Controls.Add(this.sp12);
            this.Controls.Add(this.sp13L);
            this.Controls.Add(this.sp34);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Name = "gfxPanel";
            this.Size = new System.Drawing.Size(280, 440);
            this.dynPan.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
