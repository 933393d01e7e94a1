/*
 * Keeps grids of small values (colour indices, and palettes), indexed [x, y]. For XML they are
 * stored as one hex-digit string per row. prepSer and deserializar convert between the grids and
 * the strings, and clon makes deep copies.
 */
using System;
using System.Drawing.Imaging;
using System.Xml.Serialization; 

namespace SnesLibrary
{
    [Serializable]
    [XmlRoot("Colors_Container")]
    public class colorContain
    {
        [XmlArray("Colors"), XmlArrayItem("ColorRow")]
        public string[] xmlColor;
      
        [XmlIgnore]
        
        public int[,] colors;
        [XmlIgnore]
        string[] toHex = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "A", "B", "C", "D", "E", "F" };
        int[] hexLetters = new int[]{10,11,12,13,14,15};
        [XmlIgnore]
        public int[,] palettes;

        [XmlArray("Palettes"), XmlArrayItem("PalleteRow")]
        public string[] xmlPalette;

        /// <summary>
        /// Copies the values into new arrays, so changes to the copy do not reach this object.
        /// </summary>
        public colorContain clon()
        {
            colorContain clon = new colorContain();
            if (colors != null)
            {
                clon.colors = new int[colors.GetLength(0), colors.GetLength(1)];
                for (int k = 0; k < colors.GetLength(0); k++)
                {
                    for (int l = 0; l < colors.GetLength(1); l++)
                    {
                        clon.colors[k, l] = colors[k, l];
                    }
                }
            }
            if (palettes != null)
            {
                clon.palettes = new int[palettes.GetLength(0),palettes.GetLength(1)];
                for (int k = 0; k < palettes.GetLength(0); k++)
                {
                    for (int l = 0; l < palettes.GetLength(1); l++)
                    {
                        clon.palettes[k, l] = palettes[k, l];
                    }
                }
            }
            return clon;
        }
        /// <summary>
        /// The inverse of deserializar: one string per row y, one hex digit per x.
        /// </summary>
        public void prepSer()
        {
            if (colors != null)
                xmlColor = toRows(colors);
            if (palettes != null)
                xmlPalette = toRows(palettes);
        }
        /// <summary>
        /// Each value must be 0–15 to map to a digit.
        /// </summary>
        private string[] toRows(int[,] values)
        {
            string[] rows = new string[values.GetLength(1)];
            for (int l = 0; l < rows.Length; l++)
            {
                rows[l] = "";
                for (int k = 0; k < values.GetLength(0); k++)
                    rows[l] += toHex[values[k, l]];
            }
            return rows;
        }
        public void deserializar()
        {
            
            if (xmlColor != null)
            {
                // Width comes from the first row's length, so all rows must have at least that
                // many characters.
                colors = new int[xmlColor[0].Length, xmlColor.Length];
                for (int k = 0; k < colors.GetLength(0); k++)
                {
                    for (int l = 0; l < colors.GetLength(1); l++)
                    {
                        
                        colors[k, l] = hexValue(xmlColor[l][k]);
                    }
                }

            }
            if (xmlPalette != null)
            {
                palettes = new int[xmlPalette[0].Length, xmlPalette.Length];
                for (int k = 0; k < palettes.GetLength(0); k++)
                {
                    for (int l = 0; l < palettes.GetLength(1); l++)
                    {

                        palettes[k, l] = hexValue(xmlPalette[l][k]);
                    }
                }
            }
            
        }
        /// <summary>
        /// Reads one hex digit. Only '0'-'9' and uppercase 'A'-'F' map correctly; other letters
        /// index outside hexLetters.
        /// </summary>
        public int hexValue(char c)
        {
            if (c > '9')
            {
                int ind = c - 65;

                return hexLetters[ind];

            }
            return c - 48;

        }
    }
}
