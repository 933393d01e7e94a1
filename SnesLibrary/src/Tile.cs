/*
 * Describes one sprite tile: its position, size, tile number, flips, palette, priority and a grid
 * of colour indices. The grid is filled from a sheet grid (getColors) or shared from a tile set,
 * and is drawn through the shared palette (getBitmap). recColTile tests the tile's on-screen box
 * for hit testing.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml;
using System.Xml.Serialization;

namespace SnesLibrary
{
    [Serializable]
    [XmlRoot("Tile")]
    public class tile
    {
        int[] hexLetters = new int[]{10,11,12,13,14,15};
        [XmlAttribute("Palette")]
        public int pal = 0;
        

        [XmlAttribute("X_Position")]
        public int x;
        [XmlAttribute("Y_Position")]
        public int y;
        /// <summary>
        /// "$02" marks a 16×16 tile. Any other value is treated as 8×8.
        /// </summary>
        [XmlAttribute("Size")]
        public string size;
        [XmlAttribute("Tile_Number")]
        public string tileN;
        [XmlIgnore]
        public Bitmap bp;
        [XmlIgnore]
        public colorContain colors = new colorContain();
        [XmlAttribute("FlipX")]
        public bool flipx = false;
        [XmlAttribute("FlipY")]
        public bool flipy = false;
        [XmlAttribute("Priority")]
        public int prior = 2;
        [XmlAttribute("Graphic_Table")]
        public bool tabla = false;
        public tile()
        { }

        /// <summary>
        /// Scales each grid cell to a zoom×zoom block and colours it with palette entry [value,
        /// palette.curPal].
        /// </summary>
        public void getBitmap(int zoom)
        {
            if (size == "$02")
            {
                bp = new Bitmap(zoom * 16, zoom * 16);
            }
            else
            {
                bp = new Bitmap(zoom * 8, zoom * 8);
            }
            int val;
            for (int k = 0; k < bp.Width; k++)
            {
                for (int j = 0; j < bp.Height; j++)
                {
                    val = colors.colors[k / zoom, j / zoom];
                    bp.SetPixel(k, j, palette.getColors()[val, palette.curPal]);
                }
            }
        }

        /// <summary>
        /// Copies an 8×8 or 16×16 block starting at (px, py) from a sheet grid. It allocates a new
        /// grid only when the current one is missing or the wrong size.
        /// </summary>
        public void getColors(int px, int py, int[,] colores)
        {
            int diff = 8;
            if (size == "$02")
                diff = 16;
            
            if (colors.colors == null || colors.colors.GetLength(0) != diff || colors.colors.GetLength(1) != diff)
                colors.colors = new int[diff, diff];
            for (int k = 0; k < diff; k++)
            {
                for (int j = 0; j < diff; j++)
                {
                    colors.colors[k, j] = colores[k + px, j + py];
                }
            }
        }

        /// <summary>
        /// Pixel data is shared, not copied, and the priority is kept. Flips, palette and table keep
        /// default values.
        /// </summary>
        public tile clone()
        {
            tile clon = new tile();
            clon.x = x;
            clon.y = y;
            clon.size = size;
            clon.tileN = tileN;
            clon.colors = colors;
            clon.prior = prior;
            return clon;
        }
        
        /// <summary>
        /// Reads character 2 of tileN as one hex digit and times 8, giving a pixel column. For
        /// example, "$1A" gives 10*8=80. getFY does the same with character 1, so "$1A" gives 8.
        /// Letters must be uppercase.
        /// </summary>
        public int getFx()
        {
            if (tileN[2] > '9')
            {
                int ind = tileN[2] - 65;

                return hexLetters[ind]*8;

            }
            return (tileN[2] - 48)*8;
        }

        public int getFY()
        {
            if (tileN[1] > '9')
            {
                int ind = tileN[1] - 65;

                return hexLetters[ind]*8;

            }
            return (tileN[1] - 48)*8;
        }

        /// <summary>
        /// Tests whether point (X, Y) lies inside the tile's box, including its edges. The box side
        /// is 8 or 16 times Zoom. For example, x=10 with a side of 16 accepts X from 10 to 26.
        /// </summary>
        public bool recColTile(int X, int Y, int Zoom)
        {
            int offs = 8;
            if (size == "$02")
                offs = 16;

            offs = offs * Zoom;

            //revisar colision dependiendo del tamaño de la tile
            if (x + offs < X || x > X)
                return false;
            else
                if (y + offs < Y || y > Y)
                    return false;
          

            return true;
        }




        /// <summary>
        /// Tests whether the box overlaps a rectangle, with touching edges counting as overlap.
        /// </summary>
        internal bool recColTile(int X, int Y, int width, int height, int Zoom)
        {
            int offs = 8;
            if (size == "$02")
                offs = 16;

            offs = offs * Zoom;

            //revisar colision dependiendo del tamaño de la tile
            if (x + offs < X || x > X+width)
                return false;
            else
                if (y + offs < Y || y > Y+height)
                    return false;


            return true;
        }
    }
}
