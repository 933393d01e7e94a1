/*
 * Converts between SNES 4-bits-per-pixel planar tile bytes and 128-pixel-wide grids of colour
 * indices (0–15), indexed [x, y]. bytesToExGFX decodes 32-byte tiles row by row through
 * obtainLine. intToBytes encodes each frame's colour grid back through bytesGroup, which reverses
 * obtainLine's bit layout.
 */
using System.Drawing.Imaging;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;
namespace SnesLibrary
{
    public class SnesSystem
    {
        /// <summary>
        /// These are bytes per frame for each layout index. frameStep is how far the write offset
        /// moves per frame.
        /// </summary>
        static int[] frameBytes = new int[] {512,1024,2048 };
        static int[] frameStep = new int[] { 256, 1024, 2048 };

        /// <summary>
        /// Drops any tail shorter than 512 bytes. Each 512 bytes is 16 tiles of 32 bytes, which
        /// makes one 128×8-pixel strip. For example, 2048 bytes gives size 32 and a 128×32 grid.
        /// </summary>
        public static int[,] bytesToExGFX(byte[] bytes)
        {
            int size = bytes.Length;
            size /= 512;
            size *= 512;
            size /= 64;


            int[,] colores = new int[128, size];
            int j = 0;
            int x = 0;

            for (int k = 0; k < size * 64; k += 32)
            {



                // After 16 tiles (512 bytes), drawing moves down to the next 8-pixel strip and
                // back to x=0.
                if (k % 512 == 0 && k != 0)
                {
                    j += 8;
                    x = 0;
                }

                // Each pixel row uses 2 bytes for planes 0–1. Planes 2–3 sit 16 bytes later, which
                // obtainLine reads itself.
                obtainLine(x, j, bytes, k, colores);
                obtainLine(x, j + 1, bytes, k + 2, colores);
                obtainLine(x, j + 2, bytes, k + 4, colores);
                obtainLine(x, j + 3, bytes, k + 6, colores);
                obtainLine(x, j + 4, bytes, k + 8, colores);
                obtainLine(x, j + 5, bytes, k + 10, colores);
                obtainLine(x, j + 6, bytes, k + 12, colores);
                obtainLine(x, j + 7, bytes, k + 14, colores);

                x += 8;
            }
            return colores; 
        }

        /// <summary>
        /// The leftmost pixel comes from the top bit of each plane byte. For example, plane bytes
        /// 0x80,0,0x80,0 give a first pixel of 1+4=5.
        /// </summary>
        static void obtainLine(int x, int y, byte[] b, int i, int[,] gfx)
        {
            int[] planes = new int[] { b[i], b[i + 1], b[i + 16], b[i + 17] };

            int b0, b1, b2, b3;
            int power = 128;

            for (int k = 0; k < 8; k++)
            {
                b0 = planes[0] / power;
                b1 = planes[1] / power;
                b2 = planes[2] / power;
                b3 = planes[3] / power;
                b0 = b0 % 2;
                b1 = b1 % 2;
                b2 = b2 % 2;
                b3 = b3 % 2;
                gfx[x + k, y] = b3 * 8 + b2 * 4 + b1 * 2 + b0;
                power = power / 2;
            }
           
        }
        //GFX a bytes
        public static byte[] intToBytes(List<frame> allFrames, int ind)
        {
            int r = allFrames.Count;

            if (r == 0)
                return null;

            byte[] bp = new byte[r * allFrames.First().colors.colors.GetLength(0) * allFrames.First().colors.colors.GetLength(1) / 2];
            if (bp.Length % 1024 != 0)
            {
                bp = new byte[(bp.Length / 1024) * 1024 + 1024];
            }
            IEnumerator<frame> e = allFrames.GetEnumerator();
            e.Reset();

            int indice = 0;
            while (e.MoveNext())
            {
                int px = 0;
                int py = 0;

                for(int m = 0; m< frameBytes[ind]; m+=32)
                {
                    if (ind != 0)
                    { 
                                                    
                        if (m % 512 == 0 && m != 0)
                        {
                            px = 0;
                            py += 8;
                        }                
                       bytesGroup(bp,m+indice, e.Current.colors.colors,px, py);
                    }
                    else
                    {
                        // Layout 0 treats the frame as 8 tiles wide (256 bytes per tile row).
                        if (m % 256 == 0 && m != 0)
                        {
                            px = 0;
                            py += 8;
                        }
                        if (py == 0)
                        {
                            bytesGroup(bp, m + indice, e.Current.colors.colors, px, py);
                        }
                        else
                        {
                            // The lower tile row is written 512 bytes below the upper one,
                            // matching a 128-pixel-wide sheet.
                            bytesGroup(bp, m + indice + 256, e.Current.colors.colors, px, py);
                        }
                    }
                    px += 8;
                }
                indice += frameStep[ind];
                // In layout 0, two frames sit side by side in each 1024-byte block. Frame 0 uses
                // 0–255 and 512–767, and frame 1 uses 256–511 and 768–1023. When indice reaches
                // 512, it jumps to 1024 to skip the lower half that is already used.
                if (ind == 0 && indice % frameBytes[ind] == 0)
                    indice += frameBytes[ind];


            }
            return bp;
        }

