/*
 * Describes a named animation as an ordered list of frames. XML stores only frameIdent references:
 * id, time and flips. prepSer writes those references and also prepares every frame. deserializar
 * rebuilds the frame list by cloning matching frames from the loaded set.
 */
using System;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization; 

namespace SnesLibrary
{
    [Serializable]
    [XmlRoot("Animation")]
    public class animation
    {
        [XmlIgnore]
        public List<frame> frames = new List<frame>();
        [XmlArray("Frames"), XmlArrayItem("Frame")]
        public frameIdent[] xmlFrames;
        [XmlAttribute("Name")]
        public string name;
        [XmlAttribute("Animation_Mode")]
        public bool continues;


        public void prepSer() {
            xmlFrames = new frameIdent[frames.Count];
            int index = 0;
            foreach(frame m in frames)
            {
                m.prepSer();
                xmlFrames[index] = new frameIdent();
                xmlFrames[index].id = m.id;
                xmlFrames[index].time = m.tiempo;
                xmlFrames[index].flipX = m.flipX;
                xmlFrames[index].flipY = m.flipY;
                index++;
            }
        }
        /// <summary>
        /// Looks up each reference by id in allfrs and uses the first match. An id with no match is
        /// skipped, but index still advances, so clone names keep the reference's position. Clones
        /// share tile lists with the frames they come from.
        /// </summary>
        public void deserializar(frame[] allfrs)
        {

            frames = new List<frame>();
            frame clon;
            //por cada identificador de frame, asignarle los tiles e id a su frame original

            int index=0;
            foreach(frameIdent it in xmlFrames)
            {
                foreach (frame m in allfrs)
                {
                    if (it.id == m.id)
                    {
                        clon = m.clone(name, index, it.time);
                        clon.flipX = it.flipX;
                        clon.flipY = it.flipY;
                        frames.Add(clon);
                        break;
                    }
                }
                index++;
            }
        }
    }
}
