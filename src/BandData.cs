/*
 * Keeps the bands marked on an image as centre points, each flagged full or half, and runs two hit
 * tests against them. Both tests size a band's rectangle with upperLeftOffsetBandRect from the
 * bandWidth and bandLineWidth settings, so changing either setting changes which bands are hit.
 * PointAround finds bands whose centre lies in a band-sized area around a point. PointContains
 * finds bands whose own area covers the point. The Remove variants delete whatever those tests
 * return.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace MaterialEstimateTool
{
    /// <summary>
    /// Two bands are equal when position and half flag both match, so List.Remove and Contains find
    /// a band by value rather than by instance.
    /// </summary>
    class Band
    {
        public readonly Point pos;
        public readonly bool isHarf;

        public Band(Point pos,bool isHarf) { this.pos = pos; this.isHarf = isHarf; }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;

            return this.pos == ((Band)obj).pos && this.isHarf == ((Band)obj).isHarf;
        }
        /// <summary>
        /// Hashes the text of both fields, so equal bands always get equal hash codes.
        /// </summary>
        public override int GetHashCode()
        {
            System.Text.StringBuilder stb = new System.Text.StringBuilder();
            stb.AppendLine(pos.ToString());
            stb.AppendLine(isHarf.ToString());
            return stb.ToString().GetHashCode();
        }
    }
    class BandData
    {
        private List<Band> m_bands = new List<Band>();
        
        ///<param name="isHarf"><c>True</c>の場合半分幅の帯域、<c>False</c>の場合全帯域</param>
        ///<returns>イメージ上での帯域を矩形で返す</returns>
        public static Rectangle upperLeftOffsetBandRect(bool isHarf)
        {
            // The rectangle is centred on the band point. For bandWidth 40 and bandLineWidth 4 a
            // full band gives (-20,-4,40,8) and a half band gives (-10,-4,20,8), half as wide
            // around the same centre.
            int bandWidth = Properties.Settings.Default.bandLineWidth;
            int bandHeight = bandWidth;

            int widthFull = Properties.Settings.Default.bandWidth;
            int widthHarf = widthFull / 2;

            if (isHarf)
            {
                int widthHarf4 = widthHarf / 2;
                return new Rectangle(-widthHarf4, -bandHeight, widthHarf, bandWidth * 2);
            }
            else
            {
                return new Rectangle(-widthHarf, -bandHeight, widthFull, bandWidth * 2);
            }
        }

        public bool IsEmpty
        {
            get { return m_bands.Count <= 0; }
        }
        #region member Band定義部
        public List<Band> bandsAll { get { return m_bands; } }
        public void AddPoint(Point point, bool isHarf) { m_bands.Add(new Band(point,isHarf)); }
        #endregion
        /// <summary>
        /// Returns a copy of the bands that were held, so callers still have them after the list is
        /// emptied.
        /// </summary>
        public List<Band> Clear()
        {
            List<Band> removed = new List<Band>(m_bands);
            m_bands.Clear();
            return removed;
        }
        public bool Remove(Band band)
        {
            return m_bands.Remove(band);
        }
        /// <summary>
        /// Each entry removes one equal band, so a band held twice goes only if it appears twice in
        /// the argument, as it does in lists from PointAround or PointContains.
        /// </summary>
        public int Remove(List<Band> bands)
        {
            int removed = 0;
            foreach (Band band in bands)
            {
                if (m_bands.Remove(band))
                    removed++;
            }
            return removed;
        }
        public Band RemoveAt(int idx)
        {
            //ListクラスのRemoveAt()は範囲外のインデックス指定が例外になる
            if (idx < 0 || idx >= m_bands.Count)
                return null;

            Band removed = m_bands[idx];
            m_bands.RemoveAt(idx);
            return removed;
        }
        public List<Band> PointAround(Point point)
        {
            Rectangle rectFull = upperLeftOffsetBandRect(false);
            Rectangle rectHarf = upperLeftOffsetBandRect(true);

            rectFull.Offset(point);
            rectHarf.Offset(point);
            // A band counts only if its centre falls in the rectangle for its own kind;
            // Rectangle.Contains leaves out the right and bottom edges.
            List<Band> result = m_bands.FindAll(delegate(Band i)
            {
                if (i.isHarf)
                {
                    return rectHarf.Contains(i.pos);
                }
                else
                {
                    return rectFull.Contains(i.pos);
                }
            });
            return result;
        }
        public List<Band> PointContains(Point point)
        {
            Rectangle rectFull = upperLeftOffsetBandRect(false);
            Rectangle rectHarf = upperLeftOffsetBandRect(true);

            Point upperLeftOffsetFull = rectFull.Location;
            Point upperLeftOffsetHarf = rectHarf.Location;

            // The delegate captures the rectangles, which are value types, so each call resets
            // Location to the band point before offsetting and one band's placement never carries
            // into the next.
            List<Band> result = m_bands.FindAll(delegate(Band i)
            {
                if (i.isHarf)
                {
                    rectHarf.Location = i.pos;
                    rectHarf.Offset(upperLeftOffsetHarf);
                    return rectHarf.Contains(point);
                }
                else
                {
                    rectFull.Location = i.pos;
                    rectFull.Offset(upperLeftOffsetFull);
                    return rectFull.Contains(point);
                }
            });
            return result;
        }
        public List<Band> RemovePointAround(Point point)
        {
            List<Band> removed = PointAround(point);
            Remove(removed);
            return removed;
        }
        public List<Band> RemovePointContains(Point point)
        {
            List<Band> removed = PointContains(point);
            Remove(removed);
            return removed;
        }
    }
}