        /// <summary>
        /// Writes one 8×8 tile of 32 bytes from the grid at (inx, iny), the reverse of obtainLine.
        /// Pixel values are expected to be 0–15.
        /// </summary>
        static void bytesGroup(byte[] bys, int start, int[,] col,int inx, int iny)
        {
            int b0, b1, b2, b3, b4, b5, b6, b7;
            for (int k = 0; k < 16; k += 2)
            {
                b0 = col[inx, iny + k/2];
                b1 = col[inx + 1, iny + k / 2];
                b2 = col[inx + 2, iny + k / 2];
                b3 = col[inx + 3, iny + k / 2];
                b4 = col[inx + 4, iny + k / 2];
                b5 = col[inx + 5, iny + k / 2];
                b6 = col[inx + 6, iny + k / 2];
                b7 = col[inx + 7, iny + k / 2];

                // Bit 3 of each pixel goes to plane 3 at +17 and bit 2 to plane 2 at +16. Bits 1
                // and 0 go to +1 and +0. The leftmost pixel becomes the top bit.
                bys[start + k + 17] = (byte) (
                (b0 / 8) * 128 +
                (b1 / 8) * 64 +
                (b2 / 8) * 32 +
                (b3 / 8) * 16 +
                (b4 / 8) * 8 +
                (b5 / 8) * 4 +
                (b6 / 8) * 2 +
                (b7 / 8) * 1);

                bys[start + k + 16] = (byte)(
                (b0 % 8 / 4) * 128 +
                (b1 % 8 / 4) * 64 +
                (b2 % 8 / 4) * 32 +
                (b3 % 8 / 4) * 16 +
                (b4 % 8 / 4) * 8 +
                (b5 % 8 / 4) * 4 +
                (b6 % 8 / 4) * 2 +
                (b7 % 8 / 4) * 1);

                bys[start + k + 1 ] = (byte)(
                (b0 % 4 / 2) * 128 +
                (b1 % 4 / 2) * 64 +
                (b2 % 4 / 2) * 32 +
                (b3 % 4 / 2) * 16 +
                (b4 % 4 / 2) * 8 +
                (b5 % 4 / 2) * 4 +
                (b6 % 4 / 2) * 2 +
                (b7 % 4 / 2) * 1);

                bys[start + k  ] = (byte)(
                (b0 % 2) * 128 +
                (b1 % 2) * 64 +
                (b2 % 2) * 32 +
                (b3 % 2) * 16 +
                (b4 % 2) * 8 +
                (b5 % 2) * 4 +
                (b6 % 2) * 2 +
                (b7 % 2) * 1);

            }
        }

    }
}
