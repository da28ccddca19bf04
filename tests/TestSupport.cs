using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The tests share Properties.Settings.Default and open windows, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MaterialEstimateTool.Tests
{
    /// <summary>
    /// Puts Properties.Settings.Default back as it was and removes the test's files.
    /// </summary>
    public abstract class SettingsRestored : IDisposable
    {
        private readonly Dictionary<string, object> saved = Properties.Settings.Default.Properties
            .Cast<SettingsProperty>().ToDictionary(p => p.Name, p => Properties.Settings.Default[p.Name]);

        protected readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

        /// <summary>
        /// Writes a grey JPEG of the given size and returns its path.
        /// </summary>
        protected string WriteJpeg(int width, int height)
        {
            string path = Path.Combine(folder, "survey.jpg");
            using (Bitmap bmp = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.Gray);
                }
                bmp.Save(path, ImageFormat.Jpeg);
            }
            return path;
        }

        public virtual void Dispose()
        {
            foreach (var item in saved)
            {
                Properties.Settings.Default[item.Key] = item.Value;
            }
            Properties.Settings.Default.Save();
            Directory.Delete(folder, true);
        }
    }

    /// <summary>
    /// Answers the next window that opens and matches, such as a modal dialog or a message box.
    /// </summary>
    static class Dialogs
    {
        public static void Answer(Func<Form, bool> isWanted, Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && isWanted(f));
                if (form == null)
                    return;
                timer.Stop();
                timer.Dispose();
                answer(form);
            };
            timer.Start();
        }

        public static Control Find(Control parent, string name)
        {
            return parent.Controls.Find(name, true).Single();
        }

        public static void ClickMenu(Form1 form, string name)
        {
            form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).Single(i => i.Name == name).PerformClick();
        }
    }

    /// <summary>
    /// The main window with its protected file opening reachable, as the menu and drag and drop use
    /// it, and its image model, in which a click on the picture marks trees.
    /// </summary>
    class OpenableForm1 : Form1
    {
        public void Open(string path)
        {
            LoadImageFile(path);
        }

        public ImageDataModel Model
        {
            get { return (ImageDataModel)typeof(Form1).GetField("m_dataModel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this); }
        }

        /// <summary>
        /// Where the picture box paints the image.
        /// </summary>
        public Rectangle DrawRect
        {
            get { return (Rectangle)typeof(Form1).GetField("m_drawRect", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this); }
        }
    }
}
