/*
 * Runs pixFormMax as the host program does and checks three things: that loading its macro writes
 * the embedded loader text, that Close only hides the window, and that Close during a sprite load
 * cancels the load. The first test captures standard output, which is where
 * MaxscriptSDK.ExecuteMaxscriptCommand writes the script it receives. The other two use the Ui
 * helpers to show the form, drop a sprite and inspect the panel.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using pixeledCore;
using Xunit;

namespace PIXELED.Tests
{
    /// <summary>The 3ds Max Edition's window, used as 3ds Max uses it.</summary>
    public class MaxEditionTests
    {
        [Fact]
        public void LoadMacroHandsTheLoaderToMaxScript()
        {
            // The real writer is kept so the finally block can restore it; otherwise later output
            // in this process would go into the StringWriter.
            TextWriter console = Console.Out;
            StringWriter maxscript = new StringWriter();
            Console.SetOut(maxscript);
            try
            {
                using (pixFormMax form = new pixFormMax())
                    form.loadMacro();
            }
            finally
            {
                Console.SetOut(console);
            }
            // Console.WriteLine adds a newline, so the captured text must be exactly the loader
            // followed by Environment.NewLine, with nothing else written.
            string loader = Encoding.Default.GetString(pixeledCore.Properties.Resources.loader);
            Assert.Contains("macroScript", loader);
            Assert.Equal(loader + Environment.NewLine, maxscript.ToString());
        }

        [Fact]
        public void ClosingHidesTheWindowSoItCanBeShownAgain()
        {
            using (pixFormMax form = new pixFormMax())
            {
                form.Show();
                form.Close();
                Assert.False(form.Visible);
                Assert.False(form.IsDisposed);
                form.Show();
                Assert.True(form.Visible);
            }
        }

        [Fact]
        public void ClosingDuringALoadCancelsIt()
        {
            using (pixFormMax form = new pixFormMax())
            {
                form.Show();
                pixUserControl panel = Ui.Get<pixUserControl>(form, "pixControl");
                Ui.Drop(panel, Ui.MakeGif(40, 40));
                // Waiting for the bar to move means the worker is running before Close is called,
                // so the close lands during the load.
                Ui.PumpUntil(() => Ui.Get<ProgressBar>(panel, "ui_ProgressBar").Value > 0);
                form.Close();

                Assert.False(form.Visible);
                Ui.AssertLoadCancelled(panel);
            }
        }
    }
}
