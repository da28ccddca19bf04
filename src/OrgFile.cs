using System;
using System.Drawing;

namespace MaterialEstimateTool
{
    class OrgFile
    {
        #region 状態
        /// <summary>
        /// True only while a non-empty path is held.
        /// </summary>
        public bool isLoaded {
            get { return !string.IsNullOrEmpty(m_imagePath); }
        }
        #endregion
        #region 何時でも呼び出し可能なメンバ
        public string loadedImagePath { get { return m_imagePath; } }
        /// <summary>
        /// 原紙ファイルを開放する
        /// </summary>
        /// <returns>解放の必要がなければ<c>false</c></returns>
        public bool Close()
        {
            string oldPath = m_imagePath;
            m_imagePath = null;
            // Returns false when no path had been loaded.
            return (oldPath != null && oldPath.Length > 0);
        }
        #region image操作部
        #region 読込
        /// <summary>
        /// 原紙ファイルから画像を読み込む
        /// </summary>
        /// <returns>読み込みに失敗すると<c>null</c></returns>
        public Image LoadImage(string imagePath)
        {
            Image loadedImage = null;
            #region ファイル画像の読込
            // A missing, locked or read-only file returns null as a file that is no image does.
            try
            {
                // GDI+ reads the stream for the image's whole life, so the image gets a copy of the
                // file in memory that stays open with it.
                loadedImage = Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(imagePath)));
            }
            catch (Exception)
            {
                return null;
            }
            #endregion

            m_imagePath = imagePath;
            return loadedImage;
        }
        //パスを保持して読み直す
        public Image ReloadImage()
        {
            string path = m_imagePath;
            // LoadImage keeps the old path if it fails, so reassigning it keeps the path unchanged
            // either way.
            Image img = LoadImage(path);
            m_imagePath = path;
            return img;
        }
        #endregion
        #region 保存
        public bool SaveImage(Image image, string imagePath)
        {
            try
            {
                image.Save(imagePath);
            }
            catch (Exception)
            {
                return false;
            }

            // After a save, later reloads read the saved file.
            m_imagePath = imagePath;
            return true;
        }
        #endregion
        #endregion
        #endregion

        private string m_imagePath;
    }
}
