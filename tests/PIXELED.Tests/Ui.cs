using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using pixeledCore;
using Xunit;

// The tests share one display and start the program itself: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PIXELED.Tests
{
    /// <summary>
    /// Drives a form's panel through its own handlers, as a user's clicks and drops do.
    /// </summary>
    static class Ui
    {
        /// <summary>Colours that a GIF keeps exactly (libgdiplus keeps 5 bits a channel).</summary>
        internal static readonly Color[] Colours =
        {
            Color.FromArgb(248, 0, 0), Color.FromArgb(0, 248, 0), Color.FromArgb(0, 0, 248),
            Color.FromArgb(8, 8, 8), Color.FromArgb(128, 64, 200)
        };

        /// <summary>
        /// Writes a GIF into a new temp folder. Pixel (x, y) has Colours[(x + 2y) % 5], so with a
        /// width of 5 every row holds each colour once and row 0 shows them in order.
        /// </summary>
        internal static string MakeGif(int width, int height)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "sprite.gif");
            using (Bitmap sprite = new Bitmap(width, height))
            {
                for (int y = 0; y < height; y++)
                    for (int x = 0; x < width; x++)
                        sprite.SetPixel(x, y, Colours[(x + 2 * y) % Colours.Length]);
                sprite.Save(file, ImageFormat.Gif);
            }
            return file;
        }

        internal static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        internal static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }

        /// <summary>Raises a control's Click event, as a mouse click does.</summary>
        internal static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        internal static DragEventArgs FileDrop(params string[] files)
        {
            return new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
        }

        /// <summary>Drops one file on the panel's text box.</summary>
        internal static void Drop(pixUserControl panel, string file)
        {
            Call(panel, "ui_txtImage_DragDrop", Get<TextBox>(panel, "ui_txtImage"), FileDrop(file));
        }

        internal static bool Working(pixUserControl panel)
        {
            return panel.objThread != null && panel.objThread.IsAlive;
        }

        /// <summary>Runs the UI thread's messages until done holds; fails after a minute.</summary>
        internal static void PumpUntil(Func<bool> done)
        {
            DateTime limit = DateTime.Now.AddMinutes(1);
            while (!done())
            {
                Assert.True(DateTime.Now < limit, "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(1);
            }
        }

        /// <summary>Drops the GIF and waits until the panel offers Generate.</summary>
        internal static void Load(pixUserControl panel, string gif)
        {
            Drop(panel, gif);
            PumpUntil(() => Get<Button>(panel, "ui_btnGenerate").Enabled);
        }

        /// <summary>
        /// Once a window titled title opens (a modal one runs its own message loop), hands it to
        /// act, once. Dispose the timer returned when done.
        /// </summary>
        internal static Timer WhenOpen(string title, Action<Form> act)
        {
            Timer poll = new Timer { Interval = 100 };
            poll.Tick += delegate
            {
                Form window = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == title);
                if (window == null) return;
                poll.Stop();
                act(window);
            };
            poll.Start();
            return poll;
        }

        /// <summary>
        /// Presses Generate and answers its save dialog with the file name given, as a user types it.
        /// Returns once the save runs.
        /// </summary>
        internal static void Generate(pixUserControl panel, string objFile)
        {
            using (WhenOpen("Save As .OBJ", dialog =>
            {
                List<Control> parts = dialog.Controls.Cast<Control>().ToList();
                parts.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = objFile;
                parts.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            }))
                Get<Button>(panel, "ui_btnGenerate").PerformClick();
        }

        /// <summary>
        /// Checks a written .obj: the number of blocks, the vertices and normals each adds, and that
        /// every face of a block points only at that block's own vertices and normals. Returns the
        /// usemtl names.
        /// </summary>
        internal static List<string> AssertMesh(string objFile, int blocks, int verts, int norms)
        {
            int block = -1, v = 0, vn = 0;
            List<string> used = new List<string>();
            foreach (string line in File.ReadAllLines(objFile))
            {
                if (line.StartsWith("v ")) v++;
                else if (line.StartsWith("vn ")) vn++;
                else if (line.StartsWith("g ")) block++;
                else if (line.StartsWith("usemtl ")) used.Add(line.Substring(7));
                else if (line.StartsWith("f "))
                {
                    foreach (string corner in line.Substring(2).Split(' '))
                    {
                        string[] ids = corner.Split(new[] { "//" }, StringSplitOptions.None);
                        Assert.InRange(int.Parse(ids[0]), block * verts + 1, (block + 1) * verts);
                        Assert.InRange(int.Parse(ids[1]), block * norms + 1, (block + 1) * norms);
                    }
                }
            }
            Assert.Equal(blocks, block + 1);
            Assert.Equal(blocks * verts, v);
            Assert.Equal(blocks * norms, vn);
            return used;
        }

        /// <summary>
        /// A cancelled load stops the worker and resets the panel: no image, picker hidden,
        /// Generate off, status "canceled".
        /// </summary>
        internal static void AssertLoadCancelled(pixUserControl panel)
        {
            Assert.True(panel.objThread.Join(5000));
            Assert.Equal("canceled", Get<ToolStripLabel>(panel, "ui_menuBar_lblStatus").Text);
            Assert.Equal("", Get<TextBox>(panel, "ui_txtImage").Text);
            Assert.False(Get<ColorPicker>(panel, "ui_colorPicker").Visible);
            Assert.False(Get<ColorPicker>(panel, "ui_colorPicker").Enabled);
            Assert.False(Get<Button>(panel, "ui_btnGenerate").Enabled);
        }

        internal static List<string> Materials(string mtlFile)
        {
            return File.ReadAllLines(mtlFile).Where(l => l.StartsWith("newmtl ")).Select(l => l.Substring(7)).ToList();
        }
    }
}
