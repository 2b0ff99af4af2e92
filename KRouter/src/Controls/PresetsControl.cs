/*
 * Shows a panel of numbered toggle buttons and reports which of them are selected. createPresets
 * must run first, since it builds the presets array that the other methods read. The selection
 * methods do nothing until that array exists. Clicks are raised through selectedClick with the
 * button's 1-based number, while the select methods and getSelectedIndex use 0-based positions.
 * autoSize sizes the control from the count kept by createPresets.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace KRouter.Controls
{
   public partial class PresetsControl : UserControl
   {
      public bool ShowShadows
      {
         get { return showShadows; }
         // Only createPresets reads this, so a change affects buttons created afterwards, not
         // those already shown.
         set { showShadows = value; }
      }

      private int count = 0;
      private bool showShadows = false;

      public PresetsControl()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Replaces all buttons; old buttons are disposed and removed from the panel and the preset
      /// array is rebuilt with count entries.
      /// </summary>
      public void createPresets(int count)
      {
         // Old buttons are disposed before the panel is cleared. A count of zero leaves an empty
         // panel and an empty array.
         if (presets != null)
            foreach (KButtonStatus old in presets) old.Dispose();
         flowLayoutPanel1.Controls.Clear();
         this.count = count;
         presets = new KButtonStatus[count];
         for (int i = 0; i < count; i++)
         {
            KButtonStatus btn = new KButtonStatus();
            btn.Click += new EventHandler(btn_Click);
            btn.ShowShadow = showShadows;
            btn.ButtonText = (i + 1) + "";
            btn.Width = 25;
            btn.Height = 25;
            btn.FontSize = 8;
            btn.Margin = new Padding(0);
            flowLayoutPanel1.Controls.Add(btn);
            presets[i] = btn;
         }
      }

      public void selectAllPresets(bool sel)
      {
         if (presets != null)
         {
            for (int i = 0; i < presets.Length; i++)
            {
               presets[i].Selected = sel;
            }
         }
      }

      public void selectPreset(int index)
      {
         if (presets != null)
         {
            for (int i = 0; i < presets.Length; i++)
            {
               presets[i].Selected = false;
            }

            if (index >= 0 && index < presets.Length)
               presets[index].Selected = true;
         }
      }

      public void selectMultiPreset(int index)
      {
         if (presets != null)
         {

            if (index >= 0 && index < presets.Length)
               presets[index].Selected = !presets[index].Selected;
         }
      }

      private void btn_Click(object sender, EventArgs e)
      {
         KButtonStatus k = (KButtonStatus)sender;
         // ButtonText holds i + 1 from createPresets, so the raised index is 1-based and the first
         // button reports 1.
         int index = int.Parse(k.ButtonText);

         if (selectedClick != null)
            selectedClick(this, index);
      }

      public int[] getSelectedIndex()
      {
         string indexs = "";
         for (int i = 0; i < presets.Length; i++)
         {
            if (presets[i].Selected)
               indexs += i + ",";
         }
         // Each selected position is followed by a comma, so the split leaves one trailing empty
         // part, which the array length drops. With positions 0 and 2 selected, the text "0,2,"
         // splits into three parts and gives {0, 2}. With nothing selected, the split gives one
         // empty part and an empty result.
         string[] s = indexs.Split(',');
         int[] a = new int[s.Length - 1];
         for (int i = 0; i < a.Length; i++)
         {
            a[i] = int.Parse(s[i]);
         }

         return a;
      }

      public string getBitmapMask()
      {
         string mask = "";

         // Position 0 becomes the first character of the bit string before it goes through
         // Globals.ReverseString and Globals.BinaryStringToHexString.
         for (int i = 0; i < presets.Length; i++)
         {
            if (presets[i].Selected)
               mask += "1";
            else
               mask += "0";
         }
         mask = Globals.ReverseString(mask);
         mask = Globals.BinaryStringToHexString(mask);
         return "0x" + mask;
      }

      public delegate void selectedClickHandler(object sender, int index);
      [Category("PresetControl"), Description("Selection Mouse Click")]
      public event selectedClickHandler selectedClick;

      private void PresetsControl_SizeChanged(object sender, EventArgs e)
      {
         flowLayoutPanel1.Size = new Size(base.Size.Width - 10, base.Size.Height - 10);
      }

      private KButtonStatus[] presets;

      private void PresetsControl_Load(object sender, EventArgs e)
      {
      }

      public void autoSize()
      {
         double faltantes = (double)count / 4;
         int enteroFatltantes = count / 4;

         // Rows are the count divided by four, rounded up. A count of 9 gives 2.25 against 2, so 3
         // rows and a height of 75 plus 10, while 8 gives exactly 2 rows. The extra 10 matches the
         // 5-pixel inset that the SizeChanged handler keeps around the panel.
         int rows = (faltantes != enteroFatltantes) ? (count / 4) + 1 : enteroFatltantes;

         int height = (rows) * 25;

         this.Size = new Size(this.Width, height + 10);

      }

   }
}
