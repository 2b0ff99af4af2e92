/*
 * Tests the custom controls directly, without a message loop. Small subclasses expose their
 * protected mouse handlers so that clicks can be simulated at exact coordinates. The tests cover
 * matrix click reporting and disabled cells, the output control's mute boxes, clearing a matrix
 * column, setting a slider level from code, and IP text formatting. The output test reads pixels
 * from the control's private back buffer by reflection, and it needs the image list loaded from
 * the program folder first.
 */
using System.Windows.Forms;
using KMain.KControls;
using Xunit;

namespace KRouter.Tests
{
    public class KControlsTests
    {
        class ClickMatrix : KMatrixView
        {
            /// <summary>
            /// Simulates one left click at x, y in the control's own coordinates.
            /// </summary>
            public void Down(int x, int y) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
        }

        class ClickOutput : KRouter.Controls.KOutputControl
        {
            public void Click(int x, int y) { OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0)); }
            // The drawn audio box (10 x 10 at 160,25) as read from the off-screen buffer.
            public string AudioBox()
            {
                System.Drawing.Bitmap b = (System.Drawing.Bitmap)typeof(KRouter.Controls.KOutputControl).GetField("_backBuffer", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(this);
                string s = "";
                // Collects the ARGB value of all 100 pixels in the box, column by column, so that
                // comparing two calls shows whether any pixel changed.
                for (int x = 160; x < 170; x++) for (int y = 25; y < 35; y++) s += b.GetPixel(x, y).ToArgb() + ",";
                return s;
            }
        }

        [Fact]
        public void MatrixClickReportsInputOutputAndStatusWithoutChangingCell()
        {
            ClickMatrix m = new ClickMatrix { Inputs = 3, Outputs = 5, Width = 222, Height = 200 };
            m.addStatus(2, 4, KMatrixView.STATUS.VIDEO);
            int input = -1, output = -1;
            KMatrixView.STATUS status = KMatrixView.STATUS.NONE;
            m.selectedClick += (s, i, o, st) => { input = i; output = o; status = st; };

            // Three pixels in from the bottom-right corner lies in the last cell, which the
            // asserts show as 0-based input 2 and output 4.
            m.Down(m.Width - 3, m.Height - 3);   // bottom-right cell
            Assert.Equal(2, input);
            Assert.Equal(4, output);
            Assert.Equal(KMatrixView.STATUS.VIDEO, status);
            // A click reports the cell's status but leaves the stored status as it was.
            Assert.Equal(KMatrixView.STATUS.VIDEO, m.getStatus(2, 4));

            input = -1;
            // disabledList is indexed by input, then output. A disabled cell raises no
            // selectedClick, so input stays at -1.
            m.disabledList[2][4] = true;
            m.Down(m.Width - 3, m.Height - 3);
            Assert.Equal(-1, input);
        }

        [Fact]
        public void OutputMuteBoxClickRedrawsTheBoxAndHiddenBoxesTakeNoClick()
        {
            StandIn.InProgramFolder();
            KRouter.Globals.loadImageList();
            ClickOutput shown = new ClickOutput { HaveMuteAudioVideo = true };
            string before = shown.AudioBox();
            // The point 165,30 lies inside the audio box, which spans 160–169 by 25–34.
            shown.Click(165, 30);
            Assert.False(shown.AudioSelect);
            Assert.NotEqual(before, shown.AudioBox());

            ClickOutput hidden = new ClickOutput();
            int muted = 0, clicked = 0;
            hidden.mutedHandler += (s, t, i, m) => muted++;
            hidden.selectedClick += (s, i) => clicked++;
            // Without HaveMuteAudioVideo, clicks on the box area count as plain selections:
            // mutedHandler never fires, and both selections stay true.
            hidden.Click(165, 30);
            hidden.Click(185, 30);
            Assert.Equal(0, muted);
            Assert.Equal(2, clicked);
            Assert.True(hidden.AudioSelect && hidden.VideoSelect);
        }

        [Fact]
        public void ClearOutputWithNoneClearsWholeColumnOnly()
        {
            KMatrixView m = new KMatrixView { Inputs = 4, Outputs = 4 };
            m.addStatus(0, 1, KMatrixView.STATUS.VIDEO);
            m.addStatus(0, 1, KMatrixView.STATUS.AUDIO);
            m.addStatus(3, 1, KMatrixView.STATUS.AUDIO);
            m.addStatus(3, 2, KMatrixView.STATUS.VIDEO);
            // Adding VIDEO and then AUDIO to the same cell combines them into AV.
            Assert.Equal(KMatrixView.STATUS.AV, m.getStatus(0, 1));

            // With NONE, every input's cell in output column 1 is cleared, whatever its status.
            // Column 2 is left alone.
            m.clearOutputMatrix(1, KMatrixView.STATUS.NONE);
            Assert.Equal(KMatrixView.STATUS.NONE, m.getStatus(0, 1));
            Assert.Equal(KMatrixView.STATUS.NONE, m.getStatus(3, 1));
            Assert.Equal(KMatrixView.STATUS.VIDEO, m.getStatus(3, 2));
        }

        [Fact]
        public void SliderLevelSetFromCodeRaisesNoEvent()
        {
            KSlider s = new KSlider { Min = 0, Max = 10 };
            int raised = 0;
            s.levelChange += l => raised++;
            s.levelValueChange += l => raised++;
            // Setting Level from code raises neither levelChange nor levelValueChange, so raised
            // stays at 0.
            s.Level = 7;
            Assert.Equal(0, raised);
            Assert.Equal(7, s.Level);
        }

        [Fact]
        public void EditIpValueHasNoLeadingZeros()
        {
            KEditIp ip = new KEditIp { EditText = "192.168.001.039" };
            // getIpValue strips the leading zeros of each octet, while EditText keeps them as
            // typed. IPAddress.Parse then gives back the same text.
            Assert.Equal("192.168.1.39", ip.getIpValue());
            Assert.Equal("192.168.001.039", ip.EditText);
            Assert.Equal("192.168.1.39", System.Net.IPAddress.Parse(ip.getIpValue()).ToString());
        }
    }
}
