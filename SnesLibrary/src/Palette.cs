/*
 * Keeps one shared 16×16 grid of colours, indexed [colour, row], and a static selected row
 * (curPal) used when drawing tiles. Colours load from three per-channel hex string arrays
 * (setChannels) or from a packed RGB byte array (palToPalette). The getRed/getGreen/getBlue
 * methods produce the same string format that setChannels reads, and container uses that format
 * for saving and loading.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml.Serialization;
namespace SnesLibrary
{
    [Serializable]
    [XmlRoot("Palette")]
    public class palette
    {
        /// <summary>
        /// Indexed [colour 0–15, palette row 0–15]. Every method uses this order.
        /// </summary>
        private Color[,] colors = new Color[16,16];
        static readonly palette instance = new palette();
        /// <summary>
        /// The row that tile.getBitmap uses for drawing. It is shared by all callers.
        /// </summary>
        private static int CurrentPalette = 0;
        public static int curPal
        {
            get { return CurrentPalette; }
            set { CurrentPalette = value; }
        }

        /// <summary>
        /// Each array needs 16 strings of at least 32 hex digits. Digits l and l+1 of string k give
        /// colour l/2 in row k. For example, "1F" gives 1*16+15=31. Each channel is written
        /// separately and the other two are kept.
        /// </summary>
        public void setChannels(string[] r, string[] g, string[] b)
        {
            int x = 0;
            for (int k = 0; k < 16; k++)
            {
                for (int l = 0; l < 32; l += 2)
                {
                    // Any character above '9' is read as an uppercase letter (A is 65, so A
                    // becomes 10). Digits use '0'=48.
                    if (r[k][l] > '9')
                        x = (r[k][l] - 65 + 10) * 16;
                    else
                        x = (r[k][l] - 48) * 16;
                    if (r[k][l + 1] > '9')
                        x += r[k][l + 1] - 65 + 10;
                    else
                        x += r[k][l + 1] - 48;
                    colors[l / 2, k] = Color.FromArgb(x, colors[l / 2, k].G, colors[l / 2, k].B);
                    if (g[k][l] > '9')
                        x = (g[k][l] - 65 + 10) * 16;
                    else
                        x = (g[k][l] - 48) * 16;
                    if (g[k][l + 1] > '9')
                        x += g[k][l + 1] - 65 + 10;
                    else
                        x += g[k][l + 1] - 48;
                    colors[l / 2, k] = Color.FromArgb(colors[l / 2, k].R, x, colors[l / 2, k].B);
                    if (b[k][l] > '9')
                        x = (b[k][l] - 65 + 10) * 16;
                    else
                        x = (b[k][l] - 48) * 16;
                    if (b[k][l + 1] > '9')
                        x += b[k][l + 1] - 65 + 10;
                    else
                        x += b[k][l + 1] - 48;
                    colors[l / 2, k] = Color.FromArgb(colors[l / 2, k].R, colors[l / 2, k].G, x);
                }
            }
        }
        private string[] toHex = new string[] {"0","1","2","3","4","5","6","7","8","9","A","B","C","D","E","F"};

        /// <summary>
        /// The inverse of setChannels: string k is palette row k, colour l at hex digits 2l and
        /// 2l+1.
        /// </summary>
        public string[] getRed()
        {
            return channelToHex(0);
        }
        public string[] getGreen()
        {
            return channelToHex(1);
        }
        public string[] getBlue()
        {
            return channelToHex(2);
        }
        private string[] channelToHex(int channel)
        {
            string[] ret = new string[16];
            for (int k = 0; k < 16; k++)
            {
                ret[k] = "";
                for (int l = 0; l < 16; l++)
                {
                    Color c = colors[l, k];
                    int x = channel == 0 ? c.R : channel == 1 ? c.G : c.B;
                    ret[k] += toHex[x / 16] + toHex[x % 16];
                }
            }
            return ret;
        }



        //constructores

        private palette() {
            // Every entry starts as green until a palette is loaded.
            for (int k = 0; k < colors.GetLength(0); k++)
            {
                for (int j = 0; j < colors.GetLength(1); j++)
                {
                    colors[k, j] = Color.Green;

                }
            } 
        }


        //Metodos de la clase
        public static palette getInstance()
        {
            return instance;
        }
        /// <summary>
        /// Returns the singleton's array itself, so writes to it change the shared palette.
        /// </summary>
        public static Color[,] getColors()
        {
            return instance.colors;
        }
        /// <summary>
        /// Reads 768 bytes as RGB triples. The outer loop is the row and the inner loop is the
        /// colour, so colour j of row k comes from byte 3*(16k+j).
        /// </summary>
        public static void palToPalette(byte[] b)
        {
            int ind = 0;
            for (int k = 0; k < instance.colors.GetLength(0); k++)
            {
                for (int j = 0; j < instance.colors.GetLength(1); j++)
                {

                    instance.colors[j,k] = Color.FromArgb(b[ind],b[ind+1],b[ind+2]);
                    ind += 3;
                }
            } 
        }
    }
}
