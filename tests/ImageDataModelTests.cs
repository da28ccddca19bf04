/*
 * Drives the image model directly: loading a JPEG written to the test folder, clicking points to
 * mark, halve and remove trees, then saving and closing. Each test starts from the band width set
 * in the constructor. Most tests load a 1000 × 300 grey image with factor 4 through LoadAndMark,
 * which also checks that one click makes exactly one band. The base class restores the settings
 * and deletes the files after each test.
 */
using System.Drawing;
using System.IO;
using Xunit;

namespace MaterialEstimateTool.Tests
{
    public class ImageDataModelTests : SettingsRestored
    {
        private readonly ImageDataModel model;

        public ImageDataModelTests()
        {
            // The cursor image starts at this width, so a load must rebuild it.
            Properties.Settings.Default.bandWidth = 100;
            model = new ImageDataModel();
        }

        private Band LoadAndMark(Point tree)
        {
            Properties.Settings.Default.sectionalArea = 4;
            Assert.True(model.LoadImage(WriteJpeg(1000, 300)));
            model.SetCursorPoint(tree, true);
            return Assert.Single(model.bandsAll);
        }

        [Fact]
        public void LoadImageSetsBandWidthFromFactorAndRebuildsCursor()
        {
            Properties.Settings.Default.sectionalArea = 4;

            Assert.True(model.LoadImage(WriteJpeg(1000, 300)));

            // 1000 × asin(√4 / 100) / π ≈ 6.37
            Assert.Equal(6, Properties.Settings.Default.bandWidth);
            // The cursor image is rebuilt at the new width, so it no longer has the width of 100
            // set in the constructor.
            Assert.Equal(6, model.cursorImage.Width);
            Assert.Equal(new Size(1000, 300), model.image.Size);
        }

        [Fact]
        public void LoadImageRefusesAFileThatIsNotAnImageOrIsMissing()
        {
            string path = Path.Combine(folder, "notes.jpg");
            File.WriteAllText(path, "not an image");

            // A text file with an image extension fails to load and leaves no image; a missing
            // path also returns false rather than throwing.
            Assert.False(model.LoadImage(path));
            Assert.Null(model.image);
            Assert.False(model.LoadImage(Path.Combine(folder, "missing.jpg")));
        }

        [Fact]
        public void ClicksMarkAFullTreeThenAHalfTreeThenNone()
        {
            Point tree = new Point(500, 150);
            Assert.False(LoadAndMark(tree).isHarf);
            // Moving the cursor off the image with the button up lets the model repaint the band
            // in its fixed colour under the tree's point.
            model.SetCursorPoint(new Point(-1, -1), false);
            Assert.Equal(Properties.Settings.Default.bandFixColor.ToArgb(), ((Bitmap)model.image).GetPixel(500, 150).ToArgb());

            // A second click on the same tree turns the full band into a half band; a third click
            // removes it.
            model.SetCursorPoint(tree, true);
            Assert.True(Assert.Single(model.bandsAll).isHarf);

            model.SetCursorPoint(tree, true);
            Assert.Empty(model.bandsAll);
        }

        [Fact]
        public void ClickOutsideTheImageOrBesideAHalfBandIsNoHit()
        {
            Point tree = new Point(500, 150);
            LoadAndMark(tree);
            model.SetCursorPoint(tree, true);

            // A half band is hit only within half the band width around its centre.
            model.SetCursorPoint(new Point(502, 150), true);
            // A click two pixels off the half band's centre counts as no hit, so it adds a second
            // band.
            Assert.Equal(2, model.bandsAll.Count);

            // An x of 1200 lies past the 1000-pixel width, so this click adds nothing.
            model.SetCursorPoint(new Point(1200, 150), true);
            Assert.Equal(2, model.bandsAll.Count);
        }

        [Fact]
        public void SavedImageShowsTheBandAndLeavesNothingToConfirm()
        {
            Point tree = new Point(500, 150);
            LoadAndMark(tree);
            model.SetCursorPoint(new Point(-1, -1), false);
            // The window's paint reads the image, which repaints the bands after the cursor left.
            Assert.NotNull(model.image);
            string path = Path.Combine(folder, "saved.jpg");

            Assert.True(model.SaveImage(path));

            Assert.False(model.IsEditing);
            Assert.Equal(path, model.loadedImagePath);
            using (Bitmap saved = new Bitmap(path))
            {
                Color pixel = saved.GetPixel(500, 150);
                // JPEG compression shifts colours, so the pixel is checked only loosely: high red
                // and blue, low green.
                Assert.True(pixel.R > 200 && pixel.G < 60 && pixel.B > 200, pixel.ToString());
            }
        }

        [Fact]
        public void SavingOrLoadingLeavesNoBandUnderTheCursor()
        {
            Point tree = new Point(500, 150);
            LoadAndMark(tree);

            // The window paints the cursor band only while no band lies under the cursor.
            Assert.True(model.SaveImage(Path.Combine(folder, "saved.jpg")));
            Assert.Empty(model.cursorPointBands);

            model.SetCursorPoint(tree, true);
            // Loading again, here with factor 0, must also clear the band that the click above put
            // under the cursor.
            Properties.Settings.Default.sectionalArea = 0;
            Assert.True(model.LoadImage(WriteJpeg(1000, 300)));
            Assert.Empty(model.cursorPointBands);
        }

        [Fact]
        public void CloseDropsTheImageAndTheBands()
        {
            LoadAndMark(new Point(500, 150));

            model.Close();

            Assert.Null(model.image);
            Assert.Empty(model.bandsAll);
            Assert.Null(model.loadedImagePath);
            Assert.False(model.IsEditing);
        }
    }
}
