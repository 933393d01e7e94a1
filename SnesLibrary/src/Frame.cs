/*
 * Holds one sprite frame (its tiles, hitboxes and colour grid) and moves it between live lists and
 * XML arrays. Before saving, prepSer copies the lists into the XML arrays. After loading,
 * deserializar copies them back and takes each tile's pixels from one of two tile sets.
 * getAllFrames returns the input frames and adds mirrored copies built around one shared axis.
 * frameIdent is the lightweight reference that animations store in place of a full frame.
 */
using System;
using System.Drawing.Imaging;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Linq;
namespace SnesLibrary
{
    [XmlRoot("Frame")]
     [Serializable]
    public class frame
    {
        /// <summary>
        /// The live tile list. XML stores tilesXml instead, so prepSer and deserializar must copy
        /// between the two.
        /// </summary>
        [XmlIgnore]
        public List<tile> tiles = new List<tile>();
        [XmlArray("Tiles"), XmlArrayItem("Tile")]
        public tile[] tilesXml;
        [XmlAttribute("Time")]
        public int tiempo;
        [XmlAttribute("Name")]
        public string nombre;
        [XmlAttribute("Id")]
        public int id;
        [XmlElement("Colors_Container")]
        public colorContain colors;
        /// <summary>
        /// Set by animation.deserializar from the frameIdent. These flags are not saved with the
        /// frame itself.
        /// </summary>
        [XmlIgnore]
        public bool flipX = false;
        [XmlIgnore]
        public bool flipY = false;

        [XmlIgnore]
        public List<hitbox> hitboxes = new List<hitbox>();

        [XmlArray("Hitboxes"), XmlArrayItem("HitBox")]
        public hitbox[] hitboxesXml;

        public frame()
        {
        }
        /// <summary>
        /// Must run before XmlSerializer writes the frame. If hitboxes is null, the method returns
        /// early and hitboxesXml keeps its old value.
        /// </summary>
        public void prepSer()
        {
            if (this.colors != null)
                this.colors.prepSer(); 
            tilesXml = tiles.ToArray();

            if (hitboxes == null)
                return;

            foreach (hitbox m in hitboxes)
            {
                // Copies each hitbox's Color into the r/g/b bytes that XML can store.
                m.prepSer();
            }

            hitboxesXml = hitboxes.ToArray();
        }
        /// <summary>
        /// Expects tilesXml to be set. Each saved tile gets its pixels by reference from the first
        /// tile with the same tileN, searched in t1 when tabla is true and in t2 otherwise. A tile
        /// with no match keeps its empty default colorContain.
        /// </summary>
        public void deserializar(tile[] t1, tile[] t2)
        {
            foreach(tile m in tilesXml)
            {
                if (m.tabla)
                {
                    foreach (tile n in t1)
                    {
                        if (m.tileN == n.tileN)
                        {
                            m.colors = n.colors;
                            break;
                        }
                    }
                }
                else
                {
                    foreach (tile n in t2)
                    {
                        if (m.tileN == n.tileN)
                        {
                            m.colors = n.colors;
                            break;
                        }
                    }
                }
            }
            
            // If the XML had no hitboxes, the current hitboxes list is kept unchanged.
            if(hitboxesXml!=null)
                hitboxes = hitboxesXml.ToList();
            foreach (hitbox hb in hitboxes)
            {
                hb.deserializar();
            }
            // Runs after the lookup loop, so the live list holds the same tile objects that were
            // just given their pixels.
            tiles = tilesXml.ToList();
            if (colors != null)
                colors.deserializar();
        }
        /// <summary>
        /// Returns every non-null tile whose box overlaps the given rectangle. Edges count as
        /// overlap; see tile.recColTile.
        /// </summary>
        public List<tile> colisionaCon(int x, int y, int width, int height, int Zoom)
        {
            List<tile> retList = new List<tile>();
            IEnumerator<tile> e = tiles.GetEnumerator();
            e.Reset();
            while(e.MoveNext())
            {
                if (e.Current != null && e.Current.recColTile(x, y, width, height, Zoom))
                    retList.Add(e.Current);

            }
            return retList;
        }

        /// <summary>
        /// Builds the name from name, "_", nombre and Id. For example, "walk", "idle" and 3 give
        /// "walk_idle3". The id is copied from this frame, not taken from Id. The tiles list is the
        /// same list object, so changes to the clone's tiles also change this frame.
        /// </summary>
        public frame clone(string name, int Id, int Time)
        {
            frame clon = new frame();
            clon.nombre =name+"_"+nombre+Id;
            clon.tiempo = Time;
            clon.id = id;
            clon.tiles = tiles;
            return clon;
        }

