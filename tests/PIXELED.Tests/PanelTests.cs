/*
 * Drives a pixForm's panel through its private handlers, by reflection, to check how it works. It
 * covers filling the colour picker from a dropped GIF, the drag filter, choosing the transparent
 * colour, generating .obj and .mtl files, cancelling a load or a save, and the Info dialog. Each
 * test builds its sprite with Ui.MakeGif, where pixel (x, y) has Colours[(x + 2y) % 5]. It then
 * waits on the panel's worker thread with Ui.PumpUntil before checking controls or the written
 * files.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using pixeledCore;
using Xunit;

namespace PIXELED.Tests
{
    /// <summary>The panel's jobs, through the Standalone window that holds it.</summary>
    public class PanelTests
    {
        /// <summary>
        /// The form is shown before the panel is used so its controls have handles and PumpUntil
        /// can process their messages.
        /// </summary>
        static pixUserControl Panel(pixForm form)
        {
            form.Show();
            return Ui.Get<pixUserControl>(form, "pixControl");
        }

        [Fact]
        public void DroppedGifFillsThePickerInOrderOfFirstAppearance()
        {
            using (pixForm form = new pixForm())
            {
                pixUserControl panel = Panel(form);
                Ui.Drop(panel, Ui.MakeGif(5, 3));
                // The load runs on objThread, so the picker is only checked once that thread has
                // ended.
                Ui.PumpUntil(() => !Ui.Working(panel));

                ColorPicker picker = Ui.Get<ColorPicker>(panel, "ui_colorPicker");
                // Controls[256] is swatch_000, Controls[255] swatch_001, and so on.
                for (int i = 0; i < Ui.Colours.Length; i++)
                {
                    Assert.Equal(Ui.Colours[i].ToArgb(), picker.Controls[256 - i].BackColor.ToArgb());
                    Assert.True(picker.Controls[256 - i].Visible);
                }
                // Only five colours appear in the sprite, so the sixth swatch, Controls[251],
                // stays hidden, and so does the last one, Controls[1].
                Assert.False(picker.Controls[256 - Ui.Colours.Length].Visible);
                Assert.False(picker.Controls[1].Visible);
                // Cell 256 is swatch_000, so after a load the first colour found, Colours[0], is
                // selected.
                Assert.Equal(256, picker.currCell);
                Assert.Equal(Ui.Colours[0].ToArgb(), picker.currSelection.BackColor.ToArgb());
                Assert.True(picker.Visible);
                Assert.True(Ui.Get<RadioButton>(panel, "ui_rdoNone").Enabled);
                Assert.True(Ui.Get<CheckBox>(panel, "ui_chkBevel").Enabled);
            }
        }

        [Fact]
        public void DragEnterTakesOneGifOnlyWhileNothingRuns()
        {
            string gif = Ui.MakeGif(5, 1);
            string png = Path.ChangeExtension(gif, ".png");
            using (pixForm form = new pixForm())
            {
                pixUserControl panel = Panel(form);
                TextBox box = Ui.Get<TextBox>(panel, "ui_txtImage");
                // A .png and a drop of two files are both refused; only a single .gif gets
                // DragDropEffects.All.
                foreach (DragEventArgs refused in new[] { Ui.FileDrop(png), Ui.FileDrop(gif, gif) })
                {
                    Ui.Call(panel, "ui_txtImage_DragEnter", box, refused);
                    Assert.Equal(DragDropEffects.None, refused.Effect);
                }
                DragEventArgs taken = Ui.FileDrop(gif);
                Ui.Call(panel, "ui_txtImage_DragEnter", box, taken);
                Assert.Equal(DragDropEffects.All, taken.Effect);

                // While a load runs, even one .gif is refused.
                Ui.Drop(panel, Ui.MakeGif(40, 40));
                DragEventArgs busy = Ui.FileDrop(gif);
                Ui.Call(panel, "ui_txtImage_DragEnter", box, busy);
                Assert.Equal(DragDropEffects.None, busy.Effect);
                // Cancels the 40x40 load so the form is not disposed while its worker is still
                // running.
                panel.xButton.PerformClick();
            }
        }

        [Fact]
        public void SwatchClickPicksTheTransparentColourAndNoneHidesThePicker()
        {
            using (pixForm form = new pixForm())
            {
                pixUserControl panel = Panel(form);
                Ui.Load(panel, Ui.MakeGif(5, 2));
                ColorPicker picker = Ui.Get<ColorPicker>(panel, "ui_colorPicker");

                // Controls[254] is swatch_002, which holds Colours[2].
                Ui.Click(picker.Controls[256 - 2]);
                Assert.Equal(Ui.Colours[2].ToArgb(), picker.currSelection.BackColor.ToArgb());
                Assert.Equal(256 - 2, picker.currCell);

                Ui.Get<RadioButton>(panel, "ui_rdoNone").Checked = true;
                Assert.False(picker.Visible);
                Ui.Get<RadioButton>(panel, "ui_rdoColor").Checked = true;
                Assert.True(picker.Visible);
            }
        }

        /// <summary>Loads a width x height sprite, sets the options and generates name.obj.</summary>
        static string GenerateMesh(int width, int height, string name, System.Action<pixUserControl> options)
        {
            string gif = Ui.MakeGif(width, height);
            string obj = Path.Combine(Path.GetDirectoryName(gif), name + ".obj");
            using (pixForm form = new pixForm())
            {
                pixUserControl panel = Panel(form);
                Ui.Load(panel, gif);
                options(panel);
                // Ui.Generate returns once the save dialog has been answered; the file is written
                // later on the worker.
                Ui.Generate(panel, obj);
                // A finished save hands Generate and Open back.
                Ui.PumpUntil(() => !Ui.Working(panel) && Ui.Get<Button>(panel, "ui_btnGenerate").Enabled && Ui.Get<Button>(panel, "ui_btnOpen").Enabled);
            }
            return obj;
        }

        [Fact]
        public void GenerateWritesABlockForEachPixelButThePickedColour()
        {
            // A user whose locale writes 0,5 still gets 0.5 in both files.
            CultureInfo userCulture = CultureInfo.DefaultThreadCurrentCulture;
            // Threads started after this line, including the panel's worker, use this culture
            // unless they set their own, so the writer sees the German decimal comma.
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
            string obj;
            try
            {
                obj = GenerateMesh(5, 4, "mesh", panel =>
                {
                    // Controls[255] is swatch_001. Its colour, Colours[1], is dropped from the
                    // mesh.
                    Ui.Click(Ui.Get<ColorPicker>(panel, "ui_colorPicker").Controls[256 - 1]);
                    Ui.Get<CheckBox>(panel, "ui_chkBevel").Checked = false;
                });
            }
            finally { CultureInfo.DefaultThreadCurrentCulture = userCulture; }
            // The coordinates must use a point even under de-DE.
            Assert.Contains("v 9.9 -9.9 9.9", File.ReadAllLines(obj));
            // The .mtl file must not contain a comma anywhere, which would appear if the culture
            // leaked into its numbers.
            Assert.DoesNotContain(File.ReadAllLines(Path.ChangeExtension(obj, ".mtl")), line => line.Contains(","));
            // 20 pixels, 4 of each colour: colour 1 leaves 16 blocks and 4 materials.
            var used = Ui.AssertMesh(obj, 16, 8, 6);
            Assert.Contains("mtllib mesh.mtl", File.ReadAllLines(obj));
            var materials = Ui.Materials(Path.ChangeExtension(obj, ".mtl"));
            Assert.Equal(4, materials.Count);
            // Each material defined in the .mtl is used by the .obj, and the .obj uses no others.
            Assert.Equal(materials.OrderBy(m => m), used.Distinct().OrderBy(m => m));
        }

        [Fact]
        public void GenerateBevelledWithNoneMakesEveryPixelABlock()
        {
            string obj = GenerateMesh(5, 2, "bevel", panel => Ui.Get<RadioButton>(panel, "ui_rdoNone").Checked = true);
            // With no transparent colour every pixel is kept: 5 x 2 gives 10 blocks, each adding
            // 104 vertices and 114 normals when bevelled, and all five colours become materials.
            Ui.AssertMesh(obj, 10, 104, 114);
            Assert.Equal(5, Ui.Materials(Path.ChangeExtension(obj, ".mtl")).Count);
        }

        [Fact]
        public void GenerateRefusesANameThatIsNotObj()
        {
            string gif = Ui.MakeGif(5, 1);
            string txt = Path.Combine(Path.GetDirectoryName(gif), "mesh.txt");
            using (pixForm form = new pixForm())
            {
                pixUserControl panel = Panel(form);
                Ui.Load(panel, gif);
                bool aborted = false;
                // The "Aborting" box is modal and runs its own message loop, so the WhenOpen timer
                // still ticks and can close it.
                using (Ui.WhenOpen("Aborting", box => { aborted = true; box.Close(); }))
                    Ui.Generate(panel, txt);

                Assert.True(aborted);
                Assert.False(Ui.Working(panel));
            }
            // The temp folder still holds only the sprite, so neither mesh.txt nor an .obj or .mtl
            // was written.
            Assert.Equal(new[] { "sprite.gif" }, Directory.GetFiles(Path.GetDirectoryName(gif)).Select(Path.GetFileName));
        }

        [Fact]
        public void CancelledLoadResetsThePanelAndLeavesGenerateOff()
        {
            using (pixForm form = new pixForm())
            {
                pixUserControl panel = Panel(form);
                Ui.Drop(panel, Ui.MakeGif(40, 40));
                // Waiting for progress means the worker has begun before the cancel button is
                // pressed.
                Ui.PumpUntil(() => Ui.Get<ProgressBar>(panel, "ui_ProgressBar").Value > 0);
                panel.xButton.PerformClick();

                Ui.AssertLoadCancelled(panel);
            }
        }

        [Fact]
        public void CancelledSaveKeepsTheImageAndGenerateOn()
        {
            string gif = Ui.MakeGif(40, 40);
            using (pixForm form = new pixForm())
            {
                pixUserControl panel = Panel(form);
                Ui.Load(panel, gif);
                Ui.Generate(panel, Path.Combine(Path.GetDirectoryName(gif), "cut.obj"));
                // The 40x40 sprite gives 1600 blocks; the test waits for the bar to move so the
                // cancel lands while the save is running.
                Ui.PumpUntil(() => Ui.Get<ProgressBar>(panel, "ui_ProgressBar").Value > 0);
                // While the save runs, neither Generate nor Open can start another worker.
                Assert.False(Ui.Get<Button>(panel, "ui_btnGenerate").Enabled);
                Assert.False(Ui.Get<Button>(panel, "ui_btnOpen").Enabled);
                panel.xButton.PerformClick();

                // After a cancelled save the worker must end within five seconds, and the loaded
                // image and both buttons stay available.
                Assert.True(panel.objThread.Join(5000));
                Assert.Equal("canceled", Ui.Get<ToolStripLabel>(panel, "ui_menuBar_lblStatus").Text);
                Assert.Equal(gif, Ui.Get<TextBox>(panel, "ui_txtImage").Text);
                Assert.True(Ui.Get<Button>(panel, "ui_btnGenerate").Enabled);
                Assert.True(Ui.Get<Button>(panel, "ui_btnOpen").Enabled);
            }
        }

        [Fact]
        public void InfoOpensTheInfoBoxAndItsButtonClosesIt()
        {
            using (pixForm form = new pixForm())
            {
                pixUserControl panel = Panel(form);
                // The dialog is a single field on the panel, so the window that opens can be
                // compared by reference.
                Form info = Ui.Get<Form>(panel, "infoForm");
                bool shown = false;
                // The dialog is matched by its own title, so this step does not depend on the
                // exact text.
                using (Ui.WhenOpen(info.Text, box =>
                {
                    shown = box == info && info.Visible;
                    Ui.Get<Button>(info, "ui_btnOK").PerformClick();
                }))
                    Ui.Get<ToolStripButton>(panel, "ui_menuBar_ddInfo").PerformClick();

                Assert.True(shown);
                Assert.False(info.Visible);
                // The OK button carries DialogResult.OK, which both closes the dialog and becomes
                // its result.
                Assert.Equal(DialogResult.OK, info.DialogResult);
            }
        }
    }
}
