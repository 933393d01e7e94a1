/*
 * Checks the SnesLibrary pieces without the editor window: palette rows round-tripped through
 * per-channel hex strings, colour containers through rows of hex digits, 4bpp tile bytes decoded
 * to colour indices and encoded per frame layout, flipped frame copies, tile bitmaps, and the
 * example program's output files. The palette is static, so a test that loads lib.pal or sets
 * curPal changes state that later tests read. The test palette from ui.pal gives colour c of row r
 * as (c * 16, r * 16, 255 - c * 16), which is where the expected colours come from.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using SnesLibrary;
using Xunit;

namespace DyzenTests
{
    public class LibraryTests
    {
        [Fact]
        public void paletteChannelsReadBackThroughSetChannels()
        {
            // Loading the file replaces the whole static palette, so the edits below start from
            // known colours.
            palette.palToPalette(File.ReadAllBytes(ui.pal("lib.pal")));
            // Indexing is [colour, row]: this writes colour 3 of row 10, and 171 is hex AB.
            palette.getColors()[3, 10] = Color.FromArgb(171, 5, 250);
            palette p = palette.getInstance();
            string[] r = p.getRed(), g = p.getGreen(), b = p.getBlue();
            // The expected string holds two hex digits per colour, so colour 3's red sits at
            // characters 6 and 7.
            Assert.Equal("AB", r[10].Substring(6, 2));
            // Blanking the cell first means the next assertion can pass only if setChannels writes
            // it back from the strings.
            palette.getColors()[3, 10] = Color.Black;
            p.setChannels(r, g, b);
            Assert.Equal(Color.FromArgb(171, 5, 250), palette.getColors()[3, 10]);
            // An untouched cell must survive too: colour 2 of row 5 from the file is (2 * 16, 5 *
            // 16, 255 - 32).
            Assert.Equal(Color.FromArgb(32, 80, 223), palette.getColors()[2, 5]);
        }

        [Fact]
        public void colourContainersReadBackTheirRowsOfHexDigits()
        {
            colorContain c = new colorContain();
            // The arrays are [x, y]: prepSer writes one string per y with one hex digit per x, so
            // y 0 reads 0, 10, 2 as 0A2 and y 1 reads 15, 1, 3 as F13.
            c.colors = new int[3, 2] { { 0, 15 }, { 10, 1 }, { 2, 3 } };
            c.palettes = new int[3, 2] { { 8, 9 }, { 8, 9 }, { 15, 9 } };
            c.prepSer();
            Assert.Equal(new[] { "0A2", "F13" }, c.xmlColor);
            colorContain back = new colorContain();
            back.xmlColor = c.xmlColor;
            back.xmlPalette = c.xmlPalette;
            // deserializar rebuilds both arrays from the strings alone, so equal arrays show the
            // round trip keeps every value, including 15 at the top of a single hex digit.
            back.deserializar();
            Assert.Equal(c.colors, back.colors);
            Assert.Equal(c.palettes, back.palettes);
        }

        [Fact]
        public void fourBppTilesDecodePlaneByPlane()
        {
            // 600 bytes is one full 512-byte block plus 88 spare, so byte 513 lies outside every
            // decoded row and its plane-1 bits must not appear.
            byte[] b = new byte[600];
            b[0] = 0x80;        // plane 0, row 0, pixel 0
            b[17] = 0x40;       // plane 3, row 0, pixel 1
            b[16 + 14] = 0x01;  // plane 2, row 7, pixel 7
            b[512 + 1] = 0xFF;  // plane 1, row 0 of the tile under the first
            int[,] c = SnesSystem.bytesToExGFX(b);
            // Rows come only from whole 512-byte blocks.
            Assert.Equal(new[] { 128, 8 }, new[] { c.GetLength(0), c.GetLength(1) });
            // Each plane adds its bit weight: plane 0 gives 1 at (0, 0), plane 3 gives 8 at (1,
            // 0), plane 2 gives 4 at (7, 7), and (6, 7) has no bits set.
            Assert.Equal(new[] { 1, 8, 4, 0 }, new[] { c[0, 0], c[1, 0], c[7, 7], c[6, 7] });
        }

        /// <summary>
        /// Layout 0 puts 64x16 frames two to a 128-pixel row, a tile row apart; layouts 1 and 2
        /// stack 128x16 and 128x32 frames.
        /// </summary>
        [Fact]
        public void dynamicLayoutsDecodeBackToTheFramesGraphics()
        {
            // A fixed seed keeps the random frame colours, and so any failure, the same on every
            // run.
            Random random = new Random(3);
            int[][] sizes = { new[] { 64, 16 }, new[] { 128, 16 }, new[] { 128, 32 } };
            for (int layout = 0; layout < 3; layout++)
            {
                List<frame> frames = new List<frame>();
                for (int n = 0; n < 2; n++)
                {
                    frame f = new frame();
                    f.colors = new colorContain();
                    f.colors.colors = new int[sizes[layout][0], sizes[layout][1]];
                    for (int x = 0; x < sizes[layout][0]; x++)
                        for (int y = 0; y < sizes[layout][1]; y++)
                            f.colors.colors[x, y] = random.Next(16);
                    frames.Add(f);
                }
                // Encoding both frames with the layout and decoding the bytes as one sheet must
                // give back every pixel at the position the layout assigns.
                int[,] back = SnesSystem.bytesToExGFX(SnesSystem.intToBytes(frames, layout));
                for (int n = 0; n < 2; n++)
                    for (int x = 0; x < sizes[layout][0]; x++)
                        for (int y = 0; y < sizes[layout][1]; y++)
                        {
                            // Layout 0 places frame n 64 pixels further right; the others stack
                            // frame n below the previous one, 16 or 32 rows down.
                            int bx = layout == 0 ? 64 * n + x : x;
                            int by = layout == 0 ? y : sizes[layout][1] * n + y;
                            Assert.Equal(frames[n].colors.colors[x, y], back[bx, by]);
                        }
            }
        }

        /// <summary>
        /// Builds a tile with palette row 9 and priority 3, values the flip test expects each
        /// mirrored copy to keep.
        /// </summary>
        static tile at(int x, int y, string n)
        {
            tile t = new tile();
            t.x = x;
            t.y = y;
            t.tileN = n;
            t.pal = 9;
            t.prior = 3;
            return t;
        }

        [Fact]
        public void flippedFramesMirrorTilesAndHitboxesAboutTheAverageTile()
        {
            // The two frames' tiles at (10, 4) and (30, 8) average to (20, 6), which sets the
            // doubled axes used by every flipped frame below.
            frame a = new frame();
            a.nombre = "a";
            a.tiles.Add(at(10, 4, "$01"));
            hitbox hb = new hitbox();
            hb.xdisp = 4;
            hb.ydisp = 2;
            hb.width = 6;
            hb.height = 3;
            a.hitboxes.Add(hb);
            frame b = new frame();
            b.nombre = "b";
            b.tiles.Add(at(30, 8, "$02"));

            // The expected names give the order: the originals, then an X-flipped copy of each,
            // then Y, then XY.
            List<frame> all = frame.getAllFrames(new List<frame> { a, b }, 1, 8, true, true);
            Assert.Equal(new[] { "a", "b", "aFlipX", "bFlipX", "aFlipY", "bFlipY", "aFlipXY", "bFlipXY" }, all.Select(f => f.nombre));
            // Axes: x 2 * 20 = 40, y 2 * 6 = 12.
            tile t = all[2].tiles[0];
            // Frame a's tile at x 10 lands at 40 - 10 = 30 with y unchanged and only flipx set,
            // keeping tile number, row and priority.
            Assert.Equal(new object[] { 30, 4, true, false, "$01", 9, 3 }, new object[] { t.x, t.y, t.flipx, t.flipy, t.tileN, t.pal, t.prior });
            t = all[7].tiles[0];
            // Frame b's XY copy: x 40 - 30 = 10 and y 12 - 8 = 4, with both flip flags set.
            Assert.Equal(new object[] { 10, 4, true, true }, new object[] { t.x, t.y, t.flipx, t.flipy });
            // The expected hitbox x equals 40 - 4 - 6 + 8 = 38, and the Y-flipped y equals 12 - 2
            // - 3 + 8 = 15, with width and height kept.
            Assert.Equal(new Rectangle(38, 2, 6, 3), all[2].hitboxes[0].hitbox2Rect());
            Assert.Equal(new Rectangle(4, 15, 6, 3), all[4].hitboxes[0].hitbox2Rect());
            Assert.Equal(new Rectangle(38, 15, 6, 3), all[6].hitboxes[0].hitbox2Rect());
        }

        [Fact]
        public void aTileBitmapTakesTheCurrentPaletteRowsColours()
        {
            // Row 9 of the loaded palette holds colour 3 as (48, 144, 207).
            palette.palToPalette(File.ReadAllBytes(ui.pal("lib.pal")));
            palette.curPal = 9;
            tile t = new tile();
            t.size = "$00";
            int[,] sheet = new int[8, 8];
            sheet[1, 0] = 3;
            // The 8x8 sheet has colour 3 at pixel (1, 0) and 0 elsewhere; the tile reads its
            // pixels from it at 0, 0.
            t.getColors(0, 0, sheet);
            t.getBitmap(2);
            // A 16-pixel width for an 8-pixel tile means getBitmap(2) draws each pixel as 2x2, so
            // bitmap pixel (3, 1) comes from tile pixel (1, 0).
            Assert.Equal(16, t.bp.Width);
            Assert.Equal(Color.FromArgb(48, 144, 207).ToArgb(), t.bp.GetPixel(3, 1).ToArgb());
            // Pixel (1, 1) comes from tile pixel (0, 0), colour 0, which must still be drawn with
            // row 9's colour 0.
            Assert.Equal(palette.getColors()[0, 9].ToArgb(), t.bp.GetPixel(1, 1).ToArgb());
        }

        [Fact]
        public void theExampleWritesTheFramesGraphicsAndATileBitmap()
        {
            // The example's output files are looked for in the current directory, so the test
            // points that at a folder under the test directory and restores it afterwards.
            string dir = Directory.CreateDirectory(Path.Combine(ui.dir, "example")).FullName;
            string gfx = ui.gfx("example.bin.in"), pal = ui.pal("example.pal");
            string was = Environment.CurrentDirectory;
            StringWriter printed = new StringWriter();
            TextWriter console = Console.Out;
            try
            {
                Environment.CurrentDirectory = dir;
                Console.SetOut(printed);
                // Main must return 0; its console output is captured for the checks below.
                Assert.Equal(0, SnesExample.Program.Main(new[] { gfx, pal }));
            }
            finally
            {
                // Restoring in finally keeps a failing Main from leaving later tests with
                // redirected output or the wrong directory.
                Console.SetOut(console);
                Environment.CurrentDirectory = was;
            }
            // The printed text must name an XY-flipped frame and a tile with both flip flags set.
            Assert.Contains("Frame1FlipXY", printed.ToString());
            Assert.Contains("tile $05 at 0,0 flipX True flipY True", printed.ToString());
            // Decoding input and output with the same routine compares colour indices, not bytes,
            // over the first 128 by 16 pixels.
            int[,] sheet = SnesSystem.bytesToExGFX(File.ReadAllBytes(gfx));
            int[,] back = SnesSystem.bytesToExGFX(File.ReadAllBytes(Path.Combine(dir, "example.bin")));
            for (int x = 0; x < 128; x++)
                for (int y = 0; y < 16; y++)
                    Assert.Equal(sheet[x, y], back[x, y]);
            // PNG pixel (7, 5) is checked against sheet pixel (3, 2), that is (7 / 2, 5 / 2),
            // coloured from the current palette row.
            using (Bitmap png = new Bitmap(Path.Combine(dir, "example.png")))
                Assert.Equal(palette.getColors()[sheet[3, 2], palette.curPal].ToArgb(), png.GetPixel(7, 5).ToArgb());
        }
    }
}
