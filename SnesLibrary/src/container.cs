/*
 * Holds a whole sprite project for XML: every frame, every animation, a project type and the
 * palette channels. Saving prepares frames and animations and copies the palette singleton into r,
 * g and b. Loading reverses these steps in order: frames get their tile pixels first, then
 * animations clone those frames, and finally the palette singleton is overwritten.
 */
using System;
using System.IO;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization; 

namespace SnesLibrary
{
    [Serializable]
    [XmlRoot("Sprite")]
    public class container
    {
        [XmlArray("AllFrames"), XmlArrayItem("Frame")]
        public frame[] allFrames;

        [XmlArray("Animations"), XmlArrayItem("Animation")]
        public animation[] animations;

        [XmlAttribute("Project_Type")]
        public int projType = 0;
        
        [XmlArray("Red"), XmlArrayItem("PaletteRed")]
        public string[] r;
        [XmlArray("Green"), XmlArrayItem("PaletteGreen")]
        public string[] g;
        [XmlArray("Blue"), XmlArrayItem("PaletteBlue")]
        public string[] b;
        public container()
        {
        }
        /// <summary>
        /// Both allFrames and animations must be non-null, because each is iterated.
        /// </summary>
        public void prepSer()
        {
            foreach (frame m in allFrames)
            {
                m.prepSer();
            }
            foreach (animation m in animations)
            {
                m.prepSer();
            }
            r = SnesLibrary.palette.getInstance().getRed();
            g = SnesLibrary.palette.getInstance().getGreen();
            b = SnesLibrary.palette.getInstance().getBlue();
        }
        public void serializar(String path, int proj)
        {
            prepSer();
            XmlSerializer x = new XmlSerializer(typeof(container));
            TextWriter tx = new StreamWriter(path);
            // Set after prepSer and before Serialize, so the written file holds proj.
            projType = proj;
            x.Serialize(tx, this);
            tx.Close();

        }
        public static container deserializar(String path,List<frame> frs, tile[] t1, tile[] t2)
        {
            XmlSerializer x = new XmlSerializer(typeof(container));
            container c;
            using (StreamReader tx = new StreamReader(path))
                c = (container)x.Deserialize(tx);

            foreach (frame m in c.allFrames)
            {
                m.deserializar(t1,t2);
            }
            // Runs after the frames are resolved, so the cloned frames share tiles that already
            // have pixels.
            foreach (animation m in c.animations)
            {
                m.deserializar(c.allFrames);
            }



            // The shared palette changes only when all three channels were in the file.
            if (c.r != null && c.g != null && c.b != null)
                SnesLibrary.palette.getInstance().setChannels(c.r,c.g,c.b);
            
            return c;

        }
        
    }
}
