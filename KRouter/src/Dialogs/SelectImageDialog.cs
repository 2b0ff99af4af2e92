using System;
using System.Drawing;
using System.Windows.Forms;

namespace KRouter.Dialogs
{
    /// <summary>
    /// Shows the 8 port icons (Globals.iconsList, named by Globals.iconsNamesList); a click picks
    /// one, sets InputIconIndex (0..7) and closes with OK.
    /// </summary>
    public class SelectImageDialog : KMain.KForm
    {
        public int InputIconIndex { get; set; }

        public SelectImageDialog()
        {
            this.Text = "Select Icon";
            this.Resizable = false;
            this.ShowBackImage = false;
            this.ShowMaximize = false;
            this.ShowMinimize = false;
            this.ShowTitleIcon = false;
            // The client area is 300 x 190: four 70-pixel columns and two rows, plus margins and
            // room for the title.
            this.ClientSize = new Size(4 * 70 + 20, 2 * 70 + 50);
            // Globals.iconsNamesList must have at least as many entries as Globals.iconsList.
            for (int i = 0; i < Globals.iconsList.Length; i++)
            {
                Button b = new Button();
                b.Image = Globals.iconsList[i];
                b.ImageAlign = ContentAlignment.TopCenter;
                b.TextAlign = ContentAlignment.BottomCenter;
                b.Text = Globals.iconsNamesList[i];
                // The index is kept in Tag because the handler would otherwise share the loop
                // variable, which equals the icon count once the loop ends.
                b.Tag = i;
                // Icon i goes to column i % 4 and row i / 4. For example, icon 5 sits at (80,
                // 110).
                b.Bounds = new Rectangle(10 + (i % 4) * 70, 40 + (i / 4) * 70, 66, 66);
                b.Click += delegate(object sender, EventArgs e)
                {
                    InputIconIndex = (int)((Button)sender).Tag;
                    this.DialogResult = DialogResult.OK;
                };
                this.Controls.Add(b);
                // Index 0 puts the button at the top of the z-order, above the form's own
                // controls.
                this.Controls.SetChildIndex(b, 0);
            }
        }
    }
}
