/*
 * Runs the sprite editor's main window, and keeps the editing state in static fields that the
 * panels, the grid and the dialogs read from it: the sheets, grid, hitbox panel, tile size,
 * priority, accuracy, project type, selected tiles, frames and animations. The constructor builds
 * the controls, links the grid to this form and the GFX panel to the grid, and starts the project
 * with one frame taken from the grid. It attaches the handlers and then sets each combo box's
 * index, so those handlers run once and apply the defaults. Frames in `frames` and items in
 * `framesCb` are kept in the same order, because selecting an item picks the frame by its index. A
 * project opens by reading its type first, so the sheets are laid out before the XML is turned
 * back into frames.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using SnesLibrary;

namespace Dyzen_V_0._5
{
    /// <summary>
    /// The main window: the GFX sheets, the frame editor, the palette view, the hitbox panel and
    /// the editing settings that the other parts read from here.
    /// </summary>
    public class Dyzen : Form
    {
        /// <summary>
        /// These four panels and the fields below are static, so every part of the program and
        /// every window shares one copy; `InitializeComponent` assigns the panels.
        /// </summary>
        public static gfxPanel gfxPanel1;
        public static grid grid1;
        public static hitboxPanel hbp;
        /// <summary>
        /// Set to 8 or 16 by the tile size box.
        /// </summary>
        public static int tilesize = 8;
        /// <summary>
        /// Runs from 0 to 3, as the priority box's items do; 2 matches the index the constructor
        /// selects.
        /// </summary>
        public static int pri = 2;
        /// <summary>
        /// Set to `1 &lt;&lt; index` of the accuracy box, so the items 1, 2, 4, 8 and 16 give their
        /// own values; index 3 gives the starting 8.
        /// </summary>
        public static int Accuracy = 8;
        /// <summary>
        /// 0 is a normal project; 1-3 are dynamic, with the SP4 sizes of gfxPanel's tables.
        /// </summary>
        public static int projType = 0;
        /// <summary>
        /// Tiles whose `prior` follows the priority box whenever it changes.
        /// </summary>
        public static List<tile> Selectlist = new List<tile>();
        /// <summary>
        /// Index k here is item k of `framesCb`; `newFr_Click` and `openProj_Click` add to both in
        /// the same order.
        /// </summary>
        public static List<frame> frames = new List<frame>();
        public static List<animation> anims = new List<animation>();
        /// <summary>
        /// One dialog reused for every new frame name; `newFr_Click` resets it before each use.
        /// </summary>
        public textDialog tx = new textDialog();

        public Dyzen()
        {
            // Creates the static panels, which the lines below use.
            InitializeComponent();
            tx.main = this;
            // The statics outlive a window, so a new window replaces them and starts with empty
            // lists.
            frames = new List<frame>();
            anims = new List<animation>();
            Selectlist = new List<tile>();
            grid1.d = this;
            gfxPanel1.g = grid1;
            // The palette view shows rows 8-F in 8bpp form, 16 screen pixels per colour.
            palBox.Zoom = 4;
            // 64 x 32 colour cells at zoom 4 fill the 256 x 128 box exactly.
            palBox.colors = new int[64, 32];
            palBox.bpp = Bpps.Eigth;
            palBox.getT = false;
            palBox.paletteGFX();
            palBox.refreshPal();
            // The grid's own frame becomes frame 0 and combo item 0, so the selection at the end
            // of the constructor loads it.
            grid1.f.nombre = "Frame0";
            frames.Add(grid1.f);
            framesCb.Items.Add(grid1.f.nombre);
            hbp.setHitboxes(grid1.f.hitboxes);

            // The handlers are attached before the indices are set below, so setting an index runs
            // its handler and applies that default.
            loadPal.Click += loadPal_Click;
            tileSize.SelectedIndexChanged += tileSize_SelectedIndexChanged;
            priority.SelectedIndexChanged += priority_SelectedIndexChanged;
            accuracy.SelectedIndexChanged += accuracy_SelectedIndexChanged;
            mirrorX.CheckedChanged += mirror_CheckedChanged;
            mirrorY.CheckedChanged += mirror_CheckedChanged;
            projectType.SelectedIndexChanged += projectType_SelectedIndexChanged;
            framesCb.SelectedIndexChanged += framesCb_SelectedIndexChanged;
            newFr.Click += newFr_Click;
            animationsB.Click += animationsB_Click;
            saveProj.Click += saveProj_Click;
            openProj.Click += openProj_Click;

            tileSize.SelectedIndex = 0;
            priority.SelectedIndex = 2;
            accuracy.SelectedIndex = 3;
            projectType.SelectedIndex = 0;
            // Runs `framesCb_SelectedIndexChanged` for Frame0; with project type 0 nothing is done
            // to SP4.
            framesCb.SelectedIndex = 0;
        }

        public void setMP(string s)
        {
            status.Text = s;
        }

        /// <summary>
        /// The flip boxes have no handler and are private, so other code reads them only through
        /// these two getters; the mirror boxes go to the grid instead.
        /// </summary>
        public bool getFlipX()
        {
            return flipX.Checked;
        }

        public bool getFlipY()
        {
            return flipY.Checked;
        }

        /// <summary>
        /// For changes that alter what the grid draws; an accuracy change only calls `Refresh`.
        /// </summary>
        private void repaintGrid()
        {
            grid1.paintGraph();
            grid1.Refresh();
        }

        #region Settings
        private void loadPal_Click(object sender, EventArgs e)
        {
            openD.Filter = "Palette File | *.pal";
            if (openD.ShowDialog() != DialogResult.OK) return;
            byte[] b = File.ReadAllBytes(openD.FileName);
            // Any other length is refused before the palette is touched.
            if (b.Length != 768)
            {
                MessageBox.Show("The Palette Size must be 768 bytes", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The new colours reach the palette view, the sheets and then the grid.
            palette.palToPalette(b);
            palBox.refreshPal();
            gfxPanel1.refreshAll();
            repaintGrid();
        }

        private void tileSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 gives 8; the only other item, index 1, gives 16.
            tilesize = tileSize.SelectedIndex == 0 ? 8 : 16;
            gfxPanel1.refreshAll();
            repaintGrid();
        }

        /// <summary>
        /// The sheets give the priority to their tiles; the tiles already picked take it too.
        /// </summary>
        private void priority_SelectedIndexChanged(object sender, EventArgs e)
        {
            pri = priority.SelectedIndex;
            foreach (tile t in Selectlist)
                t.prior = pri;
            gfxPanel1.refreshAll();
        }

        private void accuracy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 4 gives 1 << 4 = 16; only `Refresh` follows, without `paintGraph`.
            Accuracy = 1 << accuracy.SelectedIndex;
            grid1.Refresh();
        }

        private void mirror_CheckedChanged(object sender, EventArgs e)
        {
            // Both boxes share this handler, so both axes are copied on every change.
            grid1.fx = mirrorX.Checked;
            grid1.fy = mirrorY.Checked;
            repaintGrid();
        }

        private void projectType_SelectedIndexChanged(object sender, EventArgs e)
        {
            projType = projectType.SelectedIndex;
            gfxPanel1.remakeSp4();
            // SP3/SP4 is laid out for the new type when it is next chosen.
            gfxPanel1.sp12.Checked = true;
        }
        #endregion

        #region Frames
        private void newFr_Click(object sender, EventArgs e)
        {
            tx.reset();
            if (tx.ShowDialog() != DialogResult.OK) return;
            // An empty or null name is refused and nothing is added.
            if (tx.Text1 == "" || tx.Text1 == null)
            {
                MessageBox.Show("The name is null");
                return;
            }
            // The new id is one more than the highest id in use, so ids 0, 1 and 4 give 5, even
            // though 2 and 3 are free.
            int id = 0;
            foreach (frame fr in frames)
            {
                // A name already in use stops the loop, and no frame is added.
                if (fr.nombre == tx.Text1)
                {
                    MessageBox.Show("This name is used by other frame");
                    return;
                }
                if (fr.id >= id) id = fr.id + 1;
            }
            frame nf = new frame();
            nf.nombre = tx.Text1;
            nf.id = id;
            frames.Add(nf);
            framesCb.Items.Add(nf.nombre);
            // Selecting the new item runs `framesCb_SelectedIndexChanged`, which puts the new
            // frame in the editor.
            framesCb.SelectedIndex = framesCb.Items.Count - 1;
        }

        /// <summary>
        /// Puts the chosen frame in the editor. In a dynamic project sp4D shows the frame's own
        /// SP4 graphics; a frame without them starts with an empty sheet.
        /// </summary>
        private void framesCb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means no item is selected, and then there is no frame to load.
            if (framesCb.SelectedIndex < 0) return;
            grid1.f = frames[framesCb.SelectedIndex];
            // Tiles picked in the previous frame are no longer selected.
            grid1.seleccionados = new List<tile>();
            hbp.setHitboxes(grid1.f.hitboxes);
            if (projType > 0)
            {
                if (grid1.f.colors == null) grid1.f.colors = new colorContain();
                if (grid1.f.colors.colors == null)
                {
                    gfxPanel1.remakeSp4();
                    // The frame keeps the same array that `sp4D` shows, so what is drawn on the
                    // sheet is stored in the frame.
                    grid1.f.colors.colors = gfxPanel1.sp4D.colors;
                }
                else
                {
                    // Shares the frame's stored array with `sp4D` rather than a copy, then redraws
                    // the sheet.
                    gfxPanel1.sp4D.colors = grid1.f.colors.colors;
                    gfxPanel1.sp4D.Refresh();
                }
            }
            repaintGrid();
        }
        #endregion

        private void animationsB_Click(object sender, EventArgs e)
        {
            animationDialog ad = new animationDialog();
            // The dialog gets a snapshot array of the frames but the `anims` list object itself.
            ad.frames = frames.ToArray();
            ad.anims = anims;
            ad.main = this;
            // `start` runs before the dialog is shown, after every field is set.
            ad.start();
            ad.ShowDialog(this);
        }

        #region Project Files
        private void saveProj_Click(object sender, EventArgs e)
        {
            saveD.Filter = "XML File | *.xml";
            if (saveD.ShowDialog() != DialogResult.OK) return;
            container c = new container();
            c.allFrames = frames.ToArray();
            c.animations = anims.ToArray();
            // The project type goes into the file with the frames and the animations.
            c.serializar(saveD.FileName, projType);
        }

        /// <summary>
        /// The sheets of the file's project type are cut first, so that every tile finds its
        /// graphics: SP1/SP2 for the first table, SP3 (type 0) or SP3 and SP4 (types 1-3).
        /// </summary>
        private void openProj_Click(object sender, EventArgs e)
        {
            openD.Filter = "XML File | *.xml";
            if (openD.ShowDialog() != DialogResult.OK) return;
            using (XmlReader r = XmlReader.Create(openD.FileName))
            {
                // Only the root element's `Project_Type` attribute is read here; a missing
                // attribute counts as type 0.
                r.MoveToContent();
                // Setting the index runs `projectType_SelectedIndexChanged`, but only when the
                // value changes, so a file of the current type leaves SP4 as it is.
                projectType.SelectedIndex = int.Parse(r.GetAttribute("Project_Type") ?? "0");
            }
            gfxPanel1.refreshAll();
            // Tiles are found in SP3 for type 0, and in SP3 followed by SP4 for dynamic types.
            tile[] t1 = projType == 0 ? gfxPanel1.sp3.tiles.ToArray() : gfxPanel1.sp3D.tiles.Concat(gfxPanel1.sp4D.tiles).ToArray();
            container c = container.deserializar(openD.FileName, frames, t1, gfxPanel1.sp1.tiles.ToArray());
            // The loaded lists replace the shared ones, and the combo box is rebuilt from them in
            // the same order.
            frames = c.allFrames.ToList();
            anims = c.animations.ToList();
            palBox.refreshPal();
            gfxPanel1.refreshAll();
            framesCb.Items.Clear();
            foreach (frame fr in frames)
                framesCb.Items.Add(fr.nombre);
            // Selecting item 0 loads the first frame into the grid, the hitbox panel and, for
            // dynamic types, `sp4D`.
            framesCb.SelectedIndex = 0;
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
        private System.Windows.Forms.OpenFileDialog openD;
        private System.Windows.Forms.SaveFileDialog saveD;
        private Dyzen_V_0._5.gfxBox palBox;
        private System.Windows.Forms.Button loadPal;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox tileSize;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox priority;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox accuracy;
        private System.Windows.Forms.CheckBox flipX;
        private System.Windows.Forms.CheckBox flipY;
        private System.Windows.Forms.CheckBox mirrorX;
        private System.Windows.Forms.CheckBox mirrorY;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox projectType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox framesCb;
        private System.Windows.Forms.Button newFr;
        private System.Windows.Forms.Button animationsB;
        private System.Windows.Forms.Button saveProj;
        private System.Windows.Forms.Button openProj;
        private System.Windows.Forms.Label status;

        /// <summary>
        /// The four shared panels go into static fields, so a second window would replace them for
        /// every reader.
        /// </summary>
        private void InitializeComponent()
        {
            this.openD = new System.Windows.Forms.OpenFileDialog();
            this.saveD = new System.Windows.Forms.SaveFileDialog();
            gfxPanel1 = new Dyzen_V_0._5.gfxPanel();
            grid1 = new Dyzen_V_0._5.grid();
            this.palBox = new Dyzen_V_0._5.gfxBox();
            hbp = new Dyzen_V_0._5.hitboxPanel();
            this.loadPal = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tileSize = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.priority = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.accuracy = new System.Windows.Forms.ComboBox();
            this.flipX = new System.Windows.Forms.CheckBox();
            this.flipY = new System.Windows.Forms.CheckBox();
            this.mirrorX = new System.Windows.Forms.CheckBox();
            this.mirrorY = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.projectType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.framesCb = new System.Windows.Forms.ComboBox();
            this.newFr = new System.Windows.Forms.Button();
            this.animationsB = new System.Windows.Forms.Button();
            this.saveProj = new System.Windows.Forms.Button();
            this.openProj = new System.Windows.Forms.Button();
            this.status = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // gfxPanel1
            // 
            gfxPanel1.Location = new System.Drawing.Point(3, 3);
            gfxPanel1.Name = "gfxPanel1";
            gfxPanel1.TabIndex = 0;
            // 
            // palBox
            // 
            this.palBox.Location = new System.Drawing.Point(7, 448);
            this.palBox.Name = "palBox";
            this.palBox.Size = new System.Drawing.Size(256, 128);
            this.palBox.TabIndex = 1;
            // 
            // grid1
            // 
            grid1.Location = new System.Drawing.Point(290, 3);
            grid1.Name = "grid1";
            grid1.TabIndex = 2;
            grid1.TabStop = true;
            // 
            // loadPal
            // 
            this.loadPal.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.loadPal.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 32, 0);
            this.loadPal.FlatAppearance.BorderSize = 2;
            this.loadPal.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.loadPal.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.loadPal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.loadPal.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.loadPal.Location = new System.Drawing.Point(842, 3);
            this.loadPal.Name = "loadPal";
            this.loadPal.Size = new System.Drawing.Size(170, 25);
            this.loadPal.TabIndex = 3;
            this.loadPal.Text = "Load Palette";
            this.loadPal.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(842, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 14);
            this.label1.TabIndex = 4;
            this.label1.Text = "Tile Size";
            // 
            // tileSize
            // 
            this.tileSize.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.tileSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tileSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tileSize.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.tileSize.Items.AddRange(new object[] {
            "8x8",
            "16x16"});
            this.tileSize.Location = new System.Drawing.Point(920, 32);
            this.tileSize.Name = "tileSize";
            this.tileSize.Size = new System.Drawing.Size(92, 22);
            this.tileSize.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(842, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 14);
            this.label2.TabIndex = 6;
            this.label2.Text = "Priority";
            // 
            // priority
            // 
            this.priority.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.priority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.priority.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.priority.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.priority.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.priority.Location = new System.Drawing.Point(920, 59);
            this.priority.Name = "priority";
            this.priority.Size = new System.Drawing.Size(92, 22);
            this.priority.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(842, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 14);
            this.label3.TabIndex = 8;
            this.label3.Text = "Accuracy";
            // 
            // accuracy
            // 
            this.accuracy.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.accuracy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.accuracy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.accuracy.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.accuracy.Items.AddRange(new object[] {
            "1",
            "2",
            "4",
            "8",
            "16"});
            this.accuracy.Location = new System.Drawing.Point(920, 86);
            this.accuracy.Name = "accuracy";
            this.accuracy.Size = new System.Drawing.Size(92, 22);
            this.accuracy.TabIndex = 9;
            // 
            // flipX
            // 
            this.flipX.AutoSize = true;
            this.flipX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.flipX.Location = new System.Drawing.Point(842, 114);
            this.flipX.Name = "flipX";
            this.flipX.Size = new System.Drawing.Size(60, 18);
            this.flipX.TabIndex = 10;
            this.flipX.Text = "Flip X";
            // 
            // flipY
            // 
            this.flipY.AutoSize = true;
            this.flipY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.flipY.Location = new System.Drawing.Point(920, 114);
            this.flipY.Name = "flipY";
            this.flipY.Size = new System.Drawing.Size(60, 18);
            this.flipY.TabIndex = 11;
            this.flipY.Text = "Flip Y";
            // 
            // mirrorX
            // 
            this.mirrorX.AutoSize = true;
            this.mirrorX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mirrorX.Location = new System.Drawing.Point(842, 136);
            this.mirrorX.Name = "mirrorX";
            this.mirrorX.Size = new System.Drawing.Size(80, 18);
            this.mirrorX.TabIndex = 12;
            this.mirrorX.Text = "Mirror X";
            // 
            // mirrorY
            // 
            this.mirrorY.AutoSize = true;
            this.mirrorY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mirrorY.Location = new System.Drawing.Point(920, 136);
            this.mirrorY.Name = "mirrorY";
            this.mirrorY.Size = new System.Drawing.Size(80, 18);
            this.mirrorY.TabIndex = 13;
            this.mirrorY.Text = "Mirror Y";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(842, 163);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 14);
            this.label4.TabIndex = 14;
            this.label4.Text = "Project Type";
            // 
            // projectType
            // 
            this.projectType.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.projectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.projectType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.projectType.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.projectType.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.projectType.Location = new System.Drawing.Point(920, 160);
            this.projectType.Name = "projectType";
            this.projectType.Size = new System.Drawing.Size(92, 22);
            this.projectType.TabIndex = 15;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(842, 192);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 14);
            this.label5.TabIndex = 16;
            this.label5.Text = "Frame";
            // 
            // framesCb
            // 
            this.framesCb.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.framesCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.framesCb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.framesCb.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.framesCb.Location = new System.Drawing.Point(842, 209);
            this.framesCb.Name = "framesCb";
            this.framesCb.Size = new System.Drawing.Size(170, 22);
            this.framesCb.TabIndex = 17;
            // 
            // newFr
            // 
            this.newFr.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.newFr.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 32, 0);
            this.newFr.FlatAppearance.BorderSize = 2;
            this.newFr.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.newFr.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.newFr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.newFr.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.newFr.Location = new System.Drawing.Point(842, 236);
            this.newFr.Name = "newFr";
            this.newFr.Size = new System.Drawing.Size(170, 25);
            this.newFr.TabIndex = 18;
            this.newFr.Text = "New Frame";
            this.newFr.UseVisualStyleBackColor = false;
            // 
            // animationsB
            // 
            this.animationsB.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.animationsB.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 32, 0);
            this.animationsB.FlatAppearance.BorderSize = 2;
            this.animationsB.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.animationsB.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.animationsB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.animationsB.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.animationsB.Location = new System.Drawing.Point(842, 356);
            this.animationsB.Name = "animationsB";
            this.animationsB.Size = new System.Drawing.Size(170, 25);
            this.animationsB.TabIndex = 20;
            this.animationsB.Text = "Animations";
            this.animationsB.UseVisualStyleBackColor = false;
            // 
            // saveProj
            // 
            this.saveProj.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.saveProj.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 32, 0);
            this.saveProj.FlatAppearance.BorderSize = 2;
            this.saveProj.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.saveProj.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.saveProj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.saveProj.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.saveProj.Location = new System.Drawing.Point(842, 388);
            this.saveProj.Name = "saveProj";
            this.saveProj.Size = new System.Drawing.Size(170, 25);
            this.saveProj.TabIndex = 21;
            this.saveProj.Text = "Save Project";
            this.saveProj.UseVisualStyleBackColor = false;
            // 
            // openProj
            // 
            this.openProj.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.openProj.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 32, 0);
            this.openProj.FlatAppearance.BorderSize = 2;
            this.openProj.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(56, 56, 56);
            this.openProj.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.openProj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.openProj.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.openProj.Location = new System.Drawing.Point(842, 420);
            this.openProj.Name = "openProj";
            this.openProj.Size = new System.Drawing.Size(170, 25);
            this.openProj.TabIndex = 22;
            this.openProj.Text = "Open Project";
            this.openProj.UseVisualStyleBackColor = false;
            // 
            // hbp
            // 
            hbp.Location = new System.Drawing.Point(842, 270);
            hbp.Name = "hbp";
            hbp.TabIndex = 19;
            // 
            // status
            // 
            this.status.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(1018, 20);
            this.status.TabIndex = 23;
            this.status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Dyzen
            // 
            this.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.ClientSize = new System.Drawing.Size(1018, 600);
            this.Controls.Add(gfxPanel1);
            this.Controls.Add(grid1);
            this.Controls.Add(this.palBox);
            this.Controls.Add(hbp);
            this.Controls.Add(this.loadPal);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tileSize);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.priority);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.accuracy);
            this.Controls.Add(this.flipX);
            this.Controls.Add(this.flipY);
            this.Controls.Add(this.mirrorX);
            this.Controls.Add(this.mirrorY);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.projectType);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.framesCb);
            this.Controls.Add(this.newFr);
            this.Controls.Add(this.animationsB);
            this.Controls.Add(this.saveProj);
            this.Controls.Add(this.openProj);
            this.Controls.Add(this.status);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.Name = "Dyzen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dyzen";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
