using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using KMain;
using KRouter.Dialogs;
using Xunit;

namespace KRouter.Tests
{
    public class KMainDialogTests
    {
        // Opens the exit question as the main window does, clicks the button with the caption once the
        // dialog is up and returns what ShowDialog gives back.
        private static DialogResult Answer(string caption)
        {
            using (ConfirmDialog cd = new ConfirmDialog())
            {
                cd.setText("EXIT", "This operation closes the program.\r\nContinue?");
                cd.Dialog_icon = ConfirmDialog.DIALOG_ICON.QUESTION;
                cd.DialogButtonsText = ConfirmDialog.BUTTONS_TEXT.YES_NO;
                cd.Shown += delegate { cd.Controls.OfType<Button>().First(b => b.Text == caption).PerformClick(); };
                return cd.ShowDialog();
            }
        }

        [Fact]
        public void ConfirmDialog_YesGivesOk_NoGivesCancel()
        {
            Assert.Equal(DialogResult.OK, Answer("Yes"));
            Assert.Equal(DialogResult.Cancel, Answer("No"));
        }

        // The main window ends the sand clock also when none runs, and relies on it stopping by itself
        // when no EndSandClock follows (unsupported unit).
        [Fact]
        public void SandClock_EndWhenIdleIsHarmless_BeginStopsByItself()
        {
            using (KForm f = new KForm())
            {
                f.EndSandClock();
                f.Show();
                f.EndSandClock();
                f.InitSandClock();
                f.BeginSandClock(5, 300);
                Control clock = f.Controls["sandClock"];
                Assert.True(clock.Visible);
                Stopwatch sw = Stopwatch.StartNew();
                while (clock.Visible && sw.ElapsedMilliseconds < 3000) { Application.DoEvents(); Thread.Sleep(10); }
                Assert.False(clock.Visible);
                Assert.True(sw.ElapsedMilliseconds >= 250);
            }
        }

        // Mono gives ShowDialog no owner without a window manager; the dialog still opens centred on the
        // window below it.
        [Fact]
        public void ModalKForm_OpensCentredOnTheOpenWindow()
        {
            using (KForm main = new KForm { StartPosition = FormStartPosition.Manual, Location = new Point(40, 30), Size = new Size(900, 600) })
            using (KForm dialog = new KForm { Size = new Size(300, 200) })
            {
                main.Show();
                Point at = Point.Empty;
                dialog.Shown += delegate { at = dialog.Location; dialog.Close(); };
                dialog.ShowDialog();
                Assert.Equal(new Point(40 + 300, 30 + 200), at);
            }
        }

        // Mono autoscales the editor's contents but not the size the properties editor gives it; the
        // APPLY button must still lie inside it.
        [Fact]
        public void PropertiesEditor_EditorHoldsItsApplyButton()
        {
            using (PropertiesEditor pe = new PropertiesEditor())
            {
                Control editor = pe.Controls.Find("editPropertiesControl", true)[0];
                Assert.True(editor.Controls["btn_apply"].Right <= editor.Width);
            }
        }
    }
}
