/*
 * Shows a loaded JPEG in a picture box that can be panned by left-drag and zoomed with the mouse
 * wheel, and turns left-clicks into image-pixel points handed to the ImageDataModel. m_drawRect is
 * the shared state: the rectangle in picture-box coordinates where the whole image is drawn, whose
 * width divided by the image width is the current scale. Each pan or zoom changes m_drawRect, then
 * ImagePosAdjust clamps or centres it, and the box is repainted only if the rectangle really
 * moved. After a load, a committed click or a settings change, calculation() counts the model's
 * bands and shows the Calculation results in the status bar. The CSV menu writes the same results,
 * plus the current settings, to a file.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace MaterialEstimateTool
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Zoom factors per wheel notch; 1.25 × 0.8 = 1.0, so one notch in followed by one notch
        /// out restores the previous scale.
        /// </summary>
        private const double kIncScale = 1.25;
        private const double kDecScale = 0.8;
        /// <summary>
        /// Bounds applied in ImageScaleing to the scale a wheel step may request.
        /// </summary>
        private const double kMinScale = 0.01d;
        private const double kMaxScale = 12d;

        /// <summary>
        /// Stays true from left-button down until the pointer moves more than 10 pixels on either
        /// axis; only if it is still true at button up is the press treated as a click that sets a
        /// point.
        /// </summary>
        private bool m_isLClicking;
        /// <summary>
        /// True while the left button is held; every move meanwhile pans the image, even within the
        /// 10-pixel click threshold.
        /// </summary>
        private bool m_isLDraging;
        /// <summary>
        /// Mouse position and draw-rectangle origin captured at button down; each drag move offsets
        /// the saved origin by the total mouse travel rather than adding up small steps.
        /// </summary>
        private Point m_beginLDragLocation;
        private Point m_beginLDragImgDrawLocation;
        /// <summary>
        /// Holds the image, its path, the bands and the cursor state; created in the constructor
        /// and disposed with the form.
        /// </summary>
        private ImageDataModel m_dataModel;
        /// <summary>
        /// Where the image is drawn inside pictureBox1; Rectangle.Empty until an image is fitted.
        /// </summary>
        private Rectangle m_drawRect;

        /// <summary>
        /// Reused for every estimate; calc() is called with the tree count before its ha... results
        /// are read, and a result of -1 is treated as not available.
        /// </summary>
        private Calculation calc = new Calculation();

        public Form1()
        {
            InitializeComponent();

            m_dataModel = new ImageDataModel();
            m_drawRect = Rectangle.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            // The model is disposed first, then the designer components, then the base form.
            if (disposing)
            {
                m_dataModel.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Pan, zoom and hover handlers are attached here rather than in the designer; the
            // wheel handler is on the form, so its coordinates are form-relative and get converted
            // in Form_MouseWheel.
            this.MouseWheel += new MouseEventHandler(Form_MouseWheel);
            pictureBox1.MouseEnter += new EventHandler(PictureBox1_MouseEnter);
            pictureBox1.MouseLeave += new EventHandler(PictureBox1_MouseLeave);
            pictureBox1.MouseDown += new MouseEventHandler(PictureBox1_MouseDown);
            pictureBox1.MouseMove += new MouseEventHandler(PictureBox1_MouseMove);
            pictureBox1.MouseUp += new MouseEventHandler(PictureBox1_MouseUp);

            toolStripStatusLabel1.Text = "";
            toolStripStatusLabel2.Text = "";
        }

        private void Form1_Layout(object sender, LayoutEventArgs e)
        {
            // Keeps the picture box filling the client area below the menu, then re-clamps the
            // image so it stays centred or flush with the edges at the new size.
            pictureBox1.Top = menuStrip1.Size.Height;
            pictureBox1.Width = this.ClientSize.Width;
            pictureBox1.Height = this.ClientSize.Height - this.menuStrip1.Size.Height;

            // Copying the rectangle first means a resize repaints only when the clamp actually
            // moved the image.
            Rectangle tmpRect = m_drawRect;
            ImagePosAdjust();
            if (tmpRect != m_drawRect)
            {
                pictureBox1.Invalidate();
            }
        }

        /// <summary>
        /// ファイルを開く
        /// </summary>
        /// <param name="filePath">開くファイルのパス</param>
        protected void LoadImageFile(string filePath)
        {
            // When the model fails to load, the current view, scale and status text stay
            // unchanged.
            if (!m_dataModel.LoadImage(filePath))
            {
                return;
            }

            // A new image starts fitted whole within the view (false = fit, not fill), then the
            // estimate is recomputed for the loaded bands.
            ImageAspectFitOrFillWithinViewIsFill(false);
            calculation();

            pictureBox1.Invalidate();
        }

        /// <summary>
        /// ファイルを保存する
        /// </summary>
        /// <param name="filePath">保存するファイルのパス</param>
        /// <returns>true：保存成功、false：保存失敗</returns>
        protected bool SaveImageFile(string filePath)
        {
            if (m_dataModel.image == null)
            {
                return false;
            }

            // Overwrite is confirmed for any existing file, so plain Save on the loaded path
            // always asks first; declining returns false without writing.
            if (File.Exists(filePath))
            {
                DialogResult result = MessageBox.Show(this, "上書きしてもよいですか？", "", MessageBoxButtons.YesNo);
                if (result != System.Windows.Forms.DialogResult.Yes)
                {
                    return false;
                }
            }

            m_dataModel.SaveImage(filePath);
            pictureBox1.Invalidate();

            return true;
        }

        /// <summary>
        /// ファイルを閉じられるか判定する
        /// </summary>
        /// <returns>true：閉じられる、false：閉じられない</returns>
        protected bool ClosedCheck()
        {
            // Closing is allowed at once when nothing is being edited; otherwise the user must
            // agree to discard.
            if (!m_dataModel.IsEditing)
            {
                return true;
            }

            DialogResult result = MessageBox.Show(this, "編集されたデータが残っています\n破棄してよいですか？", "", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Jpeg拡張子のファイル判定を行う
        /// </summary>
        /// <param name="filePath">拡張子判定を行うファイルのパス</param>
        /// <returns>true：Jpeg拡張子、false：非Jpeg拡張子</returns>
        protected bool IsJpegFileExtension(string filePath)
        {
            // The comparison is case-insensitive because the extension is lower-cased; "photo.JPG"
            // passes and "photo.png" fails.
            string fileExt = Path.GetExtension(filePath).ToLower();
            string[] allowableFileExts = new string[] { ".jpg", ".jpeg" };
            return allowableFileExts.Any(c => c == fileExt);
        }

        private void toolStripMenuVersion_Click(object sender, EventArgs e)
        {
            VersionBox dlg = new VersionBox();
            // ShowDialog without an owner is modal; the dialog is disposed once it returns.
            dlg.ShowDialog();
            dlg.Dispose();
        }


        private void toolStripMenuDefine_Click(object sender, EventArgs e)
        {
            DefSetting dlg = new DefSetting();
            dlg.ShowDialog(this);
            // Recalculates after the constants dialog closes, whatever it returned, so the status
            // bar follows any changed settings.
            dlg.Dispose();

            // 計算
            calculation();
        }


        /// <summary>
        /// 縮小拡大率を返す
        /// </summary>
        /// <returns>画像の縮小拡大率</returns>
        /// <remarks>
        /// 元画像が無ければ0を返却する
        /// </remarks>
        private double currentImageScale()
        {
            Image baseImg = BaseImage();
            if (baseImg == null)
            {
                return 0;
            }
            // Only the width ratio is used, assuming the draw rectangle keeps the image aspect;
            // e.g. 2000 px drawn 1000 px wide gives 0.5. Returns 0 when there is no image, which
            // callers treat as "no image".
            return (double)m_drawRect.Width / baseImg.Size.Width;
        }

        private Point PictureBox1PointToImagePoint(Point viewPoint)
        {
            double imageScale = currentImageScale();
            // (-1, -1) is the "no image point" value, the same value used to clear the cursor on
            // mouse leave.
            if (imageScale == 0.0)
            {
                return new Point(-1, -1);
            }

            // Removes the draw offset, then divides by the scale; e.g. view X 300, draw X 100,
            // scale 0.5 gives image X 400. Points outside the image give coordinates outside its
            // bounds, including negatives.
            Point imgPoint = viewPoint - (Size)m_drawRect.Location;
            imgPoint.X = (int)Math.Round(imgPoint.X / imageScale);
            imgPoint.Y = (int)Math.Round(imgPoint.Y / imageScale);
            return imgPoint;
        }

        private void ImagePos(Point point)
        {
            // Absolute placement used by dragging; ImageMove offsets relatively instead. Both
            // repaint only when the clamp leaves a changed rectangle.
            Rectangle beforeRect = m_drawRect;
            m_drawRect.Location = point;

            ImagePosAdjust();
            if (beforeRect != m_drawRect)
            {
                pictureBox1.Invalidate();
            }
        }

        private void ImageMove(Point point)
        {
            Rectangle beforeRect = m_drawRect;
            m_drawRect.Offset(point);

            ImagePosAdjust();
            if (beforeRect != m_drawRect)
            {
                pictureBox1.Invalidate();
            }
        }

        /// <summary>
        /// 描画エリアをViewの範囲内に収める（位置と大きさ調整）
        /// </summary>
        private void ImageAspectFitOrFillWithinViewIsFill(bool isFill)
        {
            // Sets m_drawRect only; the caller repaints. Without an image the rectangle is left as
            // is.
            Image baseImg = BaseImage();
            if (baseImg == null)
            {
                return;
            }

            {
                Size viewSize = pictureBox1.Size;
                Size imgSize = baseImg.Size;
                double widthScale = (double)viewSize.Width / imgSize.Width;
                double heightScale = (double)viewSize.Height / imgSize.Height;

                // Compares the two fit ratios: fit uses the smaller, so the whole image shows;
                // fill (sign inverted) uses the larger, so the view is covered and the image
                // overflows.
                int sign = heightScale.CompareTo(widthScale);
                if (isFill)
                {
                    sign *= -1;
                }

                // Width-based case; e.g. view 1475×798 and image 1000×200 gives 1.475 vs 3.99, so
                // width 1475, height 295 and Y = (798 - 295) / 2 = 251.
                if (sign > 0) // 横幅基準
                {
                    m_drawRect.Width = viewSize.Width;
                    m_drawRect.Height = (int)Math.Round(imgSize.Height * widthScale);
                    m_drawRect.X = 0;
                    m_drawRect.Y = (viewSize.Height - m_drawRect.Height) / 2;
                }
                else // 縦幅基準、同値の場合の処理も
                {
                    // Height-based case, also taken on a tie; e.g. image 4000×3000 in 1475×798
                    // gives scale 0.266, width 1064, height 798 and X = (1475 - 1064) / 2 = 205.
                    m_drawRect.Width = (int)Math.Round(imgSize.Width * heightScale);
                    m_drawRect.Height = viewSize.Height;
                    m_drawRect.X = (viewSize.Width - m_drawRect.Width) / 2;
                    m_drawRect.Y = 0;
                }
            }
        }

        /// <summary>
        /// 元画像に表示サイズを合わせる（描画エリアのサイズ調整）
        /// </summary>
        private void ImageAspectFillSize(bool isCenter)
        {
            Image baseImg = BaseImage();
            if (baseImg == null)
            {
                return;
            }

            Size imgSize = baseImg.Size;
            // Sets the draw size to the image's own pixel size, scale 1.0.
            m_drawRect.Size = imgSize;
            if (isCenter)
            {
                m_drawRect.X = m_drawRect.Width / 2;
                m_drawRect.Y = m_drawRect.Height / 2;
            }
            else
            {
                m_drawRect.Location = Point.Empty;
            }
        }

        private void ImageScaleing(Point scalePoint, double scale)
        {
            Image img = BaseImage();
            if (img == null)
            {
                return;
            }

            Rectangle beforeRect = m_drawRect;
            Size imgSize = img.Size;

            // A requested scale of 0.005 becomes 0.01 and 20 becomes 12; both axes use the same
            // scale, so the aspect ratio is kept apart from rounding.
            double showScale = Math.Min(Math.Max(scale, kMinScale), kMaxScale);

            m_drawRect.Width = (int)Math.Round(imgSize.Width * showScale);
            m_drawRect.Height = (int)Math.Round(imgSize.Height * showScale);

            // Shifts the origin by the size change times the relative position of scalePoint,
            // keeping the image pixel under the mouse in place. E.g. width 1000 to 1250 with the
            // point at X 250 gives rate 0.25 and change -250, so X moves by Math.Round(-62.5) =
            // -62.
            Size sizeChange = beforeRect.Size - m_drawRect.Size;
            // Rates are measured against the old rectangle size, which must be non-zero; a point
            // outside the image gives a rate below 0 or above 1.
            double widthRate = (double)scalePoint.X / beforeRect.Width;
            double heightRate = (double)scalePoint.Y / beforeRect.Height;
            m_drawRect.X += (int)Math.Round(sizeChange.Width * widthRate);
            m_drawRect.Y += (int)Math.Round(sizeChange.Height * heightRate);
        }

        private void ImagePosAdjust()
        {
            Size pbSize = pictureBox1.Size;
            // An image wider than the view is pinned so no gap shows at either side; e.g. view
            // 1475, width 2000: X 100 becomes 0, and X -600 (right edge 1400) becomes -525. A
            // narrower image is centred instead.
            if (m_drawRect.Width > pbSize.Width)
            {
                if (m_drawRect.X > 0)
                {
                    m_drawRect.X = 0;
                }

                if (m_drawRect.Right < pbSize.Width)
                {
                    m_drawRect.X = pbSize.Width - m_drawRect.Width;
                }
            }
            else
            {
                int pos = (pbSize.Width - m_drawRect.Width) / 2;
                if (pos != m_drawRect.X)
                {
                    m_drawRect.X = pos;
                }
            }

            // The vertical axis follows the same rule as the horizontal one: pin when taller than
            // the view, centre when shorter.
            if (m_drawRect.Height > pbSize.Height)
            {
                if (m_drawRect.Y > 0)
                {
                    m_drawRect.Y = 0;
                }

                if (m_drawRect.Bottom < pbSize.Height)
                {
                    m_drawRect.Y = pbSize.Height - m_drawRect.Height;
                    return;
                }
            }
            else
            {
                int pos = (pbSize.Height - m_drawRect.Height) / 2;
                if (pos != m_drawRect.Y)
                {
                    m_drawRect.Y = pos;
                }
            }
        }

        private void ToolStripMenuItemOpen_Click(object sender, EventArgs e)
        {
            // Asks about discarding edits before the file dialog opens, so cancelling leaves the
            // current image untouched.
            if (!ClosedCheck())
            {
                return;
            }

            using (var OFDialog = new OpenFileDialog())
            {
                // The filter defaults to JPEG but also allows all files; whether a file loads is
                // left to the model's LoadImage.
                OFDialog.Filter = "Jpegファイル(*.jpg;*.jpeg)|*.jpg;*.jpeg|すべてのファイル(*.*)|*.*";
                OFDialog.RestoreDirectory = true;
                DialogResult dr = OFDialog.ShowDialog();
                if (dr != DialogResult.OK)
                {
                    return;
                }

                LoadImageFile(OFDialog.FileName);
            }
        }

        private void ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            if (!ClosedCheck())
            {
                return;
            }

            // After Close the box is repainted; with no image, Paint returns early.
            m_dataModel.Close();
            pictureBox1.Invalidate();
        }

        private void ToolStripMenuItemSave_Click(object sender, EventArgs e)
        {
            // Saves back to the path the image was loaded from, with the overwrite confirmation in
            // SaveImageFile.
            SaveImageFile(m_dataModel.loadedImagePath);
        }

        private void ToolStripMenuItemSaveAs_Click(object sender, EventArgs e)
        {
            using (var SFDialog = new SaveFileDialog())
            {
                SFDialog.Filter = "Jpegファイル(*.jpg;*.jpeg)|*.jpg;*.jpeg|すべてのファイル(*.*)|*.*";
                // Offers the loaded file's name, without its folder, as the default.
                SFDialog.FileName = Path.GetFileName(m_dataModel.loadedImagePath);
                DialogResult dr = SFDialog.ShowDialog();
                if (dr != DialogResult.OK)
                {
                    return;
                }

                SaveImageFile(SFDialog.FileName);
            }
        }

        private void toolStripMenuCSVOut_Click(object sender, EventArgs e)
        {
            // データチェック
            if (m_dataModel.bandsAll.Count == 0)
            {
            // Needs at least one band, so the written count is never 0.
            MessageBox.Show("出力データがありません。");
                return;
            }

            // ファイル保存ダイアログの作成
            var SFDialog = new SaveFileDialog();
            // 初期ファイル名
            string f_name = Path.GetFileNameWithoutExtension(m_dataModel.loadedImagePath);
            // Default name is the image's base name with .csv, e.g. "plot1.jpg" becomes
            // "plot1.csv".
            SFDialog.FileName = f_name + ".csv";
            // ファイルの絞り込み条件
            SFDialog.Filter = "csvファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            // ダイアログを開く
            if (SFDialog.ShowDialog() != DialogResult.OK)
            {
                SFDialog.Dispose();
                return;
            }

            // データ保存
            try
            {
                // Written as Shift_JIS, not overwritten in append mode (false), with "label ,
                // value" rows separated by "\n"; any exception while writing is shown in a message
                // box and the file may be partly written.
                using (StreamWriter sw = new StreamWriter(SFDialog.FileName, false, Encoding.GetEncoding("shift_jis")))
                {
                    // Counts trees the same way as calculation(): a half band adds 0.5, any other
                    // adds 1.
                    double treeCount = 0;
                    foreach (Band item in m_dataModel.bandsAll)
                    {
                        if (item.isHarf)
                        {  // 半樹木の場合
                            treeCount += 0.5;
                        }
                        else
                        {
                            treeCount += 1.0;
                        }
                    }

                    // 推定の計算
                    sw.Write(String.Format("本数 , {0}\n", treeCount));
                    // Runs the estimate here too, so the file matches the count just written even
                    // if the status bar is stale.
                    calc.calc(treeCount);

                    // A result of -1 is written as a dash placeholder instead of a number; the
                    // same applies to the two volume rows.
                    if (calc.haTotalSectionalArea != -1) {
                        sw.Write(String.Format("胸高断面積合計 , {0}\n", calc.haTotalSectionalArea));
                    } else {
                        sw.Write("胸高断面積合計 , ―\n");
                    }

                    if (calc.haTotalMaterial1 != -1) {
                        sw.Write(String.Format("材積(林分材積式) , {0}\n", calc.haTotalMaterial1));
                    }
                    else
                    {
                        sw.Write("材積(林分材積式) , ―\n");
                    }

                    if (calc.haTotalMaterial2 != -1)
                    {
                        sw.Write(String.Format("材積(形状係数法) , {0}\n", calc.haTotalMaterial2));
                    }
                    else
                    {
                        sw.Write("材積(形状係数法)  , ―\n");
                    }

                    sw.Write("\n[設定値]\n");
                    // A setting of 0 counts as unset and gets a dash, so a real value of 0 cannot
                    // be written out.
                    if (Properties.Settings.Default.sectionalArea != 0)
                    {
                        sw.Write(String.Format("断面積定数 , {0}\n", Properties.Settings.Default.sectionalArea));
                    }
                    else
                    {
                        sw.Write("断面積定数  , ―\n");
                    }
                    if (Properties.Settings.Default.averageHeight != 0)
                    {
                        sw.Write(String.Format("平均樹高 , {0}\n", Properties.Settings.Default.averageHeight));

                    }
                    else
                    {
                        sw.Write("平均樹高  , ―\n");
                    }
                    if (Properties.Settings.Default.breastHeight != 0)
                    {
                        sw.Write(String.Format("林分胸高係数 , {0}\n", Properties.Settings.Default.breastHeight));
                    }
                    else
                    {
                        sw.Write("林分胸高係数  , ―\n");
                    }
                    // treeKind is an index into calc.settingList, with -1 meaning none chosen.
                    if (Properties.Settings.Default.treeKind != -1)
                    {
                        tree tmp = calc.settingList[Properties.Settings.Default.treeKind];
                        sw.Write(String.Format("樹種 , {0}\n", tmp.name));
                    }
                    else
                    {
                        sw.Write("樹種  , ―\n");
                    }
                    if (Properties.Settings.Default.treeKind != -1 && Properties.Settings.Default.area != -1)
                    {
                        // area indexes the chosen tree's own areas list, so it is only used when
                        // treeKind is set as well.
                        area tmp2 = calc.settingList[Properties.Settings.Default.treeKind].areas[Properties.Settings.Default.area];
                        sw.Write(String.Format("地域 , {0}\n", tmp2.name));
                    }
                    else
                    {
                        sw.Write("地域  , ―\n");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            SFDialog.Dispose();
        }

        private void ToolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Form1_DragEnter(object sender, DragEventArgs e)
        {
            // Only the drop effect is chosen here; the file is not opened until the drop.
            if (FilePathWithJpegFileExtension(e) == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            e.Effect = DragDropEffects.All;
        }

        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            string path = FilePathWithJpegFileExtension(e);
            if (path == null)
            {
                return;
            }

            // The extension is checked before asking about unsaved edits, so dropping a non-JPEG
            // never prompts.
            if (!ClosedCheck())
            {
                return;
            }

            LoadImageFile(path);
        }

        private string FilePathWithJpegFileExtension(DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                return null;
            }

            // With several files dropped, only the first is considered.
            string[] temp = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            string path = temp.FirstOrDefault();

            if (!IsJpegFileExtension(path))
            {
                return null;
            }
            return path;
        }

        private void Form_MouseWheel(object sender, MouseEventArgs e)
        {
            int delta_sign = e.Delta;
            // Any positive wheel delta zooms in one step and any negative delta zooms out one
            // step, whatever its size; 0 keeps the scale.
            double delta_scale = (delta_sign > 0 ? kIncScale : (delta_sign < 0 ? kDecScale : 1.0));
            double curr_scale = currentImageScale();
            double new_scale = curr_scale * delta_scale;

            Point viewPoint = e.Location;
            // Converts from form to picture-box coordinates, then to coordinates relative to the
            // image's top-left, which is what ImageScaleing expects.
            Point viewImgPoint = viewPoint - (Size)pictureBox1.Location; // pictureBox オフセット（メニューバーからのオフセット）
            Point scalPoint = viewImgPoint - (Size)m_drawRect.Location; // 画像描画オフセット

            // Snapshots before scaling and after scaling but before clamping: the first decides
            // whether to repaint, the second whether the clamp moved the image under the mouse.
            Rectangle beforeMRect = m_drawRect;
            ImageScaleing(scalPoint, new_scale);
            Rectangle afterMRect = m_drawRect;
            ImagePosAdjust();

            if (beforeMRect != m_drawRect)
            {
                pictureBox1.Invalidate();

                // Only when clamping moved the image does the pixel under the cursor change, so
                // the cursor point is recomputed only then.
                if (afterMRect != m_drawRect)
                {
                    // Converted via screen coordinates because the wheel location is relative to
                    // the form, not the picture box.
                    Point ptClient = pictureBox1.PointToClient(this.PointToScreen(e.Location));
                    Point imgPoint = PictureBox1PointToImagePoint(ptClient);
                    if (m_dataModel.SetCursorPoint(imgPoint, false))
                    {
                        pictureBox1.Invalidate();
                    }
                }
            }
        }

        private void PictureBox1_MouseEnter(object sender, EventArgs e)
        {

        }

        private void PictureBox1_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the box clears the cursor with the (-1, -1) value.
            if (m_dataModel.SetCursorPoint(new Point(-1, -1), false))
            {
                pictureBox1.Invalidate();
            }
        }

        private void PictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Every left press starts both a possible click and a drag.
                m_isLClicking = true;
                m_isLDraging = true;
                m_beginLDragLocation = e.Location;
                m_beginLDragImgDrawLocation = m_drawRect.Location;
            }
        }

        private void PictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (m_isLClicking)
                {
                    var p = e.Location;
                    var beginP = p - (Size)m_beginLDragLocation;
                    // Moving more than 10 pixels on either axis cancels the click, so a drag never
                    // adds a point.
                    if (Math.Abs(beginP.X) > 10 || Math.Abs(beginP.Y) > 10)
                    {
                        m_isLClicking = false;
                    }
                }

                if (m_isLDraging)
                {
                    var p = e.Location;
                    var beginP = p - (Size)m_beginLDragLocation;
                    // New origin = origin at press + total mouse travel; ImagePos then clamps it,
                    // so a small image stays centred and does not pan.
                    var moveP = m_beginLDragImgDrawLocation + (Size)beginP;

                    ImagePos(moveP);
                }
            }
            else
            {
                // Any move without the left button resets both flags, covering a release that
                // happened outside the box.
                m_isLClicking = false;
                m_isLDraging = false;
            }

            {
                // The cursor point is updated on every move, dragging or not, without committing
                // it (false).
                Point imgPoint = PictureBox1PointToImagePoint(e.Location);
                if (m_dataModel.SetCursorPoint(imgPoint, false))
                {
                    pictureBox1.Invalidate();
                }
            }
        }

        private void PictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A release after a drag only ends the drag; only an undragged click commits the
                // point (true).
                if (m_isLClicking)
                {
                    Point imgPoint = PictureBox1PointToImagePoint(e.Location);
                    if (m_dataModel.SetCursorPoint(imgPoint, true))
                    {
                        pictureBox1.Invalidate();
                    }

                    // Recomputed after each committed click, even when SetCursorPoint reports no
                    // change.
                    calculation();
                }

                m_isLClicking = false;
                m_isLDraging = false;
            }
        }

        // 計算処理
        private void calculation() {
            // Cleared first, so with no bands the status bar stays blank.
            toolStripStatusLabel1.Text = "";

            // Half bands count 0.5 and others 1; e.g. three full and two half give 4.
            double treeCount = 0;
            foreach (Band item in m_dataModel.bandsAll) {
                if (item.isHarf)
                {  // 半樹木の場合
                    treeCount += 0.5;
                }
                else
                {
                    treeCount += 1.0;
                }
            }

            // With no trees, calc is not called and the earlier results are left in calc.
            if (treeCount > 0) {
                calc.calc(treeCount);

                 toolStripStatusLabel1.Text = String.Format("  本数：{0}(本)",  treeCount);
                 // Each result is appended only when it is not -1, so unavailable values are left
                 // out instead of shown as -1.
                 if (calc.haTotalSectionalArea != -1)
                 {
                     toolStripStatusLabel1.Text += String.Format("    胸高断面積合計：{0}(m2/ha)", calc.haTotalSectionalArea);
                 } 
                 if (calc.haTotalMaterial1 != -1) {
                    toolStripStatusLabel1.Text += String.Format("    材積(林分材積式)：{0}(m3/ha)", calc.haTotalMaterial1);
                  }
                 if (calc.haTotalMaterial2 != -1) {
                   toolStripStatusLabel1.Text += String.Format("    材積(形状係数法)：{0}(m3/ha)", calc.haTotalMaterial2);
                  }
            }
        }

        //
        // 描画処理
        //

        /// <summary>
        /// 元画像の取得
        /// </summary>
        /// <returns>元画像</returns>
        private Image BaseImage()
        {
            // Guards against calls before the model exists, such as layout during
            // InitializeComponent.
            if (m_dataModel == null)
            {
                return null;
            }

            return m_dataModel.image;
        }

        public bool settingChanged()
        {
            // Settings are applied and bands redrawn only when updateBandWidth reports true; its
            // result is returned to the caller.
            bool ret = m_dataModel.updateBandWidth();
            if (ret)
            {
                m_dataModel.updateSettings();
                m_dataModel.RedrawAllBands();
            }
            return ret;
        }

        /// <summary>
        /// 描画処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            Image img = BaseImage();
            if (img == null)
            {
                return;
            }

            // The image is scaled into m_drawRect, so zoom and pan come from the rectangle alone.
            e.Graphics.DrawImage(img, m_drawRect);

            // While the cursor lies over existing bands, the cursor preview is not drawn.
            if (m_dataModel.cursorPointBands.Count > 0)
            {
                return;
            }

            // Uses the live cursor position because Paint has no mouse coordinates.
            Point mousePos = Cursor.Position;    //画面（グローバル）座標における現在のマウスのX,Y座標
            Point imgPoint = pictureBox1.PointToClient(mousePos);
            Rectangle effectiveArea = pictureBox1.ClientRectangle;
            // The preview is drawn only when the mouse is over the visible part of the image.
            Rectangle intersectArea = Rectangle.Intersect(effectiveArea, m_drawRect);
            if (intersectArea.Contains(imgPoint))
            {
                Image cursorImg = m_dataModel.cursorImage;
                // The preview is scaled like the image and centred on the mouse; e.g. a 40-pixel
                // cursor at scale 0.5 becomes 20 pixels, shifted 10 left and 10 up.
                double scale = (double)m_drawRect.Width / img.Width;
                Rectangle drawRect = new Rectangle(imgPoint, cursorImg.Size);
                drawRect.Width = (int)Math.Round(drawRect.Width * scale);
                drawRect.Height = (int)Math.Round(drawRect.Height * scale);
                drawRect.X -= drawRect.Width / 2;
                drawRect.Y -= drawRect.Height / 2;
                e.Graphics.DrawImage(cursorImg, drawRect);
            }
        }
    }
}
