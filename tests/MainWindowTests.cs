/*
 * Runs the real main window, which the constructor shows and Dispose closes before the base class
 * restores the settings. A modal dialog blocks the menu click that opens it. Each test therefore
 * first registers an answer with Dialogs.Answer and then clicks the menu item. The answer's timer
 * ticks inside the dialog's message loop, fills in or checks the dialog and closes it, and then
 * the click returns. The figures are then read back from the settings, the status bar or the
 * written file.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace MaterialEstimateTool.Tests
{
    public class MainWindowTests : SettingsRestored
    {
        private readonly OpenableForm1 form = new OpenableForm1();

        public MainWindowTests()
        {
            form.Show();
        }

        public override void Dispose()
        {
            form.Close();
            form.Dispose();
            base.Dispose();
        }

        private void AnswerConstants(string factor, string height, string formFactor, int treeKind, int area)
        {
            // The species must be chosen before the region, because a species change clears and
            // refills the region list and would drop a region set first.
            Dialogs.Answer(f => f is DefSetting, dlg =>
            {
                Dialogs.Find(dlg, "textBoxSectionalArea").Text = factor;
                Dialogs.Find(dlg, "textBoxAverageHeight").Text = height;
                Dialogs.Find(dlg, "textBoxBreastHeight").Text = formFactor;
                ((ComboBox)Dialogs.Find(dlg, "comboBoxTreeKind")).SelectedIndex = treeKind;
                ((ComboBox)Dialogs.Find(dlg, "comboBoxArea")).SelectedIndex = area;
                ((Button)Dialogs.Find(dlg, "buttonOK")).PerformClick();
            });
        }

        [Fact]
        public void MainWindowOpensWithItsMenus()
        {
            Assert.True(form.Visible);
            Assert.Equal(new[] { "ファイル(&F)", "設定(&T)", "ヘルプ(&H)" }, form.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
        }

        [Fact]
        public void OpenedImageIsFittedWholeAndCentredInTheView()
        {
            Size view = Dialogs.Find(form, "pictureBox1").Size;

            // An image narrower than the view is fitted to the view's height.
            form.Open(WriteJpeg(300, 1000));

            Rectangle drawn = form.DrawRect;
            Assert.Equal(view.Height, drawn.Height);
            // For example, a view 600 pixels high gives a drawn width of round(300 × 600 / 1000) =
            // 180, centred by an X of half the spare width.
            Assert.Equal((int)System.Math.Round(300.0 * view.Height / 1000), drawn.Width);
            Assert.Equal((view.Width - drawn.Width) / 2, drawn.X);
        }

        [Fact]
        public void ConstantsDialogChangesTheSettingsFiguresAndBandWidth()
        {
            form.Open(WriteJpeg(1000, 300));
            form.Model.SetCursorPoint(new Point(500, 150), true);
            // Marking one tree gives the status bar a count of 1, so the figures asserted at the
            // end cover that single band.
            Assert.Equal(6, Properties.Settings.Default.bandWidth);
            AnswerConstants("16", "20", "0.5", 0, 1);

            Dialogs.ClickMenu(form, "toolStripMenuDefine");

            // Worked figures for the status line asserted at the end: basal area 16 × 1 tree = 16,
            // 19.6 + 0.49 × 16 × 20 = 176.4, and 16 × 20 × 0.5 = 160.
            Assert.Equal(16, Properties.Settings.Default.sectionalArea);
            Assert.Equal(20, Properties.Settings.Default.averageHeight);
            Assert.Equal(0.5, Properties.Settings.Default.breastHeight);
            Assert.Equal(0, Properties.Settings.Default.treeKind);
            Assert.Equal(1, Properties.Settings.Default.area);
            // The owner follows the new factor: 1000 × asin(√16 / 100) / π ≈ 12.7
            Assert.Equal(13, Properties.Settings.Default.bandWidth);
            // スギ, 東北太平洋側: 19.6 + 0.49 × 16 × 20 and 16 × 20 × 0.5
            Assert.Equal("  本数：1(本)    胸高断面積合計：16(m2/ha)    材積(林分材積式)：176.4(m3/ha)    材積(形状係数法)：160(m3/ha)",
                ((StatusStrip)Dialogs.Find(form, "statusStrip1")).Items[0].Text);
        }

        [Fact]
        public void ConstantsDialogRefusesANonNumberAndChangesNothing()
        {
            bool stayedOpen = false;
            double factor = Properties.Settings.Default.sectionalArea;
            double height = Properties.Settings.Default.averageHeight;
            int treeKind = Properties.Settings.Default.treeKind;
            // The height box holds a word, so OK must show a message box owned by the dialog and
            // write nothing to the settings.
            AnswerConstants("9", "twenty", "0.5", 1, 0);
            Dialogs.Answer(f => f.Owner is DefSetting, box =>
            {
                box.Close();
                // This answer is registered only once the message box closes, so it finds the
                // dialog still open after the refusal, records that, and cancels the dialog so the
                // menu click returns.
                Dialogs.Answer(f => f is DefSetting, dlg =>
                {
                    stayedOpen = true;
                    ((Button)Dialogs.Find(dlg, "buttonCancel")).PerformClick();
                });
            });

            Dialogs.ClickMenu(form, "toolStripMenuDefine");

            Assert.True(stayedOpen);
            Assert.Equal(factor, Properties.Settings.Default.sectionalArea);
            Assert.Equal(height, Properties.Settings.Default.averageHeight);
            Assert.Equal(treeKind, Properties.Settings.Default.treeKind);
        }

        [Fact]
        public void CsvExportWritesTheFiguresAndSettingsInShiftJis()
        {
            Properties.Settings.Default.averageHeight = 20;
            Properties.Settings.Default.breastHeight = 0;
            Properties.Settings.Default.treeKind = 0;
            Properties.Settings.Default.area = 0;
            form.Open(WriteJpeg(1000, 300));
            form.Model.SetCursorPoint(new Point(100, 150), true);
            form.Model.SetCursorPoint(new Point(300, 150), true);
            form.Model.SetCursorPoint(new Point(500, 150), true);
            // Four clicks mark three trees and then turn the tree at 500 into a half band, so the
            // count is 2.5.
            form.Model.SetCursorPoint(new Point(500, 150), true);
            string path = Path.Combine(folder, "figures.csv");
            Dialogs.Answer(f => f.Text == "Save As", dlg =>
            {
                // The dialog offers the image's name; the test types a full path in its place.
                dlg.Controls.OfType<ComboBox>().Single(c => c.Text == "survey.csv").Text = path;
                ((Button)dlg.AcceptButton).PerformClick();
            });

            // Expected with the stored factor of 4: basal area 4 × 2.5 = 10 and 15.8 + 0.483 × 10
            // × 20 = 112.4. The zero form factor shows a dash both for the form-factor volume and
            // for its setting.
            Dialogs.ClickMenu(form, "toolStripMenuCSVOut");

            Assert.Equal("本数 , 2.5\n胸高断面積合計 , 10\n材積(林分材積式) , 112.4\n材積(形状係数法)  , ―\n"
                + "\n[設定値]\n断面積定数 , 4\n平均樹高 , 20\n林分胸高係数  , ―\n樹種 , スギ\n地域 , 東北日本海側\n",
                File.ReadAllText(path, Encoding.GetEncoding("shift_jis")));
        }

        [Fact]
        public void VersionDialogShowsProductNameAndVersion()
        {
            string shown = null;
            Dialogs.Answer(f => f is VersionBox, dlg =>
            {
                shown = Dialogs.Find(dlg, "labelProductName").Text + " " + Dialogs.Find(dlg, "labelVersion").Text;
                ((Button)Dialogs.Find(dlg, "okButton")).PerformClick();
            });

            // The product label must show the assembly's product name, and the version label must
            // show the assembly version after the Japanese prefix.
            Dialogs.ClickMenu(form, "toolStripMenuVersion");

            Assert.Equal("MaterialEstimateTool バージョン " + typeof(Form1).Assembly.GetName().Version, shown);
        }
    }
}
