/*
 * Builds projects through the editor window and checks that frames, hitboxes and dynamic SP4
 * graphics stay per frame and survive saving and reopening. The helpers queue dialog answers with
 * ui.answer before pressing the button that opens the dialog, since each dialog is modal and is
 * answered by the timer while the click runs. Reopening closes the window and starts a new one
 * into the field d, so Dispose later closes the reopened window.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dyzen_V_0._5;
using SnesLibrary;
using Xunit;

namespace DyzenTests
{
    /// <summary>
    /// Frames, hitboxes, the dynamic SP4 graphics of each frame, and the project files.
    /// </summary>
    public class ProjectTests : windowTest
    {
        /// <summary>
        /// Queues the name for the frame dialog, then any more steps, such as closing an error box,
        /// before pressing newFr.
        /// </summary>
        void newFrame(string name, params Action<Form>[] more)
        {
            ui.answer(new[] { ui.name(name) }.Concat(more).ToArray());
            ui.click(d, "newFr");
        }

        void choose(string frameName)
        {
            ComboBox frames = ui.control<ComboBox>(d, "framesCb");
            frames.SelectedIndex = frames.Items.IndexOf(frameName);
        }

        /// <summary>
        /// A two-pixel drag at sheetX picks one tile of the first sheet, and a right click pastes
        /// it at (x, y) on the grid; sheetX 2, 18 and 34 give tiles $00, $01 and $02 in the
        /// assertions.
        /// </summary>
        void paste(int sheetX, int x, int y)
        {
            ui.drag(sp1, sheetX, 2, sheetX + 2, 4);
            ui.mouse(g, "MouseDown", MouseButtons.Right, x, y);
        }

        string save(string fileName)
        {
            string path = Path.Combine(ui.dir, fileName);
            // Deleting an earlier file first keeps the save dialog from asking to overwrite, a
            // dialog no step is queued for.
            File.Delete(path);
            ui.answer(ui.file(path));
            ui.click(d, "saveProj");
            return path;
        }

        void open(string path)
        {
            ui.answer(ui.file(path));
            ui.click(d, "openProj");
        }

        [Fact]
        public void framesKeepTheirOwnTilesAndHitboxesAndNamesMustBeNewAndNotEmpty()
        {
            newFrame("Idle");
            paste(2, 64, 64);
            newFrame("Walk");
            // A new frame starts empty and becomes current, and the hitbox list shows its own
            // empty set.
            Assert.Empty(g.f.tiles);
            Assert.Empty(Dyzen.hbp.hitboxcb.Items);
            paste(18, 96, 96);

            // An empty name and a repeated name are each refused with a message box that ui.ok
            // closes; the frame list stays unchanged.
            newFrame("", ui.ok);
            newFrame("Walk", ui.ok);
            Assert.Equal(new[] { "Frame0", "Idle", "Walk" }, Dyzen.frames.Select(f => f.nombre));
            Assert.Equal(3, Dyzen.frames.Select(f => f.id).Distinct().Count());
            // Of the last three dialogs, the two message boxes are the refusals, both with an
            // empty caption.
            Assert.Equal(new[] { "MessageBoxForm:", "MessageBoxForm:" }, ui.shown.Skip(ui.shown.Count - 3).Where(s => s.StartsWith("MessageBox")));

            choose("Idle");
            Assert.Equal("Idle", g.f.nombre);
            // Switching back shows Idle's single tile and hands its hitbox list to the hitbox
            // panel.
            Assert.Equal("$00", Assert.Single(g.f.tiles).tileN);
            Assert.Same(g.f.hitboxes, Dyzen.hbp.hbs);
        }

        [Fact]
        public void aNewHitboxIsDrawnByPressAndDragInItsColour()
        {
            ui.answer(ui.name("body"));
            ui.click(d, "newHb");
            Assert.Equal("body", Dyzen.hbp.hitboxcb.SelectedItem);
            ui.control<CheckBox>(d, "draw").Checked = true;
            // With draw checked, a left drag on the grid sets the rectangle of the hitbox just
            // made.
            ui.drag(g, 35, 50, 100, 90);
            hitbox hb = Assert.Single(g.f.hitboxes);
            Assert.Equal(new System.Drawing.Rectangle(32, 48, 32, 16), hb.hitbox2Rect());
            System.Drawing.Bitmap b = new System.Drawing.Bitmap(d.Width, d.Height);
            g.DrawToBitmap(b, new System.Drawing.Rectangle(0, 0, b.Width, b.Height));
            // A pixel on the rectangle's left edge, x 32, must show the hitbox's own colour.
            Assert.Equal(hb.color.ToArgb(), b.GetPixel(32, 60).ToArgb());
        }

        [Fact]
        public void aSavedProjectOpensAgainWithItsFramesTilesAndHitboxes()
        {
            newFrame("Idle");
            ui.control<CheckBox>(d, "flipY").Checked = true;
            // y 40 picks the view's third row, palette row 10, and flipY applies to all three Idle
            // tiles.
            ui.mouse(ui.control<gfxBox>(d, "palBox"), "MouseClick", MouseButtons.Left, 10, 40);
            paste(2, 64, 64);
            // The first tile keeps the default priority, 2 in the saved data; the next two get
            // priority 1.
            ui.control<ComboBox>(d, "priority").SelectedIndex = 1;
            paste(18, 96, 96);
            paste(34, 128, 96);
            ui.answer(ui.name("body"));
            ui.click(d, "newHb");
            ui.control<CheckBox>(d, "draw").Checked = true;
            ui.drag(g, 35, 50, 100, 90);
            newFrame("Walk");
            paste(50, 64, 64);
            paste(66, 80, 64);
            string first = save("p.xml");

            // A new window loads only the test palette and GFX, so everything else must come from
            // the file.
            d.Close();
            d = ui.start();
            open(first);
            Assert.Equal(new[] { "Frame0", "Idle", "Walk" }, Dyzen.frames.Select(f => f.nombre));
            // Opening selects the first frame.
            Assert.Equal("Frame0", ui.control<ComboBox>(d, "framesCb").Text);
            frame idle = Dyzen.frames[1];
            Assert.Equal(new[] { "$00:64:64:2", "$01:96:96:1", "$02:128:96:1" }, idle.tiles.Select(t => t.tileN + ":" + t.x + ":" + t.y + ":" + t.prior));
            Assert.All(idle.tiles, t => Assert.True(t.flipy && !t.flipx && t.pal == 10));
            // Reopened tiles are linked again to the sheet's own colour containers.
            Assert.Same(Dyzen.gfxPanel1.sp1.tiles.First(t => t.tileN == "$01").colors, idle.tiles[1].colors);
            Assert.Equal(new System.Drawing.Rectangle(32, 48, 32, 16), Assert.Single(idle.hitboxes).hitbox2Rect());
            Assert.Empty(Dyzen.frames[2].hitboxes);
            choose("Idle");
            Assert.Equal("body", Dyzen.hbp.hitboxcb.Text);

            // Saving the reopened project must give the same text, so nothing is lost or
            // reordered.
            Assert.Equal(File.ReadAllText(first), File.ReadAllText(save("again.xml")));
        }

        [Fact]
        public void eachFrameOfADynamicProjectKeepsItsOwnSp4Graphics()
        {
            gfxBox sp4 = Dyzen.gfxPanel1.sp4D;
            // Project type 1 on the second page makes sp24L load the dynamic sheet dynSp; the
            // 2048-byte file uses the test pattern.
            ui.control<ComboBox>(d, "projectType").SelectedIndex = 1;
            ui.control<RadioButton>(d, "sp34").Checked = true;
            ui.answer(ui.file(ui.gfx("dyn.bin", 2048)));
            Dyzen.gfxPanel1.sp24L.PerformClick();
            gfxBox dyn = ui.control<gfxBox>(d, "dynSp");

            ui.drag(dyn, 2, 2, 4, 4);
            // A right click on sp4 copies the tile picked in dynSp into the current frame's SP4
            // graphics.
            ui.mouse(sp4, "MouseDown", MouseButtons.Right, 0, 0);
            // An SP4 tile pasted into the frame shows the frame's own SP4 graphics.
            ui.drag(sp4, 2, 2, 4, 4);
            ui.mouse(g, "MouseDown", MouseButtons.Right, 64, 64);
            tile sp4Tile = Assert.Single(g.f.tiles);
            Assert.True(sp4Tile.tabla);
            // A tile picked from sp4 is marked tabla, numbered from $80, and its pixel (1, 0) is
            // dynamic tile 0's colour 2.
            Assert.Equal("$80", sp4Tile.tileN);
            Assert.Equal(2, sp4Tile.colors.colors[1, 0]);

            newFrame("B");
            // A new frame starts with blank SP4 graphics.
            Assert.True(sp4.colors.Cast<int>().All(c => c == 0));
            // Dynamic tile 1's pixel (1, 0) is (1 + 1 + 0) % 15 + 1 = 3; it goes into frame B's
            // own colours.
            ui.drag(dyn, 18, 2, 20, 4);
            ui.mouse(sp4, "MouseDown", MouseButtons.Right, 0, 0);
            Assert.Equal(3, g.f.colors.colors[1, 0]);
            // Frame0's SP4 tile reads 3 while B is shown and 2 once Frame0 is chosen again, so it
            // shows SP4's current contents.
            Assert.Equal(3, sp4Tile.colors.colors[1, 0]);

            choose("Frame0");
            Assert.Equal(2, sp4.colors[1, 0]);
            Assert.Equal(2, sp4Tile.colors.colors[1, 0]);

            string path = save("dyn.xml");
            d.Close();
            d = ui.start();
            open(path);
            // Reopening restores the project type and the first frame's SP4 graphics, which the
            // grid's tile reads; choosing B brings back B's.
            Assert.Equal(1, Dyzen.projType);
            Assert.Equal(2, Dyzen.gfxPanel1.sp4D.colors[1, 0]);
            Assert.Equal(2, Dyzen.grid1.f.tiles[0].colors.colors[1, 0]);
            choose("B");
            Assert.Equal(3, Dyzen.gfxPanel1.sp4D.colors[1, 0]);
        }
    }
}
