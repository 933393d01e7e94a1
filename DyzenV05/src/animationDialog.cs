/*
 * Lets the user build named animations out of a fixed set of frames and preview them in a zoomable
 * box with per-frame flips and timed playback. start() must run after frames and anims are set: it
 * sizes the window from the tiles' positions and prebuilds, for every frame, four flip variants at
 * four zoom levels in bps, and getBP picks one of those by frame, flip and zoom. The combo boxes
 * mirror the lists by index (curAn to anims, curFr to curAnimat.frames, allFr to frames), and most
 * handlers depend on that. A Timer moves curSel forward or backward while isPlaying is set, and
 * the other handlers skip redrawing during playback. Accept hands the anims list to Dyzen.anims
 * and hides the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SnesLibrary;

namespace Dyzen_V_0._5
{
    public class animationDialog : System.Windows.Forms.Form
    {
        #region Variables
        /// <summary>
        /// Source frames; bps and cols are keyed by a frame's position here, and getBP finds that
        /// position by matching ids.
        /// </summary>
        public frame[] frames;
        /// <summary>
        /// Colour and palette grids per frame and flip variant, len * 4 entries laid out like the
        /// first four blocks of bps.
        /// </summary>
        public colorContain[] cols;
        public int[] palets;
        //Posiciones Actuales
        private int minX = Int32.MaxValue;
        private int maxX = Int32.MinValue;
        private int minY = Int32.MaxValue;
        private int maxY = Int32.MinValue;
        /// <summary>
        /// The box above widened to also hold the mirrored tile positions; its minimum is the
        /// origin for pixel offsets in start().
        /// </summary>
        private int minXr = Int32.MaxValue;
        private int maxXr = Int32.MinValue;
        private int minYr = Int32.MaxValue;
        private int maxYr = Int32.MinValue;
        /// <summary>
        /// Current pixel scale; start() sizes the box with it, and zoom_SelectedIndexChanged keeps
        /// it equal to zoomFactors[zoom.SelectedIndex].
        /// </summary>
        public int Zoom = 2;//Zoom
        /// <summary>
        /// Indexed by zoom.SelectedIndex; index z matches the bps block scaled by the same factor,
        /// so index 2 means the 4x bitmaps.
        /// </summary>
        private int[] zoomFactors = new int[] { 1, 2, 4, 8 };//Valores de zoom
        /// <summary>
        /// Milliseconds per frame time unit for each speed index; the timer interval is this times
        /// the frame's tiempo, so index 3 (x1) with tiempo 4 gives 68 ms.
        /// </summary>
        private int[] intervals = new int[] { 133, 67, 33, 17, 8, 4, 2 };
        //Dialogo de Texto
        public textDialog tx = new textDialog();
        //Bitmaps
        public Bitmap[] bps;
        //Lista de Animaciones
        public System.Collections.Generic.List<animation> anims = new System.Collections.Generic.List<animation>();
        //Animación Actual
        public animation curAnimat;
        /// <summary>
        /// Index into curAnimat.frames of the frame shown while stepping or playing; separate from
        /// the curFr selection.
        /// </summary>
        public int curSel = 0;
        /// <summary>
        /// While true the timer owns the preview, so flip and selection handlers update data but do
        /// not redraw.
        /// </summary>
        public bool isPlaying = false;
        /// <summary>
        /// Playback direction read by tim_Tick: true steps forward (Play), false backward (Inv.
        /// Play).
        /// </summary>
        public bool commonPlay = true;
        public bool first = false;
        //Ventana de Donde Proviene el Llamado
        public System.Windows.Forms.Form main;
        #endregion

        private Button prevFr;
        private System.Windows.Forms.Button nextFr;
        private System.Windows.Forms.Button invPlay;
        private System.Windows.Forms.Button play;
        private System.Windows.Forms.Button pause;
        private System.Windows.Forms.Button stop;
        private System.Windows.Forms.Button newAn;
        private System.Windows.Forms.Button chNam;
        private System.Windows.Forms.Button delAn;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox curAn;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox curFr;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox spd;
        private System.Windows.Forms.Label label5;
        private NumericUpDown newFrT;
        private System.Windows.Forms.Label label3;
        private ComboBox allFr;
        private System.Windows.Forms.Label label4;
        private NumericUpDown curFrT;
        private System.Windows.Forms.Label label2;
        private ComboBox zoom;
        private System.Windows.Forms.Label label6;
        private RadioButton ononce;
        private RadioButton con;
        private Button addFr;
        private Button delFr;
        /// <summary>
        /// Preview box that draws whatever bitmap is placed in its pixels field.
        /// </summary>
        private gfxBox shower;
        /// <summary>
        /// Ticks drive tim_Tick; its Interval is reset on every tick from the shown frame's time.
        /// </summary>
        private System.Windows.Forms.Timer tim;
        private System.Windows.Forms.Button canc;
        private System.Windows.Forms.Button acp;
        private Label label7;
        private ColorDialog colorD;
        private PictureBox back;
        /// <summary>
        /// Flip boxes for the selected frame of the current animation; changing them writes
        /// flipY/flipX onto that frame.
        /// </summary>
        private CheckBox fy;
        private CheckBox fx;
        /// <summary>
        /// Flip choices for the next added frame; addFr_Click copies them into fy/fx, which stores
        /// them on the new frame.
        /// </summary>
        private CheckBox fy1;
        private CheckBox fx1;
        private System.ComponentModel.IContainer components = null;

        #region Constructor
        public animationDialog()
        {
            // Handlers are attached only after the starting values below are set, so those
            // assignments do not run them before start() has built cols and bps.
            InitializeComponent();
            // Gives the name dialog a reference back to this form.
            tx.main = this;
            this.back.DoubleClick += new EventHandler(this.back_DoubleClick);
            
            // Both frame-time boxes start at 2, before their ValueChanged handlers are attached.
            curFrT.Value = 2;
            newFrT.Value = 2;
            this.newFrT.ValueChanged += new EventHandler(this.newFrT_ValueChanged);
            // Speed index 3 is the x1 entry, 17 ms per time unit.
            this.spd.SelectedIndex = 3;
            shower.getT = false;
            shower.bpp = Bpps.Two;
            this.acp.Click += new EventHandler(this.acp_Click);
            // Zoom index 1 (x2) matches the initial Zoom of 2, and zoomear is not run because its
            // handler is attached later.
            this.zoom.SelectedIndex = 1;
            this.newAn.Click += new EventHandler(this.newAn_Click);
            this.chNam.Click += new EventHandler(this.chNam_Click);
            this.delAn.Click += new EventHandler(this.delAn_Click);
            this.curAn.SelectedIndexChanged += new System.EventHandler(this.curAn_SelectedIndexChanged);
            this.con.CheckedChanged += new EventHandler(this.con_CheckedChanged);
            this.addFr.Click += new EventHandler(this.addFr_Click);
            this.delFr.Click += new EventHandler(this.delFr_Click);
            this.curFrT.ValueChanged += new EventHandler(this.curFrT_ValueChanged);
            this.curFr.SelectedIndexChanged += new EventHandler(this.curFr_SelectedIndexChanged);
            this.zoom.SelectedIndexChanged += new EventHandler(this.zoom_SelectedIndexChanged);
            this.nextFr.Click += new System.EventHandler(this.nextFr_Click);
            this.prevFr.Click += new EventHandler(this.prevFr_Click);
            this.tim.Tick += new EventHandler(this.tim_Tick);
            this.play.Click += new EventHandler(this.play_Click);
            this.invPlay.Click += new EventHandler(this.invPlay_Click);
            this.pause.Click += new EventHandler(this.pause_Click);
            this.stop.Click += new EventHandler(this.stop_Click);
            this.fx.CheckedChanged += new EventHandler(this.fx_CheckedChanged);
            this.fy.CheckedChanged += new EventHandler(this.fy_CheckedChanged);
        }
        #endregion


        private void fx_CheckedChanged(object sender, EventArgs e)
        {
            // Requires an animation and a selected frame. The flag is also written when
            // curFr_SelectedIndexChanged or addFr_Click sets the box, and the redraw uses the
            // current state of both boxes.
            if (curAnimat == null || curFr.SelectedIndex < 0) return;
            curAnimat.frames[curFr.SelectedIndex].flipX = fx.Checked;
            if (isPlaying) return;
            shower.pixels = getBP(curFr.SelectedIndex, fx.Checked, fy.Checked);
            shower.Refresh();
        }

        private void fy_CheckedChanged(object sender, EventArgs e)
        {
            if (curAnimat == null || curFr.SelectedIndex < 0) return;
            // Same as the X flip: stores the flag on the selected frame and redraws only when
            // paused.
            curAnimat.frames[curFr.SelectedIndex].flipY = fy.Checked;
            if (isPlaying) return;
            shower.pixels = getBP(curFr.SelectedIndex, fx.Checked, fy.Checked);
            shower.Refresh();
        }

        private void newFrT_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the new-frame time between 1 and 255; assigning Value raises this handler once
            // more, and that pass finds the value in range.
            if (newFrT.Value > 255) newFrT.Value = 255;
            else if(newFrT.Value<1)newFrT.Value = 1;
        }

        #region Eventos
        private void back_DoubleClick(object sender, EventArgs e)
        {
            // Reset clears the last choice; the old brush is disposed before the preview gets a
            // new one in the picked colour.
            colorD.Reset();
            if (colorD.ShowDialog() != DialogResult.OK) return;
            back.BackColor = colorD.Color;
            shower.backgroundcol.Dispose();
            shower.backgroundcol = new SolidBrush(back.BackColor);
            shower.Refresh();
        }
        //Nueva Animación
        private void newAn_Click(object sender, EventArgs e)
        {
            // Creates an animation whose name must be non-empty and not used by any existing
            // animation (exact, case-sensitive match).
            tx.reset();
            if (tx.ShowDialog() != DialogResult.OK) return;
            if (tx.Text1 == "" || tx.Text1 == null)
            {
                MessageBox.Show("The name is null");
                return;
            }
            // Linear scan over every animation for a name clash.
            using (System.Collections.Generic.IEnumerator<animation> t = anims.GetEnumerator())
            {
                t.Reset();
                while (t.MoveNext())
                {
                    if (t.Current.name == tx.Text1)
                    {
                        MessageBox.Show("This name is used by other frame");
                        return;
                    }
                }
            }
            // The new animation takes the loop mode from the Continue radio and is appended to
            // anims and curAn at the same position, keeping the two indexes aligned.
            animation an1 = new animation();
            an1.name = tx.Text1;
            an1.continues = con.Checked;
            anims.Add(an1);
            curAn.Items.Add(tx.Text1);
            // Selecting the new entry runs curAn_SelectedIndexChanged, which loads its empty frame
            // list.
            curAn.SelectedIndex = curAn.Items.Count - 1;
            spd.SelectedIndex = 3;
            curAnimat = an1;            
        }
        //Cambiar Nombre de la Animación
        private void chNam_Click(object sender, EventArgs e)
        {
            // Renames the current animation with the same checks as creation; the current
            // animation's own name also counts as taken.
            if (curAnimat == null) return;
            tx.reset();
            if (tx.ShowDialog() != DialogResult.OK) return;
            if (tx.Text1 == "" || tx.Text1 == null)
            {
                MessageBox.Show("The name is null");
                return;
            }
            using (System.Collections.Generic.IEnumerator<animation> t = anims.GetEnumerator())
            {
                t.Reset();
                while (t.MoveNext())
                {
                    if (t.Current.name == tx.Text1)
                    {
                        MessageBox.Show("This name is used by other Animation");
                        return;
                    }
                }
            }
            curAnimat.name = tx.Text1;
            // The combo entry is replaced in place so curAn indexes still match anims.
            curAn.Items[curAn.SelectedIndex] = tx.Text1;            
        }
        //Eliminar Animación
        private void delAn_Click(object sender, EventArgs e)
        {
            // Removes the animation from anims and curAn at the same index, then selects the entry
            // before it; removing the first leaves -1, which curAn_SelectedIndexChanged treats as
            // no animation.
            if (curAnimat == null) return;
            anims.Remove(curAnimat);
            int curSy = curAn.SelectedIndex;
            curAn.Items.RemoveAt(curSy);
            curSy--;
            curAn.SelectedIndex = curSy;            
        }
        //Cambiar la Animación Actual
        private void curAn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No selection: clear the current animation and the frame combo.
            if (curAn.SelectedIndex < 0)
            {
                curAnimat = null;
                curAn.Text = "";
                curFr.Items.Clear();
                curFr.Text = "";
            }
            else
            {
                // curAn indexes map straight into anims. The frame combo is refilled in frame
                // order, and selecting entry 0 runs curFr_SelectedIndexChanged, which loads that
                // frame's settings and draws it.
                curAnimat = anims[curAn.SelectedIndex];
                curFr.Items.Clear();
                foreach (frame fr in curAnimat.frames)
                {
                    curFr.Items.Add(fr.nombre);
                }
                if (curFr.Items.Count >= 1) curFr.SelectedIndex = 0;
                else curFr.Text = "";
                // Setting the radios runs con_CheckedChanged, which writes the same value back.
                con.Checked = curAnimat.continues;
                ononce.Checked = !curAnimat.continues;
            }
        }
        //Tomar la Imagen Con El Zoom Adecuado
        Bitmap getBP(int i, bool ffx,bool ffy)
        {
            // Finds the frame's position j in frames by id, then picks from bps at j + len * flip
            // + 4 * len * zoomIndex, with flip 1 for X, 2 for Y, 3 for both. With 5 frames, j = 2,
            // X flip only and zoom index 1, that is 2 + 5 + 20 = 27, the 2x X-flipped bitmap.
            int j = 0;
            for (j = 0; j < frames.Length; j++)
            {
                if (frames[j].id == curAnimat.frames[i].id) break;
            }
            int k = 0;
            if (ffx) k = 1;
            if (ffy) k = k + 2;
            int c = frames.Length;
            return bps[j + c * k + 4 * c * zoom.SelectedIndex];
        }
        //Continuar Animación
        private void con_CheckedChanged(object sender, EventArgs e)
        {
            // Stores the loop mode; con and ononce are the two radios in one group, so choosing
            // Only Once also runs this with con unchecked.
            if (curAnimat == null) return;
            curAnimat.continues = con.Checked;
        }
        //Cambiar Zoom
        private void zoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads the zoom index rather than Zoom, so both stay in step.
            Zoom = zoomFactors[zoom.SelectedIndex];
            zoomear();
        }
        #region CurFrame
        private void nextFr_Click(object sender, EventArgs e)
        {
            // Steps curSel forward with wrap-around, only while paused; the curFr selection is
            // left unchanged, and each frame's stored flips are used.
            if (curAnimat == null) return;
            if (curAnimat.frames.Count < 1) return;
            if (isPlaying) return;
            curSel++;
            if (curSel >= curAnimat.frames.Count) curSel = 0;
            shower.pixels = getBP(curSel, curAnimat.frames[curSel].flipX, curAnimat.frames[curSel].flipY);
            shower.Refresh();
        }

        private void prevFr_Click(object sender, EventArgs e)
        {
            // Steps curSel backward, wrapping from 0 to the last frame.
            if (curAnimat == null) return;
            if (curAnimat.frames.Count < 1) return;
            if (isPlaying) return;
            curSel--;
            if (curSel < 0) curSel = curAnimat.frames.Count - 1;
            shower.pixels = getBP(curSel, curAnimat.frames[curSel].flipX, curAnimat.frames[curSel].flipY);
            shower.Refresh();
        }
        #endregion
        #region ControllerAnim
        private void tim_Tick(object sender, EventArgs e)
        {
            // Runs only during playback with at least one frame.
            if (curAnimat == null) return;
            if (curAnimat.frames.Count < 1) return;
            if (isPlaying)
            {
                if (commonPlay)
                {
                    // Forward: at the end, Continue wraps to frame 0, while Only Once holds the
                    // last frame and keeps redrawing it on each tick. The next interval uses the
                    // time of the frame now shown, so speed x1 (17) with tiempo 3 waits 51 ms.
                    curSel++;
                    if (curSel >= curAnimat.frames.Count) 
                    {
                        if (con.Checked) curSel = 0;
                        else curSel = curAnimat.frames.Count - 1;
                    }
                    tim.Interval = intervals[spd.SelectedIndex] * curAnimat.frames[curSel].tiempo;
                }
                else
                {
                    // Backward: curSel is first pulled back into range in case frames were
                    // deleted, then wraps to the last frame or holds at 0.
                    curSel--;
                    if (curSel >= curAnimat.frames.Count) curSel = curAnimat.frames.Count - 1;
                    if (curSel < 0)
                    {
                        if (con.Checked) curSel = curAnimat.frames.Count - 1;
                        else curSel = 0;
                    }
                    // The wait uses the time of the frame before curSel, wrapping; with 3 frames
                    // and curSel 0 it is frame 2.
                    int prevFrame = curSel - 1;
                    if (prevFrame < 0) prevFrame = curAnimat.frames.Count - 1;
                    tim.Interval = intervals[spd.SelectedIndex] * curAnimat.frames[prevFrame].tiempo;
                }
                // Draws the new frame with its own stored flips.
                shower.pixels = getBP(curSel, curAnimat.frames[curSel].flipX, curAnimat.frames[curSel].flipY);
                shower.Refresh();
            }
        }

        private void play_Click(object sender, EventArgs e)
        {
            // Starts forward playback from the current curSel. Stop and Pause sit where Play and
            // Inv. Play sit, so the buttons swap in place.
            if (curAnimat == null) return;
            if (curAnimat.frames.Count < 1) return;
            if (isPlaying) return;
            commonPlay = true;
            isPlaying = true;
            stop.Enabled = true;
            stop.Visible = true;
            pause.Enabled = true;
            pause.Visible = true;
            play.Visible = false;
            play.Enabled = false;
            invPlay.Visible = false;
            invPlay.Enabled = false;
            tim.Start();
        }

        private void invPlay_Click(object sender, EventArgs e)
        {
            // Same as Play, but the timer steps backward.
            if (curAnimat == null) return;
            if (curAnimat.frames.Count < 1) return;
            if (isPlaying) return;
            commonPlay = false;
            isPlaying = true;
            stop.Enabled = true;
            stop.Visible = true;
            pause.Enabled = true;
            pause.Visible = true;
            play.Visible = false;
            play.Enabled = false;
            invPlay.Visible = false;
            invPlay.Enabled = false;
            tim.Start();
        }

        private void pause_Click(object sender, EventArgs e)
        {
            // Pauses and keeps curSel, so Play or Next continue from that frame.
            if (curAnimat == null) return;
            if (curAnimat.frames.Count < 1) return;
            if (!isPlaying) return;
            stopTimer();
        }

        void stopTimer()
        {
            // Shared by Pause and Stop: clears the playing flag, swaps the buttons back and halts
            // the timer.
            isPlaying = false;
            stop.Enabled = false;
            stop.Visible = false;
            pause.Enabled = false;
            pause.Visible = false;
            play.Visible = true;
            play.Enabled = true;
            invPlay.Visible = true;
            invPlay.Enabled = true;
            tim.Stop();
        }

        private void stop_Click(object sender, EventArgs e)
        {
            // Stops playback and resets curSel to 0, but shows the frame selected in curFr, not
            // frame 0.
            if (curAnimat == null) return;
            if (curAnimat.frames.Count < 1) return;
            if (!isPlaying) return;
            stopTimer();
            curSel = 0;
            if (curFr.SelectedIndex < 0) return;
            shower.pixels = getBP(curFr.SelectedIndex, curAnimat.frames[curFr.SelectedIndex].flipX, curAnimat.frames[curFr.SelectedIndex].flipY);
            shower.Refresh();
        }
        #endregion
        #region AllFrames
        private void addFr_Click(object sender, EventArgs e)
        {
            // Inserts a clone of the frame chosen in allFr just after the selected frame, or at 0
            // when nothing is selected (-1 + 1). The clone gets the animation name, the current
            // frame count and the new-frame time. The combo entry goes in at the same index to
            // keep indexes aligned.
            if (curAnimat == null) return;
            curAnimat.frames.Insert(Math.Max(curFr.SelectedIndex + 1, 0), frames[allFr.SelectedIndex].clone(curAnimat.name, curAnimat.frames.Count, (int)newFrT.Value));
            curFr.Items.Insert(Math.Max(curFr.SelectedIndex + 1, 0), curAnimat.frames[curFr.SelectedIndex + 1].nombre);
            // Selecting the new entry loads its values through curFr_SelectedIndexChanged. The
            // three lines after it then set time and flips from the new-frame controls, and their
            // handlers store them on the new frame.
            curFr.SelectedIndex += 1;
            curFrT.Value = newFrT.Value;
            fx.Checked = fx1.Checked;
            fy.Checked = fy1.Checked;

        }

        private void delFr_Click(object sender, EventArgs e)
        {
            // Removes the selected frame from the animation and the combo at the same index, then
            // selects the one before it; at the first frame the index becomes -1 and the text is
            // cleared.
            if (curAn.Items.Count < 1 || curFr.SelectedIndex < 0) return;
            int curSe = curFr.SelectedIndex;
            curAnimat.frames.RemoveAt(curSe);
            curFr.Items.RemoveAt(curSe);
            curFr.SelectedIndex = curSe - 1;
            if (curSe - 1 < 0) curFr.Text = "";
        }
        #endregion
        #region CurFrame Time
        private void curFrT_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the frame time between 1 and 255, then stores it on the selected frame.
            // Loading a frame's time from curFr_SelectedIndexChanged writes the same value back.
            if (curFrT.Value > 255) curFrT.Value = 255;
            else if (curFrT.Value < 1) curFrT.Value = 1;
            if (curAnimat == null) return;
            if (curAnimat.frames.Count > 0 && curFr.SelectedIndex >= 0) curAnimat.frames[curFr.SelectedIndex].tiempo = (int)curFrT.Value;
        }
        #endregion
        private void curFr_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A negative index means nothing is selected.
            if (curFr.SelectedIndex < 0) return;
            // Setting these controls runs their handlers, which write the same values back to the
            // frame.
            curFrT.Value = curAnimat.frames[curFr.SelectedIndex].tiempo;
            fx.Checked = curAnimat.frames[curFr.SelectedIndex].flipX;
            fy.Checked = curAnimat.frames[curFr.SelectedIndex].flipY;
            if (isPlaying) return;
            // When paused, draws the selected frame and moves curSel to it, so Next and Prev step
            // from here.
            shower.pixels = getBP(curFr.SelectedIndex, curAnimat.frames[curFr.SelectedIndex].flipX, curAnimat.frames[curFr.SelectedIndex].flipY);
            curSel = curFr.SelectedIndex;
            shower.Refresh();
        }
        //Aceptar Cambios
        private void acp_Click(object sender, EventArgs e)
        {
            // Dyzen.anims receives the same list object, not a copy. The dialog is hidden rather
            // than closed, and the calling form is shown again.
            Dyzen.anims = anims;
            this.DialogResult = DialogResult.OK;
            this.Visible = false;
            if (main != null) main.Show();

        }
        #endregion

        #region Métodos
        //Resetear Animaciones
        public void resetAllFr()
        {
            // start() appends to allFr and curAn without clearing them, so this empties both
            // between runs.
            allFr.Items.Clear();
            curAn.Items.Clear();
        }
        //Inicar el dialogo
        public void start()
        {
            // Rebuilds everything the preview needs. It finds the tiles' bounding box, widens it
            // to fit copies mirrored about the average tile centre, sizes the window, builds each
            // frame's four flip variants as colour grids and bitmaps with 2x, 4x and 8x copies,
            // and then fills the combos.
            minX = Int32.MaxValue;
            maxX = Int32.MinValue;
            minY = Int32.MaxValue;
            maxY = Int32.MinValue;
            System.Collections.Generic.IEnumerator<tile> en;
            //Calcular el Máximo y el Mínimo
            for (int i = 0; i < frames.Length; i++)
            {
                // Scans every tile of every frame for the extreme x and y positions.
                en = frames[i].tiles.GetEnumerator();
                en.Reset();


                while (en.MoveNext())
                {
                    if (en.Current.x > maxX) maxX = en.Current.x;
                    if (en.Current.y > maxY) maxY = en.Current.y;
                    if (en.Current.x < minX) minX = en.Current.x;
                    if (en.Current.y < minY) minY = en.Current.y;
                }
            }

            //Centrar Frames
            int centerX = 0;
            int centerY = 0;
            int tileCount = 0;

            // The centre is averaged over every tile in Dyzen.frames, not the frames field; with
            // no tiles tileCount stays 0 and the centre stays at 0,0.
            foreach (frame fr in Dyzen.frames) 
            {
                foreach (tile tl in fr.tiles) 
                {
                    centerX = centerX + tl.x;
                    centerY = centerY + tl.y;
                    tileCount++;
                }
            }
            // Integer division truncates the average.
            if (tileCount != 0)
            {
                centerX /= tileCount;
                centerY /= tileCount;
            }

            // Starts from the raw box and grows it to fit each mirrored position 2 * centre -
            // position.
            minXr = minX;
            maxXr = maxX;
            minYr = minY;
            maxYr = maxY;

            foreach (frame fr in frames) 
            {
                foreach (tile tl in fr.tiles) 
                {
                    if (minXr > 2 * centerX - tl.x) minXr = (2 * centerX - tl.x);
                    if (maxXr < 2 * centerX - tl.x) maxXr = (2 * centerX - tl.x);
                    if (minYr > 2 * centerY - tl.y) minYr = (2 * centerY - tl.y);
                    if (maxYr < 2 * centerY - tl.y) maxYr = (2 * centerY - tl.y);
                }
            }

            //Anchos y Largos Máximos
            int boxWidth = maxXr + Dyzen.tilesize * Zoom - minXr;
            // Span plus one tile scaled by Zoom. With minXr 0, maxXr 48, a tile size of 8 and Zoom
            // 2, the width is 48 + 16 - 0 = 64 screen pixels, or 32 bitmap pixels.
            int boxHeight = maxYr + Dyzen.tilesize * Zoom - minYr;

            //Tamaño de la Ventana
            this.Width = Math.Max(boxWidth, panel1.Width) + 16;
            // The window is at least as wide as the control panel, with the preview box on top and
            // the panel below it.
            this.Height = panel1.Height + boxHeight + 56;
            //Tamaño de la ventana de mostrar los frames
            shower.Location = new Point((this.Width - boxWidth) / 2, 8);
            shower.Width = boxWidth;
            shower.Height = boxHeight;
            shower.backgroundcol = new SolidBrush(back.BackColor);
            //Ubicar los botones debajo de el recuadro de los frames
            panel1.Location = new Point((this.Width - panel1.Width) / 2, boxHeight + 16);

            //Centramiento
            int len = frames.Length;
            // Four flip variants per frame in cols; bps adds four zoom levels, 16 per frame.
            // Bitmaps from an earlier run are disposed before the array is replaced.
            cols = new colorContain[len * 4];
            if (bps != null) foreach (Bitmap old in bps) old.Dispose();
            bps = new Bitmap[len * 16];
            int cx = 0;
            int cy = 0;

            for (int j = 0; j < len; j++)
            {
                // Grids are in unscaled pixels, the box size divided by Zoom.
                cols[j] = new colorContain();
                cols[j].colors = new int[boxWidth / Zoom, boxHeight / Zoom];
                cols[j].palettes = new int[boxWidth / Zoom, boxHeight / Zoom];
                cols[j + len] = new colorContain();
                cols[j + len].colors = new int[boxWidth / Zoom, boxHeight / Zoom];
                cols[j + len].palettes = new int[boxWidth / Zoom, boxHeight / Zoom];
                cols[j + 2 * len] = new colorContain();
                cols[j + 2 * len].colors = new int[boxWidth / Zoom, boxHeight / Zoom];
                cols[j + 2 * len].palettes = new int[boxWidth / Zoom, boxHeight / Zoom];
                cols[j + 3 * len] = new colorContain();
                cols[j + 3 * len].colors = new int[boxWidth / Zoom, boxHeight / Zoom];
                cols[j + 3 * len].palettes = new int[boxWidth / Zoom, boxHeight / Zoom];
                en = frames[j].tiles.GetEnumerator();
                en.Reset();
                while (en.MoveNext())
                {
                    cx = en.Current.x;
                    cy = en.Current.y;
                    // The mirrored copy uses the opposite of each tile's own flip flags.
                    bool mirrorFlipX = !en.Current.flipx;
                    bool mirrorFlipY = !en.Current.flipy;
                    // The mirrored position reflects the tile about the average tile centre
                    // (centerX, centerY), so 2 * centerX - x; with centerX = 40 and x = 50 the
                    // mirrored x is 30.
                    cx = (2 * centerX - cx);
                    cy = (2 * centerY - cy);
                    for (int k = 0; k < Dyzen.tilesize; k++)
                    {
                        for (int f = 0; f < Dyzen.tilesize; f++)
                        {

                            // Bitmap column of the original copy: the tile's offset from the box
                            // origin divided by Zoom, plus k. A flipped tile reads its columns in
                            // reverse. With x = 40, minXr = 8 and Zoom 2 the offset is 16, so k =
                            // 3 lands at 19, or at 16 + 8 - 3 - 1 = 20 when flipped with tile size
                            // 8.
                            int k1 = (k + (en.Current.x - minXr) / Zoom);
                            if (en.Current.flipx) k1 = (en.Current.x - minXr) / Zoom + Dyzen.tilesize - k - 1;
                            int f1 = (f + (en.Current.y - minYr) / Zoom);
                            if (en.Current.flipy) f1 = (en.Current.y - minYr) / Zoom + Dyzen.tilesize - f - 1;
                            // k2 and f2 are the same pixel placed at the mirrored tile position.
                            int k2 = (k + (cx - minXr) / Zoom);
                            if (mirrorFlipX) k2 = (cx - minXr) / Zoom + Dyzen.tilesize - k - 1;
                            int f2 = (f + (cy - minYr) / Zoom);
                            if (mirrorFlipY) f2 = (cy - minYr) / Zoom + Dyzen.tilesize - f - 1;
                            // For project type 0 the tile's own colour grid is used, and colour 0
                            // is skipped so earlier tiles show through.
                            if (Dyzen.projType == 0)
                            {
                                if (en.Current.colors.colors[k, f] != 0)
                                {
                                    cols[j].colors[k1, f1] = en.Current.colors.colors[k, f];
                                    cols[j + len].colors[k2, f1] = en.Current.colors.colors[k, f];
                                    cols[j + 2 * len].colors[k1, f2] = en.Current.colors.colors[k, f];
                                    cols[j + 3 * len].colors[k2, f2] = en.Current.colors.colors[k, f];
                                }
                            }
                            else
                            {

                                // Otherwise the tile's own colours are used unless tabla is set
                                // and the second character of tileN is '8' or above. In that case
                                // the pixel comes from the frame's colour sheet at getFx, getFY()
                                // - 64, and only when that sheet exists and the value is non-zero.
                                if (en.Current.colors.colors[k, f] != 0 && (!en.Current.tabla || en.Current.tileN[1] < '8'))
                                {
                                    cols[j].colors[k1, f1] = en.Current.colors.colors[k, f];
                                    cols[j + len].colors[k2, f1] = en.Current.colors.colors[k, f];
                                    cols[j + 2 * len].colors[k1, f2] = en.Current.colors.colors[k, f];
                                    cols[j + 3 * len].colors[k2, f2] = en.Current.colors.colors[k, f];
                                }
                                else
                                {
                                    int l1 = en.Current.getFx();
                                    int l2 = en.Current.getFY() - 64;
                                    if (frames[j].colors != null && frames[j].colors.colors != null && frames[j].colors.colors[l1 + k, l2 + f] != 0)
                                    {
                                        cols[j].colors[k1, f1] = frames[j].colors.colors[l1 + k, l2 + f];
                                        cols[j + len].colors[k2, f1] = frames[j].colors.colors[l1 + k, l2 + f];
                                        cols[j + 2 * len].colors[k1, f2] = frames[j].colors.colors[l1 + k, l2 + f];
                                        cols[j + 3 * len].colors[k2, f2] = frames[j].colors.colors[l1 + k, l2 + f];

                                    }
                                }

                            }

                            // The palette is written for every pixel of the tile, even where no
                            // colour was written.
                            cols[j].palettes[k1, f1] = en.Current.pal;
                            cols[j + len].palettes[k2, f1] = en.Current.pal;
                            cols[j + 2 * len].palettes[k1, f2] = en.Current.pal;
                            cols[j + 3 * len].palettes[k2, f2] = en.Current.pal;
                        }
                    }
                }
                // Pixels whose colour index is 0 are never set, so they keep the new bitmap's
                // transparent fill.
                int bpWidth = boxWidth / Zoom;
                int bpHeight = boxHeight / Zoom;
                bps[j] = new Bitmap(bpWidth, bpHeight);
                bps[j + len] = new Bitmap(bpWidth, bpHeight);
                bps[j + 2 * len] = new Bitmap(bpWidth, bpHeight);
                bps[j + 3 * len] = new Bitmap(bpWidth, bpHeight);
                for (int k = 0; k < bpWidth; k++)
                {
                    for (int f = 0; f < bpHeight; f++)
                    {
                        if (cols[j].colors[k, f] != 0)
                        {
                            // Each colour comes from the library palette table, looked up by
                            // colour index and palette number.
                            bps[j].SetPixel(k, f, SnesLibrary.palette.getColors()[cols[j].colors[k, f], cols[j].palettes[k, f]]);
                        }
                        if (cols[j + len].colors[k, f] != 0)
                        {
                            bps[j + len].SetPixel(k, f, SnesLibrary.palette.getColors()[cols[j + len].colors[k, f], cols[j + len].palettes[k, f]]);
                        }
                        if (cols[j + 2 * len].colors[k, f] != 0)
                        {
                            bps[j + 2 * len].SetPixel(k, f, SnesLibrary.palette.getColors()[cols[j + 2 * len].colors[k, f], cols[j + 2 * len].palettes[k, f]]);
                        }
                        if (cols[j + 3 * len].colors[k, f] != 0)
                        {
                            bps[j + 3 * len].SetPixel(k, f, SnesLibrary.palette.getColors()[cols[j + 3 * len].colors[k, f], cols[j + 3 * len].palettes[k, f]]);
                        }
                    }
                }
                // Scaled copies made with the Bitmap(Image, width, height) constructor; block 4 *
                // len * z holds zoom index z, matching getBP's formula.
                bps[j + 4 * len] = new Bitmap(bps[j], bpWidth * 2, bpHeight * 2);
                bps[j + 8 * len] = new Bitmap(bps[j], bpWidth * 4, bpHeight * 4);
                bps[j + 12 * len] = new Bitmap(bps[j], bpWidth * 8, bpHeight * 8);
                bps[j + 5 * len] = new Bitmap(bps[j + len], bpWidth * 2, bpHeight * 2);
                bps[j + 9 * len] = new Bitmap(bps[j + len], bpWidth * 4, bpHeight * 4);
                bps[j + 13 * len] = new Bitmap(bps[j + len], bpWidth * 8, bpHeight * 8);
                bps[j + 6 * len] = new Bitmap(bps[j + 2 * len], bpWidth * 2, bpHeight * 2);
                bps[j + 10 * len] = new Bitmap(bps[j + 2 * len], bpWidth * 4, bpHeight * 4);
                bps[j + 14 * len] = new Bitmap(bps[j + 2 * len], bpWidth * 8, bpHeight * 8);
                bps[j + 7 * len] = new Bitmap(bps[j + 3 * len], bpWidth * 2, bpHeight * 2);
                bps[j + 11 * len] = new Bitmap(bps[j + 3 * len], bpWidth * 4, bpHeight * 4);
                bps[j + 15 * len] = new Bitmap(bps[j + 3 * len], bpWidth * 8, bpHeight * 8);
            }
            //Agregar Todos los Frames a la lista
            for (int i = 0; i < frames.Length; i++)
            {
                // allFr follows the order of frames, so addFr_Click can index frames with allFr's
                // index.
                allFr.Items.Add(frames[i].nombre);
            }
            //Agregar todas las Animaciones en el combo box
            foreach (animation an2 in anims) 
            {
                curAn.Items.Add(an2.name);
            }
            //Dejar en Cero los Valores del combobox
            allFr.SelectedIndex = 0;
            // Selecting the first animation runs curAn_SelectedIndexChanged, which fills curFr and
            // draws its first frame.
            if (curAn.Items.Count > 0) curAn.SelectedIndex = 0;
            else curAn.Text = "";

            //Centrar Mapa
            shower.colors = new int[boxWidth / Zoom, boxHeight / Zoom];
            // The preview gets a grid in unscaled pixels and a bitmap the size of the box.
            shower.pixels = new Bitmap( boxWidth, boxHeight);
            Refresh();

        }

        //Zoom
        public void zoomear()
        {
            // Resizes the window and preview to the current Zoom, using the bitmap size stored in
            // cols[0], and shows the selected frame's bitmap at that zoom. It needs start() to
            // have built cols, and it does nothing unless an animation with frames is current.
            if (curAnimat == null) return;
            if (curAnimat.frames.Count < 1) return;
            int boxWidth = Zoom * cols[0].colors.GetLength(0);
            int boxHeight = Zoom * cols[0].colors.GetLength(1);
            //Tamaño de la Ventana

            this.Width = Math.Max(boxWidth, panel1.Width) + 16;
            this.Height = panel1.Height + boxHeight + 56;
            //Tamaño de la ventana de mostrar los frames
            shower.Location = new Point((this.Width - boxWidth) / 2, 8);
            shower.Width = boxWidth;
            shower.Height = boxHeight;
            //Ubicar los botones debajo de el recuadro de los frames
            panel1.Location = new Point((this.Width - panel1.Width) / 2, boxHeight + 16);
            // Uses the curFr selection, not curSel, with that frame's stored flips.
            if (curFr.SelectedIndex >= 0) shower.pixels = getBP(curFr.SelectedIndex, curAnimat.frames[curFr.SelectedIndex].flipX, curAnimat.frames[curFr.SelectedIndex].flipY);
            Refresh();
        }

       
        public override void Refresh()
        {
            // The base refresh is followed by an explicit refresh of the preview box.
            base.Refresh();
            shower.Refresh();
        }
        #endregion

        //Esto el Editor
        #region Código generado por el Diseñador de Windows Forms
        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer-created components, such as the timer, when disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(animationDialog));
            this.stop = new System.Windows.Forms.Button();
            this.pause = new System.Windows.Forms.Button();
            this.play = new System.Windows.Forms.Button();
            this.invPlay = new System.Windows.Forms.Button();
            this.nextFr = new System.Windows.Forms.Button();
            this.prevFr = new System.Windows.Forms.Button();
            this.newAn = new System.Windows.Forms.Button();
            this.chNam = new System.Windows.Forms.Button();
            this.delAn = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.curAn = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.back = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.canc = new System.Windows.Forms.Button();
            this.acp = new System.Windows.Forms.Button();
            this.zoom = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ononce = new System.Windows.Forms.RadioButton();
            this.con = new System.Windows.Forms.RadioButton();
            this.addFr = new System.Windows.Forms.Button();
            this.delFr = new System.Windows.Forms.Button();
            this.spd = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.newFrT = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.allFr = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.curFrT = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.curFr = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tim = new System.Windows.Forms.Timer(this.components);
            this.shower = new Dyzen_V_0._5.gfxBox();
            this.colorD = new System.Windows.Forms.ColorDialog();
            this.fx = new System.Windows.Forms.CheckBox();
            this.fy = new System.Windows.Forms.CheckBox();
            this.fy1 = new System.Windows.Forms.CheckBox();
            this.fx1 = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.back)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newFrT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.curFrT)).BeginInit();
            this.SuspendLayout();
            // 
            // stop
            // 
            this.stop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.stop.Enabled = false;
            this.stop.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(0)))));
            this.stop.FlatAppearance.BorderSize = 2;
            this.stop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.stop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.stop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.stop.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.stop.Image = global::Dyzen_V_0._5.Properties.Resources._625512;
            this.stop.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.stop.Location = new System.Drawing.Point(236, 3);
            this.stop.Name = "stop";
            this.stop.Size = new System.Drawing.Size(60, 42);
            this.stop.TabIndex = 28;
            this.stop.Text = "Stop";
            this.stop.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.stop.UseVisualStyleBackColor = false;
            this.stop.Visible = false;
            // 
            // pause
            // 
            this.pause.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.pause.Enabled = false;
            this.pause.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(0)))));
            this.pause.FlatAppearance.BorderSize = 2;
            this.pause.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.pause.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.pause.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pause.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pause.Image = global::Dyzen_V_0._5.Properties.Resources.bl;
            this.pause.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.pause.Location = new System.Drawing.Point(170, 3);
            this.pause.Name = "pause";
            this.pause.Size = new System.Drawing.Size(60, 42);
            this.pause.TabIndex = 27;
            this.pause.Text = "Päuse";
            this.pause.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.pause.UseVisualStyleBackColor = false;
            this.pause.Visible = false;
            // 
            // play
            // 
            this.play.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.play.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(0)))));
            this.play.FlatAppearance.BorderSize = 2;
            this.play.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.play.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.play.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.play.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.play.Image = global::Dyzen_V_0._5.Properties.Resources._625523;
            this.play.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.play.Location = new System.Drawing.Point(236, 3);
            this.play.Name = "play";
            this.play.Size = new System.Drawing.Size(60, 42);
            this.play.TabIndex = 26;
            this.play.Text = "Play";
            this.play.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.play.UseVisualStyleBackColor = false;
            // 
            // invPlay
            // 
            this.invPlay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.invPlay.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(0)))));
            this.invPlay.FlatAppearance.BorderSize = 2;
            this.invPlay.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.invPlay.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.invPlay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.invPlay.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.invPlay.Image = global::Dyzen_V_0._5.Properties.Resources._625521;
            this.invPlay.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.invPlay.Location = new System.Drawing.Point(170, 3);
            this.invPlay.Name = "invPlay";
            this.invPlay.Size = new System.Drawing.Size(60, 42);
            this.invPlay.TabIndex = 25;
            this.invPlay.Text = "Inv. Play";
            this.invPlay.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.invPlay.UseVisualStyleBackColor = false;
            // 
            // nextFr
            // 
            this.nextFr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.nextFr.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(0)))));
            this.nextFr.FlatAppearance.BorderSize = 2;
            this.nextFr.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.nextFr.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.nextFr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.nextFr.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.nextFr.Image = global::Dyzen_V_0._5.Properties.Resources._62552;
            this.nextFr.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.nextFr.Location = new System.Drawing.Point(302, 3);
            this.nextFr.Name = "nextFr";
            this.nextFr.Size = new System.Drawing.Size(60, 42);
            this.nextFr.TabIndex = 24;
            this.nextFr.Text = "Next";
            this.nextFr.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.nextFr.UseVisualStyleBackColor = false;
            // 
            // prevFr
            // 
            this.prevFr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.prevFr.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(0)))));
            this.prevFr.FlatAppearance.BorderSize = 2;
            this.prevFr.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.prevFr.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.prevFr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.prevFr.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.prevFr.Image = global::Dyzen_V_0._5.Properties.Resources._625522;
            this.prevFr.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.prevFr.Location = new System.Drawing.Point(104, 3);
            this.prevFr.Name = "prevFr";
            this.prevFr.Size = new System.Drawing.Size(60, 42);
            this.prevFr.TabIndex = 23;
            this.prevFr.Text = "Previous";
            this.prevFr.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.prevFr.UseVisualStyleBackColor = false;
            // 
            // newAn
            // 
            this.newAn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.newAn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(0)))));
            this.newAn.FlatAppearance.BorderSize = 2;
            this.newAn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.newAn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.newAn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.newAn.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.newAn.Location = new System.Drawing.Point(29, 213);
            this.newAn.Name = "newAn";
            this.newAn.Size = new System.Drawing.Size(60, 25);
            this.newAn.TabIndex = 29;
            this.newAn.Text = "New";
            this.newAn.UseVisualStyleBackColor = false;
            // 
            // chNam
            // 
            this.chNam.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.chNam.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(0)))));
            this.chNam.FlatAppearance.BorderSize = 2;
            this.chNam.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.chNam.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.chNam.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chNam.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.chNam.Location = new System.Drawing.Point(95, 213);
            this.chNam.Name = "chNam";
            this.chNam.Size = new System.Drawing.Size(60, 25);
            this.chNam.TabIndex = 30;
            this.chNam.Text = "Name";
            this.chNam.UseVisualStyleBackColor = false;
            // 
            // delAn
            // 
            this.delAn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.delAn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(0)))));
            this.delAn.FlatAppearance.BorderSize = 2;
            this.delAn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.delAn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.delAn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.delAn.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.delAn.Location = new System.Drawing.Point(161, 213);
            this.delAn.Name = "delAn";
            this.delAn.Size = new System.Drawing.Size(60, 25);
            this.delAn.TabIndex = 31;
            this.delAn.Text = "Delete";
            this.delAn.UseVisualStyleBackColor = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(17, 189);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 13);
            this.label11.TabIndex = 32;
            this.label11.Text = "Current Animation";
            // 
            // curAn
            // 
            this.curAn.BackColor = System.Drawing.SystemColors.MenuText;
            this.curAn.ForeColor = System.Drawing.SystemColors.ScrollBar;
            this.curAn.FormattingEnabled = true;
            this.curAn.Location = new System.Drawing.Point(113, 186);
            this.curAn.Name = "curAn";
            this.curAn.Size = new System.Drawing.Size(108, 21);
            this.curAn.TabIndex = 33;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.fy1);
            this.panel1.Controls.Add(this.fx1);
            this.panel1.Controls.Add(this.fy);
            this.panel1.Controls.Add(this.fx);
            this.panel1.Controls.Add(this.back);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.canc);
            this.panel1.Controls.Add(this.acp);
            this.panel1.Controls.Add(this.zoom);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.ononce);
            this.panel1.Controls.Add(this.con);
            this.panel1.Controls.Add(this.addFr);
            this.panel1.Controls.Add(this.delFr);
            this.panel1.Controls.Add(this.spd);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.newFrT);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.allFr);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.curFrT);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.curFr);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.prevFr);
            this.panel1.Controls.Add(this.curAn);
            this.panel1.Controls.Add(this.invPlay);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.play);
            this.panel1.Controls.Add(this.delAn);
            this.panel1.Controls.Add(this.nextFr);
            this.panel1.Controls.Add(this.chNam);
            this.panel1.Controls.Add(this.pause);
            this.panel1.Controls.Add(this.newAn);
            this.panel1.Controls.Add(this.stop);
            this.panel1.Location = new System.Drawing.Point(12, 114);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(468, 362);
            this.panel1.TabIndex = 34;
            // 
            // back
            // 
            this.back.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.back.Location = new System.Drawing.Point(343, 65);
            this.back.Name = "back";
            this.back.Size = new System.Drawing.Size(19, 21);
            this.back.TabIndex = 53;
            this.back.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(247, 68);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 13);
            this.label7.TabIndex = 52;
            this.label7.Text = "BackGround";
            // 
            // canc
            // 
            this.canc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.canc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.canc.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(0)))));
            this.canc.FlatAppearance.BorderSize = 2;
            this.canc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.canc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.canc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.canc.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.canc.Location = new System.Drawing.Point(236, 334);
            this.canc.Name = "canc";
            this.canc.Size = new System.Drawing.Size(60, 25);
            this.canc.TabIndex = 51;
            this.canc.Text = "Cancel";
            this.canc.UseVisualStyleBackColor = false;
            // 
            // acp
            // 
            this.acp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.acp.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(0)))));
            this.acp.FlatAppearance.BorderSize = 2;
            this.acp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.acp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.acp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.acp.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.acp.Location = new System.Drawing.Point(170, 334);
            this.acp.Name = "acp";
            this.acp.Size = new System.Drawing.Size(60, 25);
            this.acp.TabIndex = 50;
            this.acp.Text = "Accept";
            this.acp.UseVisualStyleBackColor = false;
            // 
            // zoom
            // 
            this.zoom.BackColor = System.Drawing.SystemColors.MenuText;
            this.zoom.ForeColor = System.Drawing.SystemColors.ScrollBar;
            this.zoom.FormattingEnabled = true;
            this.zoom.Items.AddRange(new object[] {
            "x1",
            "x2",
            "x4",
            "x8"});
            this.zoom.Location = new System.Drawing.Point(113, 65);
            this.zoom.Name = "zoom";
            this.zoom.Size = new System.Drawing.Size(108, 21);
            this.zoom.TabIndex = 49;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 68);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 13);
            this.label6.TabIndex = 48;
            this.label6.Text = "Zoom";
            // 
            // ononce
            // 
            this.ononce.AutoSize = true;
            this.ononce.Location = new System.Drawing.Point(113, 125);
            this.ononce.Name = "ononce";
            this.ononce.Size = new System.Drawing.Size(75, 17);
            this.ononce.TabIndex = 47;
            this.ononce.Text = "Only Once";
            this.ononce.UseVisualStyleBackColor = true;
            // 
            // con
            // 
            this.con.AutoSize = true;
            this.con.Checked = true;
            this.con.Location = new System.Drawing.Point(20, 124);
            this.con.Name = "con";
            this.con.Size = new System.Drawing.Size(67, 17);
            this.con.TabIndex = 46;
            this.con.TabStop = true;
            this.con.Text = "Continue";
            this.con.UseVisualStyleBackColor = true;
            // 
            // addFr
            // 
            this.addFr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.addFr.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(0)))));
            this.addFr.FlatAppearance.BorderSize = 2;
            this.addFr.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.addFr.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.addFr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addFr.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.addFr.Location = new System.Drawing.Point(343, 294);
            this.addFr.Name = "addFr";
            this.addFr.Size = new System.Drawing.Size(60, 25);
            this.addFr.TabIndex = 45;
            this.addFr.Text = "Add";
            this.addFr.UseVisualStyleBackColor = false;
            // 
            // delFr
            // 
            this.delFr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.delFr.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(0)))));
            this.delFr.FlatAppearance.BorderSize = 2;
            this.delFr.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(56)))), ((int)(((byte)(56)))));
            this.delFr.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.delFr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.delFr.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.delFr.Location = new System.Drawing.Point(343, 175);
            this.delFr.Name = "delFr";
            this.delFr.Size = new System.Drawing.Size(60, 25);
            this.delFr.TabIndex = 44;
            this.delFr.Text = "Delete";
            this.delFr.UseVisualStyleBackColor = false;
            // 
            // spd
            // 
            this.spd.BackColor = System.Drawing.SystemColors.MenuText;
            this.spd.ForeColor = System.Drawing.SystemColors.ScrollBar;
            this.spd.FormattingEnabled = true;
            this.spd.Items.AddRange(new object[] {
            "/8",
            "/4",
            "/2",
            "x1",
            "x2",
            "x4",
            "x8"});
            this.spd.Location = new System.Drawing.Point(113, 92);
            this.spd.Name = "spd";
            this.spd.Size = new System.Drawing.Size(108, 21);
            this.spd.TabIndex = 43;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 95);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 13);
            this.label5.TabIndex = 42;
            this.label5.Text = "Speed";
            // 
            // newFrT
            // 
            this.newFrT.Location = new System.Drawing.Point(343, 245);
            this.newFrT.Name = "newFrT";
            this.newFrT.Size = new System.Drawing.Size(108, 20);
            this.newFrT.TabIndex = 41;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(247, 247);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 40;
            this.label3.Text = "Time";
            // 
            // allFr
            // 
            this.allFr.BackColor = System.Drawing.SystemColors.MenuText;
            this.allFr.ForeColor = System.Drawing.SystemColors.ScrollBar;
            this.allFr.FormattingEnabled = true;
            this.allFr.Location = new System.Drawing.Point(343, 218);
            this.allFr.Name = "allFr";
            this.allFr.Size = new System.Drawing.Size(108, 21);
            this.allFr.TabIndex = 39;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(247, 221);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 13);
            this.label4.TabIndex = 38;
            this.label4.Text = "All Frames";
            // 
            // curFrT
            // 
            this.curFrT.Location = new System.Drawing.Point(343, 122);
            this.curFrT.Name = "curFrT";
            this.curFrT.Size = new System.Drawing.Size(108, 20);
            this.curFrT.TabIndex = 37;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(247, 124);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 36;
            this.label2.Text = "Time";
            // 
            // curFr
            // 
            this.curFr.BackColor = System.Drawing.SystemColors.MenuText;
            this.curFr.ForeColor = System.Drawing.SystemColors.ScrollBar;
            this.curFr.FormattingEnabled = true;
            this.curFr.Location = new System.Drawing.Point(343, 95);
            this.curFr.Name = "curFr";
            this.curFr.Size = new System.Drawing.Size(108, 21);
            this.curFr.TabIndex = 35;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(247, 98);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 34;
            this.label1.Text = "Current Frames";
            // 
            // shower
            // 
            this.shower.AccessibleDescription = "Draw a GFX";
            this.shower.AccessibleName = "GFX Box";
            this.shower.Location = new System.Drawing.Point(172, 12);
            this.shower.Name = "shower";
            this.shower.Size = new System.Drawing.Size(146, 95);
            this.shower.TabIndex = 35;
            // 
            // fx
            // 
            this.fx.AutoSize = true;
            this.fx.Location = new System.Drawing.Point(250, 152);
            this.fx.Name = "fx";
            this.fx.Size = new System.Drawing.Size(52, 17);
            this.fx.TabIndex = 54;
            this.fx.Text = "Flip X";
            this.fx.UseVisualStyleBackColor = true;
            // 
            // fy
            // 
            this.fy.AutoSize = true;
            this.fy.Location = new System.Drawing.Point(343, 152);
            this.fy.Name = "fy";
            this.fy.Size = new System.Drawing.Size(52, 17);
            this.fy.TabIndex = 55;
            this.fy.Text = "Flip Y";
            this.fy.UseVisualStyleBackColor = true;
            // 
            // fy1
            // 
            this.fy1.AutoSize = true;
            this.fy1.Location = new System.Drawing.Point(343, 271);
            this.fy1.Name = "fy1";
            this.fy1.Size = new System.Drawing.Size(52, 17);
            this.fy1.TabIndex = 57;
            this.fy1.Text = "Flip Y";
            this.fy1.UseVisualStyleBackColor = true;
            // 
            // fx1
            // 
            this.fx1.AutoSize = true;
            this.fx1.Location = new System.Drawing.Point(250, 271);
            this.fx1.Name = "fx1";
            this.fx1.Size = new System.Drawing.Size(52, 17);
            this.fx1.TabIndex = 56;
            this.fx1.Text = "Flip X";
            this.fx1.UseVisualStyleBackColor = true;
            // 
            // animationDialog
            // 
            this.AcceptButton = this.acp;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.CancelButton = this.canc;
            this.ClientSize = new System.Drawing.Size(492, 488);
            this.Controls.Add(this.shower);
            this.Controls.Add(this.panel1);
            this.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "animationDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Animations Settings";
            this.TransparencyKey = System.Drawing.Color.Magenta;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.back)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newFrT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.curFrT)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
