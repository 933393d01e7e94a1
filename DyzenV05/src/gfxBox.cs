/*
 * Shows a 2D array of color indices as a zoomed bitmap, lets the user drag out a tile-aligned
 * selection over it, and keeps a list of named tiles read from that array. The box's behavior
 * comes from which setup method attaches handlers: plain and SP4 modes turn a finished drag into
 * Dyzen.Selectlist, dynamic mode publishes the box as the shared paste source DynGfx, and palette
 * mode picks and edits palette rows. SP4 mode also pastes the DynGfx selection on right click.
 * Refresh rebuilds pixels from colors through the palette unless rec is set, repaints, then reruns
 * getTiles, so both the bitmap and the tiles are derived from colors. A drag runs mouse down (sets
 * estado), move (grows Seleccion), then up (consumes it and resets estado).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SnesLibrary;
using System.Drawing.Drawing2D;

namespace Dyzen_V_0._5
{
    public class gfxBox : Panel
    {
        public Rectangle Seleccion;
        /// <summary>
        /// Static and shared by every box: set by DynamicMouseUp to the box whose drag finished
        /// last, and read by Sp4_MouseDown as the source of a right-click paste.
        /// </summary>
        public static gfxBox DynGfx; // this is for select
        public Bitmap pixels; //bitmap of the tiles
        /// <summary>
        /// Indexed [x, y] in unzoomed pixels; each value is a palette color index, or in 8bpp mode
        /// palette*16 + color.
        /// </summary>
        public int[,] colors; // The colors from the tiles
        /// <summary>
        /// Added to the tile row before indexing tilesN1, so it shifts the first hex digit of every
        /// tile name.
        /// </summary>
        public int startV; //the offset of the banks
        /// <summary>
        /// Copied into tile.tabla for each tile that seleccionar puts in Dyzen.Selectlist.
        /// </summary>
        public bool sp34 = false; // what tab is it
        /// <summary>
        /// Checked by getTiles, which runs from the constructor and at the end of every Refresh, so
        /// clearing it stops tile re-extraction.
        /// </summary>
        public bool getT = true; // get tiles, for perfomance issues, we sometimes don't get them again
        public int Zoom = 2; // Zoom
        public Bpps bpp = Bpps.Four; //bpps
        public bool refreshBP = true; // it helps to refresh the bitmap only if it's needed
        /// <summary>
        /// 0 when idle, 1 from a left press until the release; move and up handlers do nothing
        /// while it is 0.
        /// </summary>
        private int estado = 0; // state (mouse drag)

        public List<tile> tiles = new List<tile>(); //tiles!

        /// <summary>
        /// When true, the next Refresh keeps the current bitmap and only repaints the overlay;
        /// Refresh always clears it afterwards.
        /// </summary>
        public bool rec = false; //if it is rectangle select
        public Brush backgroundcol = Brushes.DarkSlateGray; //background color

        /// <summary>
        /// Row prefix and column digit of a tile name: row 2, column 1 gives "$21". Rows index
        /// tilesN1 with startV added.
        /// </summary>
        public String[] tilesN1 = new String[]
        {"$0","$1","$2","$3","$4","$5","$6","$7","$8","$9","$A","$B","$C","$D","$E","$F"};
        public String[] tilesN2 = new String[]
        {"0","1","2","3","4","5","6","7","8","9","A","B","C","D","E","F"};

        private System.ComponentModel.IContainer components = null;
        
        public gfxBox()
        {
            InitializeComponent();
            // The bitmap and array are sized from the client area; with a 256×128 client and Zoom
            // 2, colors is 128×64.
            pixels = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height);
            colors = new int[this.ClientRectangle.Width / Zoom, this.ClientRectangle.Height / Zoom];
            getTiles();
            Refresh();
		}
        public void commonGFX()
        {
            this.MouseDown += new MouseEventHandler(gfxBox_MouseDown);
            this.MouseMove += new MouseEventHandler(gfxBox_MouseMove);
            this.MouseUp += new MouseEventHandler(gfxBox_MouseUp);
        }
        /// <summary>
        /// Same drag handling as commonGFX, but the release makes this box the paste source instead
        /// of building a selection.
        /// </summary>
        public void DynamicGFX()
        {
            this.MouseDown += new MouseEventHandler(gfxBox_MouseDown);
            this.MouseMove += new MouseEventHandler(gfxBox_MouseMove);
            this.MouseUp += new MouseEventHandler(DynamicMouseUp);
        }
        /// <summary>
        /// Like commonGFX, but the press handler also pastes on a right click.
        /// </summary>
        public void DynamicSP4GFX()
        {
            this.MouseDown += new MouseEventHandler(Sp4_MouseDown);
            this.MouseMove += new MouseEventHandler(gfxBox_MouseMove);
            this.MouseUp += new MouseEventHandler(gfxBox_MouseUp);
        }
        public void paletteGFX()
        {
            this.MouseClick += new MouseEventHandler(paletteClick);
            this.MouseDoubleClick += new MouseEventHandler(paletteDoubleClick);
        }
        private void paletteDoubleClick(object sender, MouseEventArgs e)
        {
            int x = e.X;
            int y = e.Y;
            // Snaps to 16-pixel cells: the column is the color index and the row plus 8 is the
            // palette number, so row 0 edits palette 8.
            x /= 16;
            x *= 16;
            y /= 16;
            y *= 16;
            colorDialog1.Reset();
            colorDialog1.Color = palette.getColors()[x / 16, y / 16 + 8];
            colorDialog1.FullOpen = true;
            if (colorDialog1.ShowDialog() != DialogResult.OK) return;
            // Drops the low three bits of each channel, matching the five bits per channel of SNES
            // colors: a red of 203 is stored as 200.
            palette.getColors()[x / 16, y / 16 + 8] = Color.FromArgb((colorDialog1.Color.R / 8) * 8, (colorDialog1.Color.G / 8) * 8, (colorDialog1.Color.B / 8) * 8);
            refreshPal();
            Dyzen.gfxPanel1.Refresh();
            Dyzen.grid1.paintGraph();
            Dyzen.grid1.Refresh();
        }
        /// <summary>
        /// Fills colors with 8bpp values for palettes 8 to 15: palette i takes four rows starting
        /// at (i-8)*4, and color y/4 takes four columns, so colors[10, 5] = 9*16 + 2 = 146, palette
        /// 9 color 2. Each value ends up in the array's first index and the band row in the second.
        /// </summary>
        public void refreshPal()
        {
            int j, i, len;
            j = 0;
            len = 4;
            for (i = 8; i < 16; i++)
            {
                for (int y = 0; y < 64; y++ )
                {
                    while(j < len)
                    {
                        colors[y, j] = i * 16 + y / 4;
                        j++;
                    }
                    // Rewinds j to the first row of the current band so each of the 64 columns
                    // gets the same four rows.
                    j = len - 4;
                }
                j = len;
                len+=4;
            }
            Refresh();
        }
        public void paletteClick(Object sender, MouseEventArgs e)
        {
            int x = e.X;
            int y = e.Y;
            x /= 16;
            x *= 16;
            y /= 16;
            y *= 16;

            // The highlight spans the whole 16-pixel row; rec keeps the Refresh below from
            // rebuilding the bitmap just to draw it.
            Seleccion = new Rectangle(0, y, 255, 15);
            palette.curPal = y / 16 + 8;
            rec = true;
            Refresh();
            Dyzen.gfxPanel1.Refresh();
            //change selected palette
            IEnumerator<tile> sel = Dyzen.grid1.seleccionados.GetEnumerator();
            sel.Reset();
            while(sel.MoveNext())
            {
                // Every tile currently selected in the grid is switched to the picked palette.
                sel.Current.pal = palette.curPal;
            }
            Dyzen.grid1.paintGraph();
            Dyzen.grid1.Refresh();
        }
        /// <summary>
        /// Walks colors in 8-pixel steps, column by column, naming each cell from tilesN1[startV +
        /// row] and tilesN2[column]. An existing tile with that name is reused and updated in
        /// place, so references held elsewhere see the new colors; otherwise a new tile is added.
        /// With a 128×64 array and 8-pixel tiles that is 16×8 names; with 16-pixel tiles the last
        /// start is width-16, giving 15×7 overlapping tiles.
        /// </summary>
        public void getTiles()
        {
            if (!getT) return;
            int y = startV;
            int x = 0;
            if (tiles.Count < 1) tiles = new List<tile>();
            IEnumerator<tile> t = tiles.GetEnumerator();
            tile ta = null;
            bool add = false;
            for (int i = 0; !(i > colors.GetLength(0) - Dyzen.tilesize); i += 8)
            {
                y = startV;
                for (int j = 0; !(j > colors.GetLength(1) - Dyzen.tilesize); j += 8)
                {
                    add = false;
                    t = tiles.GetEnumerator();
                    t.Reset();
                    ta = null;
                    while (t.MoveNext())
                    {
                        if (t.Current.tileN == tilesN1[y] + tilesN2[x])
                        {
                            ta = t.Current;
                            break;
                        }
                    }
                    if (ta == null)
                    {
                        ta = new tile();
                        add = true;
                    }
                    ta.tileN = tilesN1[y] + tilesN2[x];
                    // The tile size field is written as "$00" for 8-pixel tiles and "$02"
                    // otherwise.
                    if (Dyzen.tilesize == 8) ta.size = "$00";
                    else ta.size = "$02";
                    ta.getColors(i, j, colors);
                    ta.prior = Dyzen.pri;
                    if(add)tiles.Add(ta);
                    y++;
                }
                x++;
            }
        }
        /// <summary>
        /// Rebuilds Dyzen.Selectlist from scratch, stepping over Seleccion one tile of screen
        /// pixels at a time. A step that would pass the selection's far edge by more than half a
        /// tile is pulled back half a tile: with 16-pixel tiles at Zoom 2, a selection from 0 with
        /// width 47 yields tiles at 0 and 16.
        /// </summary>
        private void seleccionar()
        {
            Dyzen.Selectlist = new List<tile>();
            int x = 0;
            int y = 0;
            for (int i = Seleccion.Location.X; i < Seleccion.Location.X + Seleccion.Width; i += Dyzen.tilesize * Zoom)
                for (int j = Seleccion.Location.Y; j < Seleccion.Location.Y + Seleccion.Height; j += Dyzen.tilesize * Zoom)
                {
                    x = i;
                    y = j;
                    if (i + Dyzen.tilesize / 2 * Zoom > Seleccion.Location.X + Seleccion.Width)
                        x = i - Dyzen.tilesize / 2 * Zoom;
                    if (j + Dyzen.tilesize / 2 * Zoom > Seleccion.Location.Y + Seleccion.Height)
                        y = j - Dyzen.tilesize / 2 * Zoom;
                    tile t = positionToTile(x, y);
                    if (t == null) continue;
                    // Positions are stored relative to the selection's top-left corner, in screen
                    // pixels.
                    t.x = x - Seleccion.Location.X;
                    t.y = y - Seleccion.Location.Y;
                    t.tabla = sp34;
                    Dyzen.Selectlist.Add(t);
                }
        }
        /// <summary>
        /// Converts screen pixels to an 8-pixel cell in a 16×16 grid and returns clone() of the
        /// tile with that name, or null when outside the grid or when no tile has the name.
        /// </summary>
        private tile positionToTile(int px, int py)
        {
            int x = px / (8 * Zoom);
            int y = py / (8 * Zoom);
            if (x >= 16 || x < 0) return null;
            if (y >= 16 || y < 0) return null;
            string tn = tilesN1[y + startV] + tilesN2[x];
            IEnumerator<tile> t = tiles.GetEnumerator();
            t.Reset();
            tile ret = null;
            while (t.MoveNext())
            {
                if (t.Current.tileN == tn)
                {
                    ret = t.Current.clone();
                    break;
                }
            }
            return ret;
            
        }

        private void gfxBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (estado == 0) return;
            seleccionar();
            estado = 0;
        }
        private void DynamicMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (estado == 0) return;
            // Publishes this box as the paste source; its Seleccion and colors are read later by
            // an SP4 box.
            DynGfx = this;
            estado = 0;
        }
       private void Sp4_MouseDown(object sender, MouseEventArgs e)
        {
            if (estado != 0) return;
            if (e.Button == MouseButtons.Left)
            {
                int x = e.X;
                int y = e.Y;
                x /= 8 * Zoom;
                x *= 8 * Zoom;
                y /= 8 * Zoom;
                y *= 8 * Zoom;
                if (x > pixels.Width - Dyzen.tilesize / 2 * Zoom) x = pixels.Width - Dyzen.tilesize / 2 * Zoom;
                if (y > pixels.Height - Dyzen.tilesize / 2 * Zoom) y = pixels.Height - Dyzen.tilesize / 2 * Zoom;
                if (x < 0) x = 0;
                if (y < 0) y = 0;
                // The rectangle is replaced and redrawn only when it differs from the current one,
                // avoiding a repaint on repeated clicks.
                if (x != Seleccion.Location.X || y != Seleccion.Location.Y || 31 != Seleccion.Width || 31 != Seleccion.Height)
                {
                    Seleccion = new Rectangle(x, y, Dyzen.tilesize * Zoom - 1, Dyzen.tilesize * Zoom - 1);
                    rec = true;
                    Refresh();
                }
                estado = 1;
            }
            else if (e.Button == MouseButtons.Right) // Right click is to paste!
            {
                if (gfxBox.DynGfx != null && gfxBox.DynGfx.colors != null)
                {
                    int x = e.X;
                    int y = e.Y;
                    // The paste point snaps to a Dyzen.Accuracy grid, not to whole tiles.
                    x /= Dyzen.Accuracy * Zoom;
                    x *= Dyzen.Accuracy * Zoom;
                    y /= Dyzen.Accuracy * Zoom;
                    y *= Dyzen.Accuracy * Zoom;
                    // The source selection's top-left maps to the click point: at Zoom 2 with the
                    // click snapped to 32 and the source at X 64 width 31, i runs 16..31 and reads
                    // source columns 32..47. The bounds checks stop at whichever array edge or
                    // selection edge comes first.
                    for (int i = x / Zoom; i < colors.GetLength(0) && i <= (x + gfxBox.DynGfx.Seleccion.Width) / Zoom && i + (gfxBox.DynGfx.Seleccion.Location.X - x) / Zoom < gfxBox.DynGfx.colors.GetLength(0); i++)
                        for (int j = y / Zoom; j < colors.GetLength(1) && j <= (y + gfxBox.DynGfx.Seleccion.Height) / Zoom && j + (gfxBox.DynGfx.Seleccion.Location.Y - y) / Zoom < gfxBox.DynGfx.colors.GetLength(1); j++)
                        {
                            colors[i, j] = gfxBox.DynGfx.colors[(gfxBox.DynGfx.Seleccion.Location.X - x) / Zoom + i, (gfxBox.DynGfx.Seleccion.Location.Y - y) / Zoom + j];
                        }
                    Refresh();
                    if (Dyzen.grid1.f.colors == null) Dyzen.grid1.f.colors = new colorContain();
                    // The grid frame gets a fresh array holding a copy of every value, so later
                    // edits to this box do not reach it until the next paste.
                    Dyzen.grid1.f.colors.colors = new int[colors.GetLength(0), colors.GetLength(1)];
                    for (int i = 0; i < colors.GetLength(0); i++)
                        for (int j = 0; j < colors.GetLength(1); j++)
                            Dyzen.grid1.f.colors.colors[i, j] = colors[i, j];
                    Dyzen.grid1.paintGraph();
                    Dyzen.grid1.Refresh();
                }
            }
        }
       private void gfxBox_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (estado == 0) return;
            expand(e);
        }
        /// <summary>
        /// Grows Seleccion to the pointer. The pointer snaps to the 8*Zoom grid, but within half a
        /// tile of the right or bottom edge it pins to the last pixel. Dragging left of the origin
        /// adds the old width so the old right edge stays covered: X 64 width 31 with the pointer
        /// at 20 gives X 16 width 79.
        /// </summary>
        private void expand(MouseEventArgs e)
        {
            int x = e.X;
            if (x > pixels.Width - Dyzen.tilesize / 2 * Zoom) x = pixels.Width - 1;
            else
            {
                x /= 8 * Zoom;
                x *= 8 * Zoom;
            }
            int y = e.Y;
            if (y > pixels.Height - Dyzen.tilesize / 2 * Zoom) y = pixels.Height - 1;
            else
            {
                y /= 8 * Zoom;
                y *= 8 * Zoom;
            }
            if (x < 0) x = 0;
            if (y < 0) y = 0;
            int newx = Math.Min(x, Seleccion.Location.X);
            int newwidth = Math.Abs(x - Seleccion.Location.X);
            if (x <= Seleccion.Location.X) newwidth += Seleccion.Size.Width;
            // Widths are kept odd because DrawRectangle covers width+1 pixels, so 63 outlines
            // exactly 64 pixels.
            if (newwidth % 2 == 0) newwidth--;
            // Never shrinks below one tile.
            if (newwidth < Zoom*Dyzen.tilesize-1) newwidth = Zoom * Dyzen.tilesize - 1;
            int newy = Math.Min(y, Seleccion.Location.Y);
            int newheight = Math.Abs(y - Seleccion.Location.Y);
            if (y <= Seleccion.Location.Y) newheight += Seleccion.Size.Height;
            if (newheight % 2 == 0) newheight--;
            if (newheight < Zoom * Dyzen.tilesize - 1) newheight = Zoom * Dyzen.tilesize - 1;
            if (newx != Seleccion.Location.X || newy != Seleccion.Location.Y || newwidth != Seleccion.Width || newheight != Seleccion.Height)
            {
                Seleccion = new Rectangle(newx, newy, newwidth, newheight);
                rec = true;
                Refresh();
            }
        }

        private void gfxBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (estado != 0) return;
            {
                int x = e.X;
                int y = e.Y;
                x /= 8 * Zoom;
                x *= 8 * Zoom;
                y /= 8 * Zoom;
                y *= 8 * Zoom;
                // Keeps at least half a tile of the selection inside the bitmap.
                if (x > pixels.Width - Dyzen.tilesize/2*Zoom) x = pixels.Width - Dyzen.tilesize / 2 * Zoom;
                if (y > pixels.Height - Dyzen.tilesize / 2 * Zoom) y = pixels.Height - Dyzen.tilesize / 2 * Zoom;
                if (x < 0) x = 0;
                if (y < 0) y = 0;
                if (x != Seleccion.Location.X || y != Seleccion.Location.Y || 31 != Seleccion.Width || 31 != Seleccion.Height)
                {
                    Seleccion = new Rectangle(x, y, Dyzen.tilesize * Zoom - 1, Dyzen.tilesize * Zoom-1);
                    rec = true;
                    Refresh();
                }
                // Starts the drag that expand and the mouse-up handler continue.
                estado = 1;
            }
       }
        /// <summary>
        /// Clamps to 2..4 and only stores the value; colors keeps its size and pixels is resized on
        /// the next full Refresh.
        /// </summary>
        public void setZoom(int newZoom)
        {
            if (newZoom <= 2) Zoom = 2;
            else if (newZoom > 4) Zoom = 4;
            else Zoom = newZoom;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // Each paint fills a new buffer and renders it onto pe.Graphics.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true); //Supposed to be double buffer
            BufferedGraphicsContext context = new BufferedGraphicsContext();
            BufferedGraphics grafica = context.Allocate(pe.Graphics, DisplayRectangle);

            grafica.Graphics.FillRectangle(backgroundcol, DisplayRectangle); //Filling the background

            // Drawn unscaled because Refresh already scaled pixels by Zoom.
            grafica.Graphics.DrawImageUnscaled(pixels, 0, 0); //Drawing the image

            grafica.Graphics.DrawRectangle(Pens.White, Seleccion);
            grafica.Render(pe.Graphics); //Copying the graphic to a new {graphic} and rendering it
            grafica.Dispose();
            context.Dispose();

        }

        public override void Refresh()
        {
            // Each color index is drawn as a Zoom×Zoom block of pixels.
            if (!rec)
            {
                if (bpp == Bpps.Four)
                {
                    pixels.Dispose();
                    pixels = new Bitmap(colors.GetLength(0) * Zoom, colors.GetLength(1) * Zoom);
                    for (int i = 0; i < colors.GetLength(0) * Zoom; i++)
                        for (int j = 0; j < colors.GetLength(1) * Zoom; j++)
                        {
                            int c = colors[i / Zoom, j / Zoom];
                            // Index 0 is skipped and left transparent, so the background brush
                            // shows through.
                            if (c != 0) pixels.SetPixel(i, j, palette.getColors()[c, palette.curPal]);
                        }
                }
                else if (bpp == Bpps.Eigth)
                {
                    pixels.Dispose();
                    pixels = new Bitmap(colors.GetLength(0) * Zoom, colors.GetLength(1) * Zoom);
                    for (int i = 0; i < colors.GetLength(0) * Zoom; i++)
                        for (int j = 0; j < colors.GetLength(1) * Zoom; j++)
                        {
                            int c = colors[i / Zoom, j / Zoom];
                            // In 8bpp mode the value splits into color and palette: 146 reads
                            // color 2 of palette 9. Index 0 is drawn too.
                            pixels.SetPixel(i, j, palette.getColors()[c % 16, c / 16]);
                        }
                }
            }
            rec = false;
            // Without a window yet, the first paint message draws the bitmap. Creating the window
            // here, before the box is in its parent, leaves a hidden box outside it under Mono.
            if (IsHandleCreated) using (Graphics g = this.CreateGraphics()) this.OnPaint(new PaintEventArgs(g, this.DisplayRectangle));
            // The tile list is re-read after every refresh, including the overlay-only ones.
            if (getT) getTiles();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();

            }
            base.Dispose(disposing);

        }

        /// <summary>
        /// Created in InitializeComponent and used only by paletteDoubleClick.
        /// </summary>
        private ColorDialog colorDialog1;

        /// <summary>
        /// Creates the color dialog and fixes the box at 256×128, which the constructor then uses
        /// to size pixels and colors.
        /// </summary>
        private void InitializeComponent()
        {
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.SuspendLayout();
            // 
            // gfxBox
            // 
            this.AccessibleDescription = "Draw a GFX";
            this.AccessibleName = "GFX Box";
            this.Size = new System.Drawing.Size(256, 128);
            this.ResumeLayout(false);

        }
    }
}
