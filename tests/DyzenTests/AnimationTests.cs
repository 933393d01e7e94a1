/*
 * Tests the animations dialog through the main window `d`. `ui` answers each form the test opens
 * and clicks its controls. `inDialog` opens the dialog with the Animations button, runs the given
 * steps while it is shown, and rethrows any failure once the dialog has closed. `tick` calls the
 * private timer handler, so playback advances one step without waiting on a timer. The test builds
 * three frames and an animation, edits it, plays it, and checks what Accept, Cancel and a project
 * save and reopen keep.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dyzen_V_0._5;
using SnesLibrary;
using Xunit;

namespace DyzenTests
{
    /// <summary>
    /// The animations dialog as the main window opens it.
    /// </summary>
    public class AnimationTests : windowTest
    {
        /// <summary>
        /// Opens the dialog with the Animations button and runs what a user does in it; what fails
        /// in there closes the dialog and fails the test.
        /// </summary>
        void inDialog(Action<animationDialog> use)
        {
            // The dialog is modal, so an exception thrown inside it is stored here and rethrown
            // after the click returns.
            Exception failed = null;
            ui.answer(f =>
            {
                try { use((animationDialog)f); }
                catch (Exception e) { failed = e; }
                finally { if (f.Visible) f.Close(); }
            });
            // Returns only once the answer above has closed the form.
            ui.click(d, "animationsB");
            if (failed != null) throw new Exception("in the dialog", failed);
        }

        static void tick(animationDialog ad)
        {
            // Advances playback by one step, as one timer interval would.
            typeof(animationDialog).GetMethod("tim_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ad, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void animationsAreMadeEditedPlayedAndKeptByAccept()
        {
            // Along with Frame0, this makes three frames: B and C.
            foreach (string name in new[] { "B", "C" })
            {
                ui.answer(ui.name(name));
                ui.click(d, "newFr");
            }
            for (int k = 0; k < 3; k++)
            {
                // Each frame is edited with a different drag on sp1 and a right click at a
                // different grid position.
                ui.control<ComboBox>(d, "framesCb").SelectedIndex = k;
                ui.drag(Dyzen.gfxPanel1.sp1, 2 + 16 * k, 2, 4 + 16 * k, 4);
                ui.mouse(Dyzen.grid1, "MouseDown", MouseButtons.Right, 64 + 16 * k, 64);
            }
            int played = -1, reversed = -1, shownWidth = 0;
            Color background = Color.Empty;
            inDialog(ad =>
            {
                // The current frame's time can change before there is any animation.
                ui.control<NumericUpDown>(ad, "curFrT").Value = 5;
                // An empty name is refused; `ui.ok` answers the message box.
                ui.answer(ui.name(""), ui.ok);
                ui.click(ad, "newAn");
                ui.answer(ui.name("run"));
                ui.click(ad, "newAn");
                ui.answer(ui.name("walk"));
                // Renaming "run" to "walk" leaves "walk" as the only name, so the second "walk"
                // below is refused as a duplicate.
                ui.click(ad, "chNam");
                ui.answer(ui.name("walk"), ui.ok);
                ui.click(ad, "newAn");
                Assert.Equal(new object[] { "walk" }, ui.control<ComboBox>(ad, "curAn").Items.Cast<object>());

                int[] times = { 2, 4, 8 };
                for (int k = 0; k < 3; k++)
                {
                    ui.control<ComboBox>(ad, "allFr").SelectedIndex = k;
                    ui.control<NumericUpDown>(ad, "newFrT").Value = times[k];
                    ui.control<CheckBox>(ad, "fx1").Checked = k == 2;
                    ui.click(ad, "addFr");
                }
                Assert.Equal(new[] { "2:False", "4:False", "8:True" }, ad.curAnimat.frames.Select(f => f.tiempo + ":" + f.flipX));
                // These ids are the positions of the chosen frames in `allFr`.
                Assert.Equal(new[] { 0, 1, 2 }, ad.curAnimat.frames.Select(f => f.id));

                ui.control<ComboBox>(ad, "curFr").SelectedIndex = 1;
                ui.control<NumericUpDown>(ad, "curFrT").Value = 6;
                ui.control<CheckBox>(ad, "fy").Checked = true;
                Assert.True(ad.curAnimat.frames[1].tiempo == 6 && ad.curAnimat.frames[1].flipY);

                // Previews: frame + 3 * flips + 12 * zoom index (x2).
                ui.click(ad, "nextFr");
                // After `nextFr` the preview shows frame 2, which is flipped in X, at zoom index
                // 1: 2 + 3 * 1 + 12 * 1 = 17.
                Assert.Same(ad.bps[2 + 3 + 12], ui.control<gfxBox>(ad, "shower").pixels);
                ui.click(ad, "prevFr");
                // Frame 1 is flipped in Y, which counts as flip value 2: 1 + 3 * 2 + 12 = 19.
                Assert.Same(ad.bps[1 + 6 + 12], ui.control<gfxBox>(ad, "shower").pixels);

                ui.control<ComboBox>(ad, "spd").SelectedIndex = 6;
                ui.click(ad, "play");
                Assert.True(ad.isPlaying);
                tick(ad);
                // Playing forward from frame 1 moves to 2.
                played = ad.curSel;
                ui.click(ad, "pause");
                ui.click(ad, "invPlay");
                tick(ad);
                // Playing in reverse from 2 moves to 1.
                reversed = ad.curSel;
                ui.click(ad, "stop");
                Assert.False(ad.isPlaying);
                // Stop returns playback to the first frame.
                Assert.Equal(0, ad.curSel);

                // A new animation has no frame to flip or delete.
                ui.answer(ui.name("jump"));
                ui.click(ad, "newAn");
                ui.control<CheckBox>(ad, "fx").Checked = true;
                ui.click(ad, "delFr");
                ui.click(ad, "addFr");
                // Reverse play goes on in a shorter animation from its last frame.
                ui.control<ComboBox>(ad, "curAn").SelectedIndex = 0;
                ui.control<ComboBox>(ad, "curFr").SelectedIndex = 2;
                ui.click(ad, "invPlay");
                ui.control<ComboBox>(ad, "curAn").SelectedIndex = 1;
                tick(ad);
                // The one-frame animation's last frame is 0.
                Assert.Equal(0, ad.curSel);
                ui.click(ad, "stop");
                ui.control<ComboBox>(ad, "curAn").SelectedIndex = 0;

                ui.control<RadioButton>(ad, "ononce").Checked = true;
                Assert.False(ad.curAnimat.continues);
                ui.control<ComboBox>(ad, "zoom").SelectedIndex = 3;
                shownWidth = ui.control<gfxBox>(ad, "shower").Width;
                // Zoom index 3 draws at 8 times the width of a frame's colours.
                Assert.Equal(8 * ad.cols[0].colors.GetLength(0), shownWidth);

                // The private colour dialog is fetched so that the answer can set its colour
                // before clicking OK.
                ColorDialog cd = (ColorDialog)typeof(animationDialog).GetField("colorD", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ad);
                ui.answer(f =>
                {
                    cd.Color = Color.Navy;
                    ui.find<Button>(f, x => x.Text == "OK").PerformClick();
                });
                // Double-clicking the background box opens that dialog; the chosen colour becomes
                // the preview's background brush.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ui.control<PictureBox>(ad, "back"), new object[] { EventArgs.Empty });
                background = ((SolidBrush)ui.control<gfxBox>(ad, "shower").backgroundcol).Color;

                ui.control<ComboBox>(ad, "curFr").SelectedIndex = 0;
                ui.click(ad, "delFr");
                // With no frame selected, time, zoom, stop and delete leave the frames as they are.
                ui.control<NumericUpDown>(ad, "curFrT").Value = 9;
                ui.control<ComboBox>(ad, "zoom").SelectedIndex = 1;
                ui.click(ad, "play");
                ui.click(ad, "stop");
                ui.click(ad, "delFr");
                // Only the deleted first frame is gone; the other steps above changed nothing.
                Assert.Equal(new[] { 1, 2 }, ad.curAnimat.frames.Select(f => f.id));
                ui.control<ComboBox>(ad, "curAn").SelectedIndex = 1;
                ui.click(ad, "delAn");
                // Accept runs with "jump" deleted, so only "walk" reaches `Dyzen.anims`.
                ui.click(ad, "acp");
            });
            Assert.Equal(2, played);
            Assert.Equal(1, reversed);
            Assert.Equal(Color.Navy.ToArgb(), background.ToArgb());

            animation walk = Assert.Single(Dyzen.anims);
            Assert.Equal("walk", walk.name);
            Assert.Equal(new[] { "6:False:True", "8:True:False" }, walk.frames.Select(f => f.tiempo + ":" + f.flipX + ":" + f.flipY));

            object[] listed = null;
            inDialog(ad =>
            {
                listed = ui.control<ComboBox>(ad, "curAn").Items.Cast<object>().ToArray();
                ui.click(ad, "canc");
            });
            Assert.Equal(new object[] { "walk" }, listed);
            // The main window is enabled again after a Cancel closes the dialog.
            Assert.True(d.Enabled);

            string path = Path.Combine(ui.dir, "anim.xml");
            File.Delete(path);
            ui.answer(ui.file(path));
            ui.click(d, "saveProj");
            ui.answer(ui.file(path));
            ui.click(d, "openProj");
            walk = Assert.Single(Dyzen.anims);
            Assert.False(walk.continues);
            // Saving and reopening keeps the play-once setting, the ids, the times and both flips.
            Assert.Equal(new[] { "1:6:False:True", "2:8:True:False" }, walk.frames.Select(f => f.id + ":" + f.tiempo + ":" + f.flipX + ":" + f.flipY));
        }
    }
}
