namespace Dyzen_V_0._5 {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using SnesLibrary;
    /// <summary>
    /// Clase que apunta a un Panel, que es un elemento de la interfaz
    /// </summary>
    public class grid : System.Windows.Forms.Panel {
        /// <summary>
        /// Frame que se está editando
        /// </summary>
        public frame f;
        /// <summary>
        /// Representación gráfica del editor. Todos los métodos de pintar
        /// afectan a esto.
        /// </summary>
        private Bitmap graph;
        /// <summary>
        /// Apuntador a la clase principal, es necesario para usar sus métodos
        /// y utilidades
        /// </summary>
        public Dyzen d;
        /// <summary>
        /// Cuadro que se va a seleccionar
        /// </summary>
        private Rectangle rec;
        /// <summary>
        /// Zoom del mapa
        /// </summary>
        public int Zoom = 2;
        /// <summary>
        /// Estado en el que se encuentra la interfaz
        /// </summary>
        private int state = 0;
        /// <summary>
        /// Tiles que están seleccionados
        /// </summary>
        public List<tile> seleccionados = new List<tile> ();
        /// <summary>
        /// Si está horizontalmente invertido el objeto que se está mostrando
        /// ,está dentro de la caja de animaciones
        /// </summary>
        public bool fx = false;
        /// <summary>
        /// Si está verticalmente invertido el objeto que se está mostrando
        /// ,está dentro de la caja de animaciones
        /// </summary>
        public bool fy = false;
        /// <summary>
        /// Estado siguiente para cada estado de la interfaz
        /// </summary>
        private int[] states = { 1, 2, 3, 2 };
        /// <summary>
        /// Arreglo para mostrar en formato hexadecimal
        /// </summary>
        private String[] toHex = { "0", "1", "2", "3",
				"4", "5", "6", "7", "8", "9", "A","B", "C", "D", "E", "F" };
        /// <summary>
        /// Contenedor de componentes
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Crea nuevo panel.
        /// Inicializa los componenetes
        /// </summary>
        public grid () {
            this.InitializeComponent ();
            f = new frame ();
            this.MouseDown += new System.Windows.Forms.MouseEventHandler (this.grid_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler (this.grid_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler (this.grid_MouseUp);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler (this.grid_KeyDown);
            this.SetStyle (ControlStyles.Selectable, true);
            this.ClientSize = new Size (272 * Zoom, 272 * Zoom);
            this.Height = 272 * Zoom;
            this.Width = 272 * Zoom;
        }

        /// <summary>
        /// Elimina todos los objetos del frame que estén seleccionados con el
        /// evento de una tecla.
        /// </summary>
        /// <param name="sender">objeto que envía el evento (no usado)</param>
        /// <param name="e">Evento enviado con la tecla presionada</param>
        private void grid_KeyDown (object sender,
			System.Windows.Forms.PreviewKeyDownEventArgs e) {
            IEnumerator<tile> enu1 = seleccionados.GetEnumerator ();
            IEnumerator<tile> enu2 = f.tiles.GetEnumerator ();
            enu1.Reset ();
            while (enu1.MoveNext ()) {
                // A new enumerator each time: the removal below changes the list.
                enu2 = f.tiles.GetEnumerator ();
                while (enu2.MoveNext ()) {
                    if (enu1.Current == enu2.Current) {
                        f.tiles.Remove (enu1.Current);
                        break;
                    }
                }
            }
            seleccionados = new List<tile> ();
            paintGraph ();
            Refresh ();
        }

		/// <summary>
		/// Método usado al aventar el botón del mouse
		/// </summary>
		/// <param name="sender">objeto que aventó el botón</param>
		/// <param name="e">Contenido del evento</param>
        private void grid_MouseUp (object sender, System.Windows.Forms.MouseEventArgs e) {
            if (e.Button != MouseButtons.Left) return;
            if (state == 0 || state == 2) return;
            this.state = this.states[this.state];

        }

        /// <summary>
        /// Método usado al mover el cursor por la ventana.
        /// </summary>
        /// <param name="sender">Objeto que envía</param>
        /// <param name="e">Contenido del evento</param>
        private void grid_MouseMove (object sender, System.Windows.Forms.MouseEventArgs e) {
            // Offset of the cursor from the white marker drawn at 128*Zoom, in unzoomed pixels.
            // Inside the 272*Zoom panel this runs from -128 to 143, so both hex digits below stay
            // within toHex.
            int x = (e.X - 128 * Zoom) / Zoom;
            int y = (e.Y - 128 * Zoom) / Zoom;
            // The hex text shows the offset as one byte, so values above 255 and below -256 are
            // capped.
            if (x > 255) x = 255;
            if (x < -256) x = -256;
            if (y > 255) y = 255;
            if (y < -256) y = -256;
            int m1, m2;
            // For negative offsets the high digit is that of the two's complement byte. For
            // example, -1 gives $FF, -16 gives $F0 (the multiple of 16 needs the extra increment)
            // and -17 gives $EF.
            m1 = Math.Abs (x / 16);
            if (x < 0) {
                m1 = 15 - m1;
                if (x % 16 == 0) m1++;
            }
            // C# % keeps the sign of the dividend, so 16 is added and reduced again to map -1 to
            // F.
            m2 = x % 16;
            m2 += 16;
            m2 %= 16;
            String tras1 = " - $" + toHex[m1] + toHex[m2];
            m1 = Math.Abs (y / 16);
            if (y < 0) {
                m1 = 15 - m1;
                if (y % 16 == 0) m1++;
            }
            m2 = y % 16;
            m2 += 16;
            m2 %= 16;
            String tras2 = " - $" + toHex[m1] + toHex[m2];
            d.setMP ("X Displacement: " + x + tras1 + "|Y Displacement: " + y + tras2);
            // Only a left drag expands or moves anything. A plain move just updates the offset
            // text.
            if (e.Button != MouseButtons.Left) return;
            if (state == 0 || state == 2) return;
            // State 1 is an active rubber band or hitbox drag. State 3 is a drag of the selected
            // tiles.
            if (state == 1) {
                if (Dyzen.hbp.Drawhitbox && Dyzen.hbp.hitboxcb.Items.Count > 0) {
                    this.expandHitbox (e);
                } else {
                    this.expand (e);
                }
            } else if (state == 3) moveSeleccion (e.X, e.Y);
        }

        /// <summary>
        /// Expande un hitbox mientras el botón del mouse esté presionado
        /// </summary>
        /// <param name="e">Contenido del evento</param>
        private void expandHitbox (System.Windows.Forms.MouseEventArgs e) {
            // Uses the hitbox picked in the combo box. MouseDown set its anchor when the drag
            // started.
            hitbox hbc = Dyzen.hbp.hbs[Dyzen.hbp.hitboxcb.SelectedIndex];
            int x = e.X;
            int y = e.Y;
            // Snaps the cursor to the grid cell size of Accuracy*Zoom screen pixels. With Zoom 2
            // and Accuracy 8, 37 becomes 32.
            x /= Dyzen.Accuracy * Zoom;
            x *= Dyzen.Accuracy * Zoom;
            y /= Dyzen.Accuracy * Zoom;
            y *= Dyzen.Accuracy * Zoom;
            if (x < 0) x = 0;
            if (y < 0) y = 0;
            // Positions are kept in panel pixels, but width and height are divided by Zoom and
            // stay unzoomed, as in MouseDown where the size starts at Accuracy. When the cursor is
            // left of or at the anchor, the existing width is added so the box keeps its far edge.
            int locx = Math.Min (x, hbc.xdisp);
            int width = Math.Abs (x - hbc.xdisp) / Zoom;
            if (!(x > hbc.xdisp)) width += hbc.width;
            int locy = Math.Min (y, hbc.ydisp);
            int height = Math.Abs (y - hbc.ydisp) / Zoom;
            if (!(y > hbc.ydisp)) height += hbc.height;
            // Repaints only when the box really changed.
            if (!(locx == hbc.xdisp && locy == hbc.ydisp && width == hbc.width && height == hbc.height)) {
                hbc.xdisp = locx;
                hbc.ydisp = locy;
                hbc.width = width;
                hbc.height = height;
                Refresh ();
            }
        }

        /// <summary>
        /// Método para expandir un rectángulo al mover el cursor en estado 1
        /// </summary>
        /// <param name="e">Contenido del evento del mouse</param>
        private void expand (System.Windows.Forms.MouseEventArgs e) {
            int x = e.X;
            // Right of or below the anchor, the cursor is pushed 8 pixels further so the band
            // reaches past the pointer.
            if (x > this.rec.Location.X) x += 8;
            if (!(x < this.ClientRectangle.Width)) x = this.ClientRectangle.Width - 1;
            int y = e.Y;
            if (y > this.rec.Location.Y) y += 8;
            if (!(y < this.ClientRectangle.Height)) y = this.ClientRectangle.Height - 1;
            if (x < 0) x = 0;
            if (y < 0) y = 0;
            int locx = Math.Min (x, this.rec.Location.X);
            int width = Math.Abs (x - this.rec.Location.X);
            if (!(x > this.rec.Location.X)) width += this.rec.Size.Width;
            int locy = Math.Min (y, this.rec.Location.Y);
            int height = Math.Abs (y - this.rec.Location.Y);
            if (!(y > this.rec.Location.Y)) height += this.rec.Size.Height;
            // The selection is recomputed only when the band changed, because colisionaCon walks
            // every tile of the frame.
            if (!(locx == this.rec.Location.X && locy == this.rec.Location.Y && width == this.rec.Width && height == this.rec.Height)) {
                this.rec = new Rectangle (locx,
					locy, width, height);
                this.seleccionados = this.f.colisionaCon
                (this.rec.Location.X, this.rec.Location.Y, this.rec.Width,
					this.rec.Height, Zoom);
                Refresh ();
            }

        }

        /// <summary>
        /// Método para pintar el mapa 
        /// </summary>
        public void paintGraph () {
            if (this.graph != null) this.graph.Dispose ();
            this.graph = new Bitmap (this.ClientRectangle.Width,
				this.ClientRectangle.Height);
            int x = 0, y = 0, pixs = 0;
            // The mirror axis is the average tile position across all frames, not only this one,
            // so every frame of an animation flips about the same point.
            foreach (frame fr in Dyzen.frames) {
                foreach (tile t in fr.tiles) {
                    x += t.x;
                    y += t.y;
                    pixs++;
                }
            }
            if (pixs != 0) {
                x /= pixs;
                y /= pixs;
            }
            IEnumerator<tile> mod = f.tiles.GetEnumerator ();
            mod.Reset ();
            int current = 0, xcor = 0, ycor = 0;
            int i = 0, j = 0;
            bool flipx, flipy;
            while (mod.MoveNext ()) {
                i = mod.Current.x;
                j = mod.Current.y;
                flipx = mod.Current.flipx;
                flipy = mod.Current.flipy;
                if (fx) {
                    // Reflects the tile about the axis and flips its pixels too. With an axis at
                    // 100, a tile at 90 lands at 110.
                    i = 2 * x - i;
                    flipx = !flipx;
                }
                if (fy) {
                    j = 2 * y - j;
                    flipy = !flipy;
                }
                // Each source pixel fills a Zoom by Zoom block, hence the division by Zoom when
                // indexing colors.
                for (int c = 0; c < Dyzen.tilesize * Zoom; c++) {
                    for (int d = 0; d < Dyzen.tilesize * Zoom; d++) {
                        current = mod.Current.colors.colors[c / Zoom, d / Zoom];
                        // Color index 0 is transparent and leaves the background showing.
                        if (current != 0) {
                            xcor = c + i;
                            ycor = d + j;
                            // A flipped tile is read from the opposite edge: the column c lands at
                            // tilesize*Zoom - c - 1 inside the tile.
                            if (flipx) xcor = i + Dyzen.tilesize * Zoom - c - 1;
                            if (flipy) ycor = j + Dyzen.tilesize * Zoom - d - 1;
                            if (xcor < this.ClientRectangle.Width && ycor < this.ClientRectangle.Height) {
                                if (xcor >= 0 && ycor >= 0) {
                                    graph.SetPixel (xcor, ycor, palette.getColors ()[current, mod.Current.pal]);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Método que se llama al presionar con el mouse. Puede ser usado
        /// clic derecho o izquierdo
        /// </summary>
        /// <param name="sender">Elemento que envía el evento</param>
        /// <param name="e">Contenido del evento</param>
        private void grid_MouseDown (object sender, System.Windows.Forms.MouseEventArgs e) {
            this.Focus ();
            // Only idle (0) and selection-held (2) states accept a new press. MouseUp moves 1 and
            // 3 back to 2.
            if (state != 0 && state != 2) return;
            int x, y;
            // In hitbox drawing mode any button starts a hitbox, before the right and left
            // branches are checked.
            if (Dyzen.hbp.Drawhitbox && Dyzen.hbp.hitboxcb.Items.Count > 0) {
                x = e.X;
                y = e.Y;
                x /= Dyzen.Accuracy * Zoom;
                x *= Dyzen.Accuracy * Zoom;
                y /= Dyzen.Accuracy * Zoom;
                y *= Dyzen.Accuracy * Zoom;
                hitbox hbc = Dyzen.hbp.hbs[Dyzen.hbp.hitboxcb.SelectedIndex];
                hbc.xdisp = x;
                hbc.ydisp = y;
                // A new hitbox starts as one grid cell, in unzoomed units.
                hbc.width = Dyzen.Accuracy;
                hbc.height = Dyzen.Accuracy;
                this.state = 1;
                Refresh ();
            } else if (e.Button == MouseButtons.Right) {
                x = e.X;
                y = e.Y;
                x /= Dyzen.Accuracy * Zoom;
                x *= Dyzen.Accuracy * Zoom;
                y /= Dyzen.Accuracy * Zoom;
                y *= Dyzen.Accuracy * Zoom;
                if (x < 0) x = 0;
                if (y < 0) y = 0;
                IEnumerator<tile> ie = Dyzen.Selectlist.GetEnumerator ();
                // With an empty Selectlist both maxima stay at int.MinValue, neither clamp fires
                // and nothing is pasted.
                int maxx = int.MinValue;
                int maxy = int.MinValue;
                while (ie.MoveNext ()) {
                    if (maxx < ie.Current.x) maxx = ie.Current.x;
                    if (maxy < ie.Current.y) maxy = ie.Current.y;
                }
                // Pulls the paste point back so the right-most and lowest tiles of the pasted
                // group still fit in the panel.
                if (x + maxx > this.ClientRectangle.Width - Dyzen.tilesize * Zoom) x = this.ClientRectangle.Width - Dyzen.tilesize * Zoom - maxx;
                if (y + maxy > this.ClientRectangle.Height - Dyzen.tilesize * Zoom) y = this.ClientRectangle.Height - Dyzen.tilesize * Zoom - maxy;
                ie.Reset ();
                tile ti = null;
                while (ie.MoveNext ()) {
                    // Each pasted tile is a clone offset by the snapped click. It takes the
                    // current flip settings and palette instead of those of the source tile.
                    ti = ie.Current.clone ();
                    ti.x += x;
                    ti.y += y;
                    if (ti.x < this.ClientRectangle.Width - Dyzen.tilesize && ti.y < this.ClientRectangle.Height - Dyzen.tilesize) {
                        ti.flipx = d.getFlipX ();
                        ti.flipy = d.getFlipY ();
                        ti.pal = SnesLibrary.palette.curPal;
                        ti.colors = ie.Current.colors;
                        ti.tabla = ie.Current.tabla;
                        f.tiles.Add (ti);
                    }
                }
                // The first paste seeds the frame's color table from sp4D. It is copied element by
                // element, so later changes to sp4D don't reach this frame.
                if (Dyzen.projType > 0) {
                    if (f.colors == null) f.colors = new colorContain ();
                    if (f.colors.colors == null) {
                        f.colors.colors = new int[Dyzen.gfxPanel1.sp4D.colors.GetLength (0), Dyzen.gfxPanel1.sp4D.colors.GetLength (1)];
                        for (int i = 0; i < f.colors.colors.GetLength (0); i++) {
                            for (int j = 0; j < f.colors.colors.GetLength (1); j++) {
                                f.colors.colors[i, j] = Dyzen.gfxPanel1.sp4D.colors[i, j];
                            }
                        }
                    }
                }
                paintGraph ();
                Refresh ();
            } else if (e.Button == MouseButtons.Left) {
                // A click away from every selected tile drops the selection and starts a new
                // rubber band. A click on one of them starts a drag.
                if (this.state == 2) {
                    if (!colisionaCon (e.X, e.Y)) this.state = 0;
                }
                if (this.state == 0) {
                    x = e.X;
                    y = e.Y;
                    if (!(x < this.ClientRectangle.Width)) x = this.ClientRectangle.Width - 1;
                    if (!(y < this.ClientRectangle.Height)) y = this.ClientRectangle.Height - 1;
                    if (x < 0) x = 0;
                    if (y < 0) y = 0;
                    // The band starts as a 1 by 1 rectangle at the clamped click, so a single
                    // click can select the tile under it.
                    if (!(x == this.rec.Location.X && y == this.rec.Location.Y && 1 == this.rec.Width && 1 == this.rec.Height)) {
                        this.rec = new Rectangle (x,
							y, 1, 1);
                        this.seleccionados = this.f.colisionaCon
                        (this.rec.Location.X, this.rec.Location.Y, this.rec.Width,
							this.rec.Height, Zoom);
                        Refresh ();
                    }

                    // Set even when the rectangle didn't change, so the following moves expand the
                    // band.
                    this.state = 1;
                } else if (this.state == 2) {
                    this.moveSeleccion (e.X, e.Y);
                    this.state = 3;
                }
            }
        }
        /// <summary>
        /// Método para determinar si un punto x,y cae sobre alguno de los
        /// tiles seleccionados.
        /// </summary>
        /// <param name="x">Desplazamiento en X</param>
        /// <param name="y">Desplazamiento en Y</param>
        /// <returns>Devuelve si el punto colisiona con un tile seleccionado</returns>
        public bool colisionaCon (int x, int y) {
            IEnumerator<tile> ie = seleccionados.GetEnumerator ();
            ie.Reset ();
            while (ie.MoveNext ()) {
                // Only selected tiles are tested. An empty selection always gives false.
                if (ie.Current.recColTile (x, y, Zoom)) return true;
            }
            return false;
        }

        /// <summary>
        /// Método para mover todos los tiles que estén seleccionados
        /// cuando se esté presionado el botón izquierdo y se esté
        /// moviendo en el panel
        /// </summary>
        /// <param name="x">Desplazamiento en X</param>
        /// <param name="y">Desplazamiento en Y</param>
        public void moveSeleccion (int x, int y) {
            // The target is snapped to the grid like the pointer in expandHitbox.
            x /= Dyzen.Accuracy * Zoom;
            x *= Dyzen.Accuracy * Zoom;
            y /= Dyzen.Accuracy * Zoom;
            y *= Dyzen.Accuracy * Zoom;
            if (x < 0) x = 0;
            if (y < 0) y = 0;
            this.rec.Location = new Point (x, y);
            IEnumerator<tile> ie = this.seleccionados.GetEnumerator ();
            ie.Reset ();
            int minx = int.MaxValue, miny = int.MaxValue;
            int maxx = int.MinValue, maxy = int.MinValue;
            while (ie.MoveNext ()) {
                if (minx > ie.Current.x) minx = ie.Current.x;
                if (miny > ie.Current.y) miny = ie.Current.y;
                if (maxx < ie.Current.x) maxx = ie.Current.x;
                if (maxy < ie.Current.y) maxy = ie.Current.y;
            }
            // Clamps using the group's extent (max - min), so the tile farthest right or down
            // still fits.
            if (x > this.ClientRectangle.Width - Dyzen.tilesize * Zoom - (maxx - minx)) x = this.ClientRectangle.Width - Dyzen.tilesize * Zoom - (maxx - minx);
            if (y > this.ClientRectangle.Height - Dyzen.tilesize * Zoom - (maxy - miny)) y = this.ClientRectangle.Height - Dyzen.tilesize * Zoom - (maxy - miny);
            ie.Reset ();
            while (ie.MoveNext ()) {
                // Moves the whole group so that its top-left tile position lands on the snapped
                // point and keeps the relative layout.
                ie.Current.x += x - minx;
                ie.Current.y += y - miny;
            }
            this.paintGraph ();
            this.Refresh ();
        }

        /// <summary>
        /// Método que pinta la clase
        /// </summary>
        /// <param name="pe">Contenido del objeto</param>
        protected override void OnPaint (PaintEventArgs pe) {
            this.SetStyle (ControlStyles.OptimizedDoubleBuffer, true);
            BufferedGraphicsContext currentContext;
            BufferedGraphics myBuffer;
            currentContext = new BufferedGraphicsContext ();
            // Everything is drawn into an off-screen buffer and rendered in one step, so the grid
            // and boxes don't flicker over the tiles.
            myBuffer = currentContext.Allocate (pe.Graphics,
				this.DisplayRectangle);
            myBuffer.Graphics.FillRectangle (Brushes.DarkSlateGray, this.DisplayRectangle);
            if (graph != null)
                myBuffer.Graphics.DrawImage (graph, 0, 0);
            Point v1 = new Point ();
            Point v2 = new Point ();
            Point h1 = new Point ();
            Point h2 = new Point ();
            int max = Math.Max (this.ClientRectangle.Width, this.ClientRectangle.Height);
            for (int i = 0; i < max; i += Dyzen.Accuracy * Zoom) {
                v1.Y = i;
                v2.Y = i;
                h1.X = i;
                h2.X = i;
                // With an Accuracy of 8 or more, the grid is drawn as short two-pixel marks every
                // half cell along each grid line, not as full lines.
                if (Dyzen.Accuracy >= 8) {
                    for (int j = Dyzen.Accuracy * Zoom / 2; j < max; j += (Dyzen.Accuracy * Zoom / 2)) {
                        v1.X = j - 1;
                        v2.X = j;
                        myBuffer.Graphics.DrawLine (Pens.Chocolate, v1, v2);
                        h1.Y = j - 1;
                        h2.Y = j;
                        myBuffer.Graphics.DrawLine (Pens.Chocolate, h1, h2);
                    }
                } else {
                    v1.X = 0;
                    v2.X = this.ClientRectangle.Width;
                    myBuffer.Graphics.DrawLine (Pens.Chocolate, v1, v2);
                    h1.Y = 0;
                    h2.Y = this.ClientRectangle.Height;
                    myBuffer.Graphics.DrawLine (Pens.Chocolate, h1, h2);
                }
            }

            // Marks the origin that MouseMove measures offsets from.
            myBuffer.Graphics.DrawRectangle (Pens.White, new Rectangle (128 * Zoom, 128 * Zoom, Dyzen.tilesize * Zoom, Dyzen.tilesize * Zoom));
            int axisX = 0, axisY = 0, num = 0;
            foreach (frame fr in Dyzen.frames) {
                foreach (tile current in fr.tiles) {
                    axisX += current.x;
                    axisY += current.y;
                    num++;
                }
            }
            // The average tile position across all frames is the same mirror axis as in
            // paintGraph. With no tiles it falls back to the origin marker.
            if (num != 0) {
                axisX /= num;
                axisY /= num;
            } else {
                axisX = 128 * Zoom;
                axisY = 128 * Zoom;
            }
            int mx = int.MinValue, my = int.MinValue;
            foreach (tile current in f.tiles) {
                if (current.x > mx) mx = current.x;
                if (current.y > my) my = current.y;
            }
            IEnumerator<hitbox> iehitbox = Dyzen.hbp.hbs.GetEnumerator ();
            iehitbox.Reset ();
            // A mirrored hitbox keeps its distance from the far edge of the frame's last tile.
            // This distance is "resta", and it is measured again from the mirrored edge 2*axis -
            // max.
            int px = 2 * axisX - mx, py = 2 * axisY - my, resta = 0;
            Rectangle rect;
            Pen pen;
            while (iehitbox.MoveNext ()) {
                if (iehitbox.Current.width > 0 && iehitbox.Current.height > 0) {
                    pen = new Pen (iehitbox.Current.color);
                    rect = iehitbox.Current.hitbox2Rect ();
                    // Only the size is scaled. Positions are already in panel pixels.
                    rect.Height *= Zoom;
                    rect.Width *= Zoom;
                    if (fx) {
                        resta = mx + Dyzen.tilesize * Zoom - rect.Location.X - rect.Width;
                        rect.Location = new Point (px + resta, rect.Location.Y);
                    }
                    if (fy) {
                        resta = my + Dyzen.tilesize * Zoom - rect.Location.Y - rect.Height;
                        rect.Location = new Point (rect.Location.X, py + resta);
                    }
                    myBuffer.Graphics.DrawRectangle (pen, rect);
                    pen.Dispose ();
                }
            }
            foreach (tile current in seleccionados) {
                myBuffer.Graphics.DrawRectangle (Pens.Red, new Rectangle (current.x, current.y, Dyzen.tilesize * Zoom, Dyzen.tilesize * Zoom));
            }
            myBuffer.Render (pe.Graphics);
            myBuffer.Dispose ();
            currentContext.Dispose ();
        }
        /// <summary>
        /// Refresca la ventana mediante el método OnPaint
        /// </summary>
        public override void Refresh () {
            // Calls OnPaint directly, so the panel is redrawn at once instead of waiting for a
            // paint message.
            using (Graphics g = this.CreateGraphics ())
                OnPaint (new System.Windows.Forms.PaintEventArgs (
				g, this.DisplayRectangle));
        }
        /// <summary>
        /// Dispose de la clase.
        /// </summary>
        /// <param name="disposing">Tipo de disposing</param>
        protected override void Dispose (bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }
        /// <summary>
        /// Inicializa los componentes.
        /// </summary>
        private void InitializeComponent () {
            this.components = new System.ComponentModel.Container ();
        }

    }
}
