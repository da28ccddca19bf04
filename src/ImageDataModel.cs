/*
 * Owns the loaded image, the bands marked on it and the cursor, and paints the bands straight into
 * that image's bitmap. Adding a band only paints over the current bitmap. Removing one reloads the
 * file through OrgFile and repaints the bands that are left. A cursor move only recomputes which
 * bands lie under the cursor and sets a dirty flag, and the image getter repaints when that flag
 * is set. One shared pen is recoloured by each drawing pass, and the pen, cursor image and band
 * width follow the settings, so updateSettings must run after they change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace MaterialEstimateTool
{
    class ImageDataModel
    {
        #region public 部
        #region init/dispose
        public ImageDataModel()
        {
            m_orgFile = new OrgFile();
            m_bandData = new BandData();

            // The pen must exist before the cursor image, because the cursor image is drawn with
            // it and changes its colour.
            m_penBand = BuildBandPen();
            m_imageCursor = BuildCursorImage(false);

            // Starts as the same list object as the band store; every later update replaces it
            // with a new list.
            m_cursorPointBands = m_bandData.bandsAll;
        }
        #region Dispose
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        ~ImageDataModel()
        {
            Dispose(false);
        }
        /// <summary>
        /// Releases the images and pen only on an explicit Dispose; the finalizer path releases
        /// nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_image != null)
                {
                    m_image.Dispose();
                    m_image = null;
                }
                if (m_penBand != null)
                {
                    m_penBand.Dispose();
                    m_penBand = null;
                }
                if (m_imageCursor != null)
                {
                    m_imageCursor.Dispose();
                    m_imageCursor = null;
                }
            }
        }
        #endregion
        #endregion

        #region public update data
        public Image image
        {
            get
            {
                // Repaints onto the current bitmap without reloading it, with the bands under the
                // cursor in the selection colour.
                if(m_isImgDirty)
                    DrawBands(true, false);
                return m_image;
            }
        }

        public Image cursorImage
        {
            get { return m_imageCursor;}
        }

        public bool IsEditing
        {
            get { return !m_bandData.IsEmpty; }
        }
        #endregion

        #region public current data
        public List<Band> bandsAll { get { return m_bandData.bandsAll; } }
        public Point cursorPoint { get { return m_cursorPoint; } }
        public List<Band> cursorPointBands { get { return m_cursorPointBands; } }
        #endregion

        #region loadedImagePath
        /// <summary>
        /// ロード済の原紙画像のパスを示す
        /// </summary>
        public string loadedImagePath { get { return m_orgFile.loadedImagePath; } }
        #endregion

        #region DataIO
        /// <summary>
        /// 原紙画像を読み込む
        /// </summary>
        /// <param name="imagePath"><c>OrgFile.LoadImage</c> に準拠</param>
        /// <returns><c>true</c> 正常終了</returns>
        public bool LoadImage(string imagePath)
        {
            // On failure the current image and bands stay as they were.
            Image loadedImg = m_orgFile.LoadImage(imagePath);
            if (loadedImg == null)
                return false;

            if(m_image != null)
                m_image.Dispose();
            m_image = loadedImg;
            
            m_isImgDirty = false;

            m_bandData.Clear();
            m_cursorPointBands = new List<Band>();
            // A new band width also needs a new pen and cursor image, as after a settings change.
            if (updateBandWidth())
                updateSettings();
            return true;
        }

        public bool updateBandWidth()
        {
            double _width = 4; //bandwidth更新失敗時の初期値

            //原紙幅が更新されている場合
            if (Properties.Settings.Default.sectionalArea != 0 && m_image != null)
            {
                // The width is the image width times asin(sqrt(sectionalArea)/100)/π. For an image
                // 3600 wide and sectionalArea 4, asin(0.02)/π ≈ 0.006367, which gives about 22.9,
                // rounded to 23. Outside sectionalArea 0..10000 the result is NaN and
                // Convert.ToInt32 throws.
                _width = m_image.Size.Width * (Math.Asin(Math.Sqrt(Properties.Settings.Default.sectionalArea) / 100) / Math.PI);//円の中心角（断面積を円と考えて円の中心角（単位：ラジアン））

                //上記計算結果が現在の値と違った場合のみ変更
                int newWidth = Convert.ToInt32(_width);
                // A changed width is saved to the settings and flags a repaint. The method returns
                // true even when the width is unchanged, so LoadImage rebuilds the pen and cursor
                // image either way.
                if (newWidth != Properties.Settings.Default.bandWidth)
                {
                    Properties.Settings.Default.bandWidth = newWidth;
                    Properties.Settings.Default.Save();
                    m_isImgDirty = true;
                }
                return true;  
            }

            return false;
        }

        /// <summary>
        /// (編集済)原紙画像を保存
        /// ロード済の原紙画像を <c>imagePath</c> へ <c>OrgFile.SaveImage</c> に準拠して保存しBandを削除する
        /// </summary>
        /// <param name="imagePath"><c>OrgFile.SaveImage</c> に準拠</param>
        /// <returns><c>true</c> 正常終了</returns>
        public bool SaveImage(string imagePath)
        {
            // The saved bitmap already carries the painted bands, so after a successful save they
            // leave the list. OrgFile now points at the saved file for later reloads.
            if (!m_orgFile.SaveImage(m_image, imagePath))
                return false;

            m_bandData.Clear();
            m_cursorPointBands = new List<Band>();
            return true;
        }
        #endregion

        #region Close
        /// <summary>
        /// 原紙画像を閉じる。編集済のBandがある場合は削除する。
        /// </summary>
        public void Close()
        {
            m_orgFile.Close();
            m_bandData.Clear();
            if (m_image != null)
                m_image.Dispose();
            m_image = null;
            // The cursor is parked at (-1,-1), a point AddPoint rejects because it lies outside
            // any image.
            m_cursorPoint = new Point(-1, -1);
            m_cursorPointBands = new List<Band>();
            m_isImgDirty = false;
        }
        #endregion

        #region 設定値が更新された時
        public void updateSettings()
        {
            // The old pen and cursor image are disposed before they are replaced.
            m_penBand.Dispose();
            m_penBand = BuildBandPen();
            m_imageCursor.Dispose();
            m_imageCursor = BuildCursorImage(false);
            // Running the hit test again at the same point picks up the new band size and flags a
            // repaint if the bands under the cursor changed.
            SetCursorPoint(m_cursorPoint, false);
        }
        #endregion

        #region 編集
        /// <summary>
        /// Bandを追加する
        /// </summary>
        /// <param name="point">原紙画像でのBandの中点</param>
        /// <returns><c>true</c> 正常終了</returns>
        public bool AddPoint(Point point, bool isHarf)
        {
            if (m_image == null)
                return false;

            Rectangle imageRect = new Rectangle(Point.Empty, m_image.Size);
            // Rectangle.Contains leaves out the right and bottom edges, so x must lie in
            // 0..Width-1 and y in 0..Height-1.
            if (!imageRect.Contains(point))
                return false;

            m_bandData.AddPoint(point, isHarf);
            m_cursorPointBands = m_bandData.PointContains(m_cursorPoint);
            DrawBands(true, false);
            return true;
        }
        #endregion

        #region 画像の再描画
        public void RedrawAllBands()
        {
            DrawBands(false, true);
        }
        #endregion

        #region 編集-削除系
        public bool Remove(Band band)
        {
            if (!m_bandData.Remove(band))
                return false;
            m_cursorPointBands = m_bandData.PointContains(m_cursorPoint);
            // The cursor hit list is recomputed before repainting, so a removed band is not drawn
            // in the selection colour.
            DrawBands(true, true);
            return true;
        }
        public bool RemoveAt(int idx)
        {
            Band removed = m_bandData.RemoveAt(idx);
            if (removed == null)
                return false;
            m_cursorPointBands = m_bandData.PointContains(m_cursorPoint);
            DrawBands(true, true);
            return true;
        }
        public List<Band> RemovePointAround(Point point)
        {
            List<Band> removed = m_bandData.RemovePointAround(point);
            if (removed.Count > 0)
            {
                m_cursorPointBands = m_bandData.PointContains(m_cursorPoint);
                DrawBands(true, true);
            }
            return removed;
        }
        public List<Band> RemovePointContains(Point point)
        {
            List<Band> removed = m_bandData.RemovePointContains(point);
            if (removed.Count > 0)
            {
                m_cursorPointBands = m_bandData.PointContains(m_cursorPoint);
                DrawBands(true, true);
            }
            return removed;
        }
        #endregion

        #region 編集-カーソル点の移動
        public bool SetCursorPoint(Point point, bool click)
        {
            // The fallback result is true only if the cursor moved.
            bool newPoint = (m_cursorPoint != point);
            m_cursorPoint = point;

            List<Band> oldCursorBands = m_cursorPointBands;
            List<Band> newCursorBands = m_bandData.PointContains(point);
            m_cursorPointBands = newCursorBands;

            if (click)
            {
                if (newCursorBands.Count > 0)
                {
                    // A click steps a band through full, half and gone: a full band is replaced by
                    // a half band at the same point, and a half band is removed. The loop runs
                    // over the local list, since Remove and AddPoint replace m_cursorPointBands
                    // instead of changing it, and each Remove reloads and repaints the image.
                    foreach (var band in newCursorBands)
                    {
                        Remove(band);
                        if (!band.isHarf)
                            AddPoint(band.pos, true);
                    }
                }
                else
                {
                    // A click on empty space adds a full band. With no image, or a point outside
                    // it, only cursor movement is reported.
                    if (!AddPoint(point, false))
                        return newPoint;
                }
                return true;
            }
            else
            {
                // Without a click nothing is drawn; a changed hit list only sets the dirty flag,
                // so the next read of image repaints.
                if (newCursorBands.Count != oldCursorBands.Count)
                //数が違ったら描画内容切り替えが必要
                {
                    m_isImgDirty = true;
                    return true;
                }
                else
                {
                    foreach (var oldBand in oldCursorBands)
                    {
                        // Contains compares bands by value through Band.Equals, so lists of equal
                        // length with equal bands count as unchanged.
                        if (!newCursorBands.Contains(oldBand))
                        {
                            m_isImgDirty = true;
                            return true;
                        }
                    }
                }
            }

            return newPoint;
        }
        #endregion
        #endregion


        #region private 部
        #region Bitmap
        private Pen BuildBandPen()
        {
            return new Pen(Properties.Settings.Default.bandFixColor, Properties.Settings.Default.bandLineWidth);
        }
        private Image BuildCursorImage(bool isHarf)
        {
            //加工点設定色から作る
            Color tempColor = Properties.Settings.Default.bandFixColor;
            // The cursor uses the fixed band colour at half its alpha, so an alpha of 255 becomes
            // 127.
            Color cursorColor = Color.FromArgb(tempColor.A / 2, tempColor);
            
            //描画用Pen
            Pen pen = m_penBand;
            // Recolours the shared band pen; each drawing pass sets its own colour before use.
            pen.Color = cursorColor;

            //描画位置
            Rectangle bandOffset = BandData.upperLeftOffsetBandRect(isHarf);
            List<Band> posList = new List<Band>(1);
            // Point plus Size gives the far corner. For bandWidth 40 and bandLineWidth 4, the
            // offset (-20,-4,40,8) places the band at (20,4), so the 40×8 bitmap gets a line
            // across its middle row.
            posList.Add(new Band(bandOffset.Location + bandOffset.Size, false));

            //画像
            Image img = new Bitmap(bandOffset.Width, bandOffset.Height);
            using (Graphics g = Graphics.FromImage(img))
            {
                this.DrawBands(g, pen, posList);
            }

            return img;
            
        }
        private bool DrawBands(bool withSelectBand, bool isImageRenew)
        {
            if (isImageRenew)
            {
                // If the reload fails, the old bitmap stays and the dirty flag is not cleared.
                Image newImg = m_orgFile.ReloadImage();
                if (newImg == null)
                    return false;

                if (m_image != null)
                    m_image.Dispose();
                m_image = newImg;
            }

            DrawBands(m_image, withSelectBand);
            m_isImgDirty = false;
            return true;
        }
        private void DrawBands(Image img, bool withSelectBand)
        {
            using (Graphics g = Graphics.FromImage(img))
            {
                this.DrawBands(g, withSelectBand);
            }
        }
        private void DrawBands(Graphics graphics, bool withSelectBand)
        {
            List<Band> bandPosAll = m_bandData.bandsAll;
            Pen drawPen = m_penBand;

            //fix分描画
            drawPen.Color = Properties.Settings.Default.bandFixColor;
            // Every band is drawn first in the fixed colour, then the bands under the cursor are
            // drawn again on top in the selection colour.
            DrawBands(graphics, drawPen, bandPosAll);

            //selecting分描画
            if (withSelectBand && m_cursorPointBands.Count > 0)
            {
                drawPen.Color = Properties.Settings.Default.bandSelColor;
                DrawBands(graphics, drawPen, m_cursorPointBands);
            }
        }
        private void DrawBands(Graphics graphics, Pen pen, List<Band> bands)
        {
            int bandWidth = Properties.Settings.Default.bandWidth;
            int widthHarf = bandWidth / 2;

            Point pt0, pt1;
            // Drawing uses a clone, so per-band colour changes leave the caller's pen alone.
            Pen drawPen = (Pen)pen.Clone();
            foreach (Band band in bands)
            {
                pt0 = pt1 = band.pos;
                // Half bands take the half colour except in the selection pass, which is
                // recognised by the pen having the selection colour. If the fixed and selection
                // colours match, half bands never get the half colour.
                if (band.isHarf && pen.Color != Properties.Settings.Default.bandSelColor)
                {
                    drawPen.Color = Properties.Settings.Default.bandHarfColor;
                }
                else
                {
                    drawPen.Color = pen.Color;
                }
                // Each band is a horizontal line bandWidth long, centred on its point and the same
                // length for half and full bands, with the pen's bandLineWidth as its thickness.
                pt0.X -= widthHarf ;
                pt1.X += widthHarf ;
                graphics.DrawLine(drawPen, pt0, pt1);
            }
            drawPen.Dispose();
        }
        #endregion

        #region データ更新時のBitmapリニューアル関係
        private Image m_image;
        /// <summary>
        /// Set when the hit list or band width changes without a repaint; each successful DrawBands
        /// clears it.
        /// </summary>
        private bool m_isImgDirty;
        #endregion

        #region orgファイル操作系
        private OrgFile m_orgFile;
        #endregion

        #region Band操作系
        private BandData m_bandData;
        #endregion

        #region Band描画系
        /// <summary>
        /// Band用のペン
        /// </summary>
        private Pen m_penBand;
        #endregion


        #region カーソル情報・表示系
        /// <summary>
        /// カーソル用の画像
        /// </summary>
		private Image m_imageCursor;
        /// <summary>
        /// カーソル現在地
        /// </summary>
		private Point m_cursorPoint;
        /// <summary>
        /// カーソル現在地に存在するBandリスト
        /// </summary>
        private List<Band> m_cursorPointBands;

        #endregion

        #endregion
    }
}
