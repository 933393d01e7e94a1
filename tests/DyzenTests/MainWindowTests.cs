/*
 * Drives the editor window through its controls' own handlers and checks what it shows and stores:
 * part wiring, sheet loading, the palette view, pasting, selecting, moving and deleting tiles, the
 * mirror view, palette edits and switching project type. Each test gets a fresh window with the
 * test palette and GFX from windowTest, which xUnit builds anew per test and disposes after it.
 * Much of the editor's state is static, such as Dyzen.frames, Dyzen.gfxPanel1 and the palette, so
 * the assembly runs its tests one at a time.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dyzen_V_0._5;
using SnesLibrary;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DyzenTests
{
    /// <summary>
    /// The main window, its sheets, palette view, settings and frame editor.
    /// </summary>
    public class MainWindowTests : windowTest
    {
        /// <summary>
        /// Renders a control into a bitmap the size of its parent, so the pixels a test reads are
        /// what the control paints rather than a stored image.
        /// </summary>
        static Bitmap drawn(Control c)
        {
            Bitmap b = new Bitmap(c.Parent.Width, c.Parent.Height);
            c.DrawToBitmap(b, new Rectangle(0, 0, b.Width, b.Height));
            return b;
        }

        [Fact]
        public void startShowsThePartsDrawnAndTheCursorDisplacement()
        {
            // The window, grid, sheet panel, frame list and hitbox panel must all refer to the
            // same objects; the hitbox panel works directly on the current frame's list.
            Assert.Same(d, g.d);
            Assert.Same(g, Dyzen.gfxPanel1.g);
            Assert.Equal(new[] { g.f }, Dyzen.frames);
            Assert.Same(g.f.hitboxes, Dyzen.hbp.hbs);
            // Painting goes to the paint message's Graphics, so it reaches a bitmap too.
            Assert.Equal(Color.DarkSlateGray.ToArgb(), drawn(g).GetPixel(5, 5).ToArgb());
            // The first sheet is painted in the current palette row; colour 11 of that row is
            // expected at (10, 80).
            Assert.Equal(palette.getColors()[11, palette.curPal].ToArgb(), drawn(sp1).GetPixel(10, 80).ToArgb());
            // The expected numbers match (x - 256) / 2 and (y - 256) / 2: 34 / 2 = 17 is $11, and
            // -2 / 2 = -1 shows as $FF in one byte.
            ui.mouse(g, "MouseMove", MouseButtons.None, 256 + 34, 256 - 2);
            Assert.Equal("X Displacement: 17 - $11|Y Displacement: -1 - $FF", ui.control<Label>(d, "status").Text);
            // Far outside the panel the offsets are capped to what one byte shows.
            ui.mouse(g, "MouseMove", MouseButtons.Left, -600, 856);
            // (-600 - 256) / 2 = -428 stops at -256, which reads $00 in one byte, and (856 - 256)
            // / 2 = 300 stops at 255.
            Assert.Equal("X Displacement: -256 - $00|Y Displacement: 255 - $FF", ui.control<Label>(d, "status").Text);
        }

        [Fact]
        public void gfxFilesFillTheHalvesOfTheShownSheetAndOtherSizesAreRefused()
        {
            // Each sheet shows its whole bitmap, so its last tile rows can be seen and picked.
            foreach (gfxBox sheet in new[] { sp1, Dyzen.gfxPanel1.sp3, Dyzen.gfxPanel1.sp3D })
                Assert.Equal(sheet.pixels.Size, sheet.Size);
            // Tile 0, pixel (1, 0): (0 + 1 + 0) % 15 + 1.
            Assert.Equal(2, sp1.colors[1, 0]);
            // Before a second file is loaded, the lower half of the sheet, from y 64, is still 0.
            Assert.Equal(0, sp1.colors[1, 64]);
            // b.bin has the same pattern, so after loading it through sp24L the lower half's pixel
            // (1, 64) also reads 2.
            ui.answer(ui.file(ui.gfx("b.bin")));
            Dyzen.gfxPanel1.sp24L.PerformClick();
            Assert.Equal(2, sp1.colors[1, 64]);

            // A 100-byte file is refused: the queued ok closes the error box, and the lower half
            // keeps its pixels.
            ui.answer(ui.file(ui.gfx("small.bin", 100)), ui.ok);
            Dyzen.gfxPanel1.sp24L.PerformClick();
            Assert.EndsWith(":Error", ui.shown.Last());
            Assert.Equal(2, sp1.colors[1, 64]);

            // Checking sp34 switches the panel so that sp13L loads into sp3, which must then be
            // visible.
            ui.control<RadioButton>(d, "sp34").Checked = true;
            ui.answer(ui.file(ui.gfx("b.bin")));
            Dyzen.gfxPanel1.sp13L.PerformClick();
            Assert.Equal(2, Dyzen.gfxPanel1.sp3.colors[1, 0]);
            Assert.True(Dyzen.gfxPanel1.sp3.Visible);
        }

        [Fact]
        public void aPaletteOf768BytesColoursTheViewAndAnotherSizeIsRefused()
        {
            gfxBox view = ui.control<gfxBox>(d, "palBox");
            // Colour 3 of row 9 in the test palette is (3 * 16, 9 * 16, 255 - 48).
            Assert.Equal(Color.FromArgb(48, 144, 207), palette.getColors()[3, 9]);
            // Row 9 of the palette is the view's second row, 16 pixels a colour.
            Assert.Equal(Color.FromArgb(48, 144, 207).ToArgb(), view.pixels.GetPixel(3 * 16 + 5, 16 + 5).ToArgb());
            // The view's first row is palette row 8, so pixel (1, 1) is colour 0 of row 8.
            Assert.Equal(palette.getColors()[0, 8].ToArgb(), view.pixels.GetPixel(1, 1).ToArgb());

            // A 300-byte palette is refused with an error box, and the loaded colours stay as they
            // were.
            ui.answer(ui.file(ui.pal("bad.pal", 300)), ui.ok);
            ui.click(d, "loadPal");
            Assert.EndsWith(":Error", ui.shown.Last());
            Assert.Equal(Color.FromArgb(48, 144, 207), palette.getColors()[3, 9]);
        }

        [Fact]
        public void pastedTilesTakeTheChosenFlipsRowPriorityAndSnap()
        {
            // The band over the first sheet picks four tiles, and the click at y 20 on the palette
            // view picks its second row, palette row 9.
            ui.drag(sp1, 2, 2, 40, 40);
            Assert.Equal(4, Dyzen.Selectlist.Count);
            ui.mouse(ui.control<gfxBox>(d, "palBox"), "MouseClick", MouseButtons.Left, 10, 20);
            ui.control<ComboBox>(d, "priority").SelectedIndex = 3;
            ui.control<CheckBox>(d, "flipX").Checked = true;
            // The expected positions put the first tile at (96, 200), up and left of the click at
            // (101, 203), and the others 16 pixels from it.
            ui.control<ComboBox>(d, "accuracy").SelectedIndex = 2;
            ui.mouse(g, "MouseDown", MouseButtons.Right, 101, 203);

            Assert.Equal(4, g.f.tiles.Count);
            // Every pasted tile takes the flip boxes, palette row and priority chosen before the
            // paste.
            Assert.All(g.f.tiles, t => Assert.True(t.flipx && !t.flipy && t.pal == 9 && t.prior == 3));
            Assert.Equal(new[] { 96, 96, 112, 112 }, g.f.tiles.Select(t => t.x).OrderBy(x => x));
            Assert.Equal(new[] { 200, 200, 216, 216 }, g.f.tiles.Select(t => t.y).OrderBy(y => y));
            // The pasted tile holds the sheet tile's own colour container, not a copy, hence
            // Assert.Same.
            Assert.Same(sp1.tiles.First(t => t.tileN == "$00").colors, g.f.tiles.First(t => t.x == 96 && t.y == 200).colors);
        }

        [Fact]
        public void sixteenPixelTilesArePastedWhole()
        {
            // Index 1 of the tile size box gives size $02 and a 16 by 16 colour array, so one
            // small drag selects and pastes one whole tile.
            ui.control<ComboBox>(d, "tileSize").SelectedIndex = 1;
            ui.drag(sp1, 2, 2, 10, 10);
            ui.mouse(g, "MouseDown", MouseButtons.Right, 100, 100);
            tile t = Assert.Single(g.f.tiles);
            Assert.Equal("$02", t.size);
            Assert.Equal(16, t.colors.colors.GetLength(0));
        }

        [Fact]
        public void aBandSelectsTilesThatMoveTogetherAndAKeyDeletesThem()
        {
            // Two pastes of the same four tiles give groups at x 96 and x 288; the band from (90,
            // 186) to (130, 230) must take only the first group.
            ui.drag(sp1, 2, 2, 40, 40);
            ui.mouse(g, "MouseDown", MouseButtons.Right, 96, 192);
            ui.mouse(g, "MouseDown", MouseButtons.Right, 288, 192);
            ui.drag(g, 90, 186, 130, 230);
            Assert.Equal(4, g.seleccionados.Count);
            Assert.All(g.seleccionados, t => Assert.True(t.x < 200));

            // Dragging from inside the selection moves all four together; x goes 96 + 64 = 160.
            ui.drag(g, 100, 196, 164, 264);
            Assert.Equal(160, g.seleccionados.Min(t => t.x));
            Assert.Equal(256, g.seleccionados.Min(t => t.y));

            // Delete removes the selected tiles from the frame and empties the selection, leaving
            // the group at x 288.
            ui.key(g, Keys.Delete);
            Assert.Equal(4, g.f.tiles.Count);
            Assert.All(g.f.tiles, t => Assert.True(t.x >= 288));
            Assert.Empty(g.seleccionados);
        }

        [Fact]
        public void theMirrorViewFlipsTheFrameAboutItsAverageTile()
        {
            ui.drag(sp1, 2, 2, 10, 10);
            // One pasted tile is its own average, so mirroring keeps it in place and reverses its
            // pixels.
            ui.mouse(g, "MouseDown", MouseButtons.Right, 96, 192);
            // Pixel (0, 0) of the tile is transparent, pixel (7, 0) is not.
            Assert.Equal(Color.DarkSlateGray.ToArgb(), drawn(g).GetPixel(96 + 1, 192 + 1).ToArgb());
            ui.control<CheckBox>(d, "mirrorX").Checked = true;
            Assert.True(g.fx);
            // After mirroring, the screen pixel that showed tile pixel (0, 0) shows pixel (7, 0),
            // colour (0 + 7 + 0) % 15 + 1 = 8.
            Assert.Equal(palette.getColors()[(0 + 7 + 0) % 15 + 1, palette.curPal].ToArgb(), drawn(g).GetPixel(96 + 1, 192 + 1).ToArgb());
        }

        [Fact]
        public void aPaletteCellDoubleClickStoresTheColourRoundedDownToEights()
        {
            gfxBox view = ui.control<gfxBox>(d, "palBox");
            // The dialog is a private field, read by reflection so the queued step can set its
            // colour before pressing OK.
            ColorDialog cd = (ColorDialog)typeof(gfxBox).GetField("colorDialog1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(view);
            ui.answer(f =>
            {
                cd.Color = Color.FromArgb(205, 18, 255);
                ui.find<Button>(f, x => x.Text == "OK").PerformClick();
            });
            // A double click on colour 2 of the view's fourth row edits palette row 8 + 3 = 11.
            ui.mouse(view, "MouseDoubleClick", MouseButtons.Left, 2 * 16 + 3, 3 * 16 + 3, 2);
            // Each channel is rounded down to a multiple of 8: 205 to 200, 18 to 16, 255 to 248;
            // the view is redrawn with the stored colour.
            Assert.Equal(Color.FromArgb(200, 16, 248), palette.getColors()[2, 11]);
            Assert.Equal(Color.FromArgb(200, 16, 248).ToArgb(), view.pixels.GetPixel(2 * 16 + 3, 3 * 16 + 3).ToArgb());
        }

        [Fact]
        public void aDynamicProjectTypeRemakesSp4AndReturnsToTheFirstPage()
        {
            ui.control<RadioButton>(d, "sp34").Checked = true;
            // Setting project type 2 while the second page is shown must switch back to the first
            // page and resize sp4D to 256 by 32.
            ui.control<ComboBox>(d, "projectType").SelectedIndex = 2;
            Assert.Equal(2, Dyzen.projType);
            Assert.True(Dyzen.gfxPanel1.sp12.Checked);
            Assert.Equal(new Size(256, 32), Dyzen.gfxPanel1.sp4D.Size);
            // Returning to the second page now shows the dynamic sheets and panel, hides sp3 and
            // relabels the load button.
            ui.control<RadioButton>(d, "sp34").Checked = true;
            Assert.True(Dyzen.gfxPanel1.sp3D.Visible && Dyzen.gfxPanel1.sp4D.Visible && ui.control<Panel>(d, "dynPan").Visible);
            Assert.False(Dyzen.gfxPanel1.sp3.Visible);
            Assert.Equal("Load Dynamic Graphics", Dyzen.gfxPanel1.sp24L.Text);
        }
    }
}
