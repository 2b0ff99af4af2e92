using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace KRouter.Controls
{
    /// <summary>
    /// A vertical list of KPatternControl items, built like InputsList. Count is at most 6, because
    /// KPatternControl has only six pattern images.
    /// </summary>
    public class PatternsList : UserControl
    {
        public int Count = 3;
        public KPatternControl[] patterns = new KPatternControl[0];

        public delegate void selectedClickHandler(object sender, int index);
        [Category("KPatternsList")]
        [Description("Selection Mouse Click")]
        public event selectedClickHandler selectedClick;

        /// <summary>
        /// Rebuilds Count items from scratch, stacked from the top.
        /// </summary>
        public void createControls()
        {
            Controls.Clear();
            patterns = new KPatternControl[Count];
            int h = 0;
            for (int i = 0; i < Count; i++)
            {
                KPatternControl pc = new KPatternControl();
                pc.PatternIndex = i;
                pc.PatternName = "Pattern " + (i + 1);
                pc.Location = new System.Drawing.Point(0, h);
                pc.selectedClick += new KPatternControl.selectedClickHandler(pc_selectedClick);
                pc.createBuffer();
                patterns[i] = pc;
                h += pc.Height;
                Controls.Add(pc);
            }
        }

        void pc_selectedClick(object sender, int index)
        {
            selectPattern(index);
            if (selectedClick != null) selectedClick(this, index);
        }

        /// <summary>
        /// Marks item index (0-based) as selected and clears the others; an index out of range
        /// clears all.
        /// </summary>
        public void selectPattern(int index)
        {
            for (int i = 0; i < patterns.Length; i++) patterns[i].Selected = i == index;
        }
    }
}
