/*
 * Describes a rectangle on a frame with an action, a hurt flag and a colour. XML cannot hold the
 * Color, so prepSer copies it into r/g/b bytes and deserializar rebuilds it from them. A value of
 * -1 marks an unset field.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml;
using System.Xml.Serialization;

namespace SnesLibrary
{
    [Serializable]
    [XmlRoot("HitBox")]
    public class hitbox
    {
        [XmlIgnore]
        public System.Drawing.Color color = System.Drawing.Color.Purple;
        [XmlAttribute("Name")]
        public String name;
        [XmlAttribute("XDisp")]
        public int xdisp = -1;
        [XmlAttribute("YDisp")]
        public int ydisp = -1;
        [XmlAttribute("Width")]
        public int width = -1;
        [XmlAttribute("Height")]
        public int height = -1;
        [XmlAttribute("R")]
        public byte r;
        [XmlAttribute("G")]
        public byte g;
        [XmlAttribute("B")]
        public byte b;
        [XmlAttribute("Action")]
        public string action = "hurt";
        [XmlAttribute("Hurt")]
        public bool hurt = true;

        public hitbox() { 

        }

        public void prepSer()
        {
            this.r = color.R;
            this.g = color.G;
            this.b = color.B;
        }
        public void deserializar()
        {
            // Alpha is not stored, so the rebuilt colour is fully opaque.
            color = System.Drawing.Color.FromArgb(r, g, b);
        }
        public Rectangle hitbox2Rect()
        {
            return new Rectangle(xdisp, ydisp, width, height);
        }
    }
}
