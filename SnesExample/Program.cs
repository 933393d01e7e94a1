using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using SnesLibrary;

namespace SnesExample
{
    /// <summary>
    /// A short example of SnesLibrary for its callers: reads a 4096-byte 4bpp GFX file and a
    /// 768-byte palette, makes two frames from the sheet, prints their flipped variants, and writes
    /// the frames' graphics for dynamic layout 0 (example.bin) and one tile as a bitmap
    /// (example.png) into the current folder.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.WriteLine("usage: SnesExample.exe GFX.bin PALETTE.pal");
                return 1;
            }
            int[,] sheet = SnesSystem.bytesToExGFX(File.ReadAllBytes(args[0]));
            palette.palToPalette(File.ReadAllBytes(args[1]));

            List<frame> frames = new List<frame>();
            for (int n = 0; n < 2; n++)
            {
                frame f = new frame();
                f.nombre = "Frame" + n;
                f.id = n;
                // Three tiles of the sheet's first row, a diagonal step apart.
                for (int k = 0; k < 3; k++)
                {
                    tile t = new tile();
                    t.tileN = "$0" + (3 * n + k);
                    t.size = "$00";
                    t.x = 16 * k + 32 * n;
                    t.y = 8 * k;
                    t.getColors(8 * (3 * n + k), 0, sheet);
                    f.tiles.Add(t);
                }
                // Layout 0 takes 64x16 pixels a frame: frame n gets the sheet's 64 columns from 64 * n.
                f.colors = new colorContain();
                f.colors.colors = new int[64, 16];
                for (int x = 0; x < 64; x++)
                    for (int y = 0; y < 16; y++)
                        f.colors.colors[x, y] = sheet[64 * n + x, y];
                frames.Add(f);
            }
            hitbox body = new hitbox();
            body.name = "body";
            body.xdisp = 8;
            body.ydisp = 8;
            body.width = 16;
            body.height = 24;
            frames[0].hitboxes.Add(body);

            foreach (frame f in frame.getAllFrames(frames, 2, 8, true, true))
            {
                Console.WriteLine(f.nombre);
                foreach (tile t in f.tiles)
                    Console.WriteLine("  tile {0} at {1},{2} flipX {3} flipY {4}", t.tileN, t.x, t.y, t.flipx, t.flipy);
                foreach (hitbox h in f.hitboxes)
                    Console.WriteLine("  hitbox {0}", h.hitbox2Rect());
            }

            File.WriteAllBytes("example.bin", SnesSystem.intToBytes(frames, 0));
            tile first = frames[0].tiles[0];
            first.getBitmap(2);
            first.bp.Save("example.png", ImageFormat.Png);
            Console.WriteLine("wrote example.bin and example.png");
            return 0;
        }
    }
}