        /// <summary>
        /// Returns the input frames unchanged, followed by all FlipX copies, then all FlipY copies,
        /// then all FlipXY copies. Each group is added only when its flags are set. The copies keep
        /// tile number, priority, palette and table, and toggle the matching flip bits. Their id,
        /// time and pixel data are left unset.
        /// </summary>
        public static List<frame> getAllFrames(List<frame> frames, int zoom, int tileSize, bool flx, bool fly)
        {
            
            int axisX = 0;
            int axisY = 0;
            int n = 0;
            List<frame> retList = new List<frame>();
            
            // The average is taken over all tiles of all frames, so every copy is mirrored about
            // the same axis.
            foreach (frame m in frames)
            {
                foreach (tile t in m.tiles)
                {
                    axisX += t.x;
                    axisY += t.y;
                    n++;
                }
                retList.Add(m);                
            }
            if (n != 0)
            {
                axisX = axisX / n;
                axisY = axisY / n;
            }
            else
            {
               
                // With no tiles at all, the centre defaults to 128*zoom on each axis, so the
                // doubled axis becomes 256*zoom.
                axisX = 128 * zoom;
                axisY = 128 * zoom;
            }
            // The axis is twice the average, so axis - p reflects p about the average. For
            // example, tiles at x=10 and x=30 average 20, the axis is 40, and x=10 maps to 30.
            axisX *= 2;
            axisY *= 2;

            

            if (flx)
            {
                foreach (frame frs in frames)
                {
                    frame clon = new frame();
                    clon.nombre = frs.nombre + "FlipX";
                    foreach (tile tl in frs.tiles)
                    {
                        tile nuevo = new tile();

                        nuevo.x = axisX- tl.x;
                        nuevo.y = tl.y;
                        nuevo.tileN = tl.tileN;
                        nuevo.flipx = !tl.flipx;
                        nuevo.flipy = tl.flipy;
                        nuevo.prior = tl.prior;
                        nuevo.pal = tl.pal;
                        nuevo.tabla = tl.tabla;
                        clon.tiles.Add(nuevo);
                    }
                    foreach (hitbox hbox in frs.hitboxes)
                    {
                        hitbox newhbx = new hitbox();
                        newhbx.width = hbox.width;
                        newhbx.height = hbox.height;
                        // Mirrors the hitbox's right edge. Adding tileSize*zoom and subtracting
                        // width*zoom turns the left offset into a right-side offset. For example,
                        // with axisX=40, tileSize 8, zoom 2, xdisp 5 and width 4, the result is
                        // 40+16-5-8=43.
                        newhbx.xdisp = axisX + tileSize * zoom - hbox.xdisp - hbox.width * zoom;
                        newhbx.ydisp = hbox.ydisp;
                        newhbx.action = hbox.action;
                        clon.hitboxes.Add(newhbx);
                    }
                    retList.Add(clon);
                }
            }
            if (fly)
            {
                foreach (frame frs in frames)
                {
                    frame clon = new frame();
                    clon.nombre = frs.nombre + "FlipY";
                    foreach (tile tl in frs.tiles)
                    {
                        tile nuevo = new tile();

                        nuevo.x = tl.x;
                        nuevo.y = axisY- tl.y;
                        nuevo.tileN = tl.tileN;
                        nuevo.flipx = tl.flipx;
                        nuevo.flipy = !tl.flipy;
                        nuevo.prior = tl.prior;
                        nuevo.pal = tl.pal;
                        nuevo.tabla = tl.tabla;
                        clon.tiles.Add(nuevo);
                    }
                    foreach (hitbox hbox in frs.hitboxes)
                    {
                        hitbox newhbx = new hitbox();
                        newhbx.width = hbox.width;
                        newhbx.height = hbox.height;
                        newhbx.xdisp = hbox.xdisp;
                        // Same mirroring as for x, using height, and applied to ydisp.
                        newhbx.ydisp = axisY + tileSize * zoom - hbox.ydisp - hbox.height * zoom;
                        newhbx.action = hbox.action;
                        clon.hitboxes.Add(newhbx);
                    }
                    retList.Add(clon);
                }
            }
            if (flx && fly)
            {
                foreach (frame frs in frames)
                {
                    frame clon = new frame();
                    clon.nombre = frs.nombre + "FlipXY";
                    foreach (tile tl in frs.tiles)
                    {
                        tile nuevo = new tile();

                        nuevo.x = axisX- tl.x;
                        nuevo.y = axisY- tl.y;
                        nuevo.tileN = tl.tileN;
                        nuevo.flipx = !tl.flipx;
                        nuevo.flipy = !tl.flipy;
                        nuevo.prior = tl.prior;
                        nuevo.pal = tl.pal;
                        nuevo.tabla = tl.tabla;
                        clon.tiles.Add(nuevo);
                    }
                    foreach (hitbox hbox in frs.hitboxes)
                    {
                        hitbox newhbx = new hitbox();
                        newhbx.width = hbox.width;
                        newhbx.height = hbox.height;
                        newhbx.xdisp = axisX + tileSize * zoom - hbox.xdisp - hbox.width * zoom;
                        newhbx.ydisp = axisY + tileSize * zoom - hbox.ydisp - hbox.height * zoom;
                        newhbx.action = hbox.action;
                        clon.hitboxes.Add(newhbx);
                    }
                    retList.Add(clon);
                }
            }
            return retList;
        }
    }




    /// <summary>
    /// Stands for a frame inside an animation: the id refers to a frame in container.allFrames,
    /// while time and flips apply to this use only.
    /// </summary>
    [Serializable]
    [XmlRoot("Frame")]
    public class frameIdent
    {
        [XmlAttribute("Id")]
        public int id;
        [XmlAttribute("Time")]
        public int time;
        [XmlAttribute("FlipX")]
        public bool flipX = false;
        [XmlAttribute("FlipY")]
        public bool flipY = false;
    }
}
