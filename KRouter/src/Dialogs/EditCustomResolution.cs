/*
 * Edits two lists of video timing rows: a custom list kept in "resolutions.lst" in the working
 * directory, and a device list taken from Globals.customResolutionTable and sent back as DEF-RES
 * commands over the connection. Each row holds an index, a resolution string such as
 * "1920x1080P@60", and six timing values matching the HT, VT, HSW, HSB, VSW and VSB columns.
 * Selecting a row fills the editor fields and switches the radio buttons to that list, so ADD NEW
 * and MODIFY then act on it. OK saves the custom list and closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SydaLia.Connections;

using KMain.KControls;

namespace KRouter.Dialogs
{
    public partial class EditCustomResolution : KMain.KForm
    {
        /// <summary>
        /// Used only to send DEF-RES commands in sendCommandFromItem.
        /// </summary>
        private Connection connection;
        List<string> resList = new List<string>();

        /// <summary>
        /// Sets how many rows are read from Globals.customResolutionTable and how many DEFINE ALL
        /// sends, so the device list must hold at least this many rows.
        /// </summary>
        public int maxDefinedResolutions = Globals.customResolutionTableCount;

        public EditCustomResolution(Connection connection)
        {
            InitializeComponent();
            rb_custom_CheckedChanged(rb_custom, EventArgs.Empty);   // "Available" starts checked: ADD NEW and MODIFY on
            this.connection = connection;
            // The custom list comes from the file first, then the device list is rebuilt from
            // Globals.
            loadList();

            loadResolutionsFromDevice();
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            saveList();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Writes one line per custom row with eight fields, each followed by a comma, e.g.
        /// "1,1920x1080P@60,2200,1125,44,148,5,36,".
        /// </summary>
        private void saveList()
        {
            int count = lv_custom.Items.Count;
            string[] res = new string[count];
            for (int i = 0; i < count; i++)
                res[i] = getArrayFromItem(lv_custom.Items[i]);
            System.IO.File.WriteAllLines("resolutions.lst", res);
        }

        private string getArrayFromItem(ListViewItem lvi)
        {
            string res = "";
            for (int i = 0; i < 8; i++)
                res += lvi.SubItems[i].Text + ",";
            return res;
        }

        private void loadList()
        {
            try
            {
                // A missing or unreadable file is caught below and only logged, so the custom list
                // starts empty.
                using (StreamReader sr = new StreamReader("resolutions.lst"))
                {
                    String line = sr.ReadToEnd();

                    string[] lines = line.Split('\n');

                    // The text after the final newline is empty, so the last split element is
                    // skipped. On Windows each line ends in "\r\n", and the trailing comma written
                    // by saveList leaves the '\r' in a ninth field outside the eight columns.
                    for (int i = 0; i < lines.Length - 1; i++)
                    {
                        string entry = lines[i];
                        string[] fields = entry.Split(',');

                        // Renumbers rows 1..n in file order, whatever index was stored.
                        fields[0] = (i+1) + "";
                        lv_custom.Items.Add(new ListViewItem(fields));

                    }
                    Console.WriteLine(line);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("The file could not be read:");
                Console.WriteLine(e.Message);
            }

        }



        private string getShortString()
        {
            string res = "";

            string inter = this.cb_interlaced.Checked ? "I" : "P";

            res = ed_horizontal.EditText + "x" + ed_vertical.EditText +
                inter + "@" + ed_rate.EditText;

            return res;
        }

        private void setString(string line)
        {
            string[] parts = getResolutionFromString(line);


            ed_horizontal.EditText = parts[0];
            ed_vertical.EditText = parts[1];
            ed_rate.EditText = parts[3];
            if (parts[2] == "1")
                cb_interlaced.Checked = true;
            else
                cb_interlaced.Checked = false;
        }

        /// <summary>
        /// Splits e.g. "1920x1080P@60" into {"1920", "1080", "0", "60"}. An 'I' after the 'x' gives
        /// "1" for interlaced, otherwise the 'P' position is used. The character after the scan
        /// letter ('@') is dropped by Substring(1).
        /// </summary>
        private string[] getResolutionFromString(string res)
        {
            int xIndex = res.IndexOf("x");
            string horizontal = res.Substring(0, xIndex);
            res = res.Substring(xIndex + 1);
            int scanLetterIndex = res.IndexOf("I");
            string interlaced = "1";
            if (scanLetterIndex == -1)
            {
                scanLetterIndex = res.IndexOf("P");
                interlaced = "0";
            }

            string vertical = res.Substring(0, scanLetterIndex);
            res = res.Substring(scanLetterIndex + 1);

            string rate = res.Substring(1);


            return new string[] { horizontal, vertical,interlaced , rate };
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            int index = lv_custom.Items.Count;
    
            string[] prms = getArrayfromGui();


            ListViewItem item;
            if (rb_custom.Checked)
            {
                index = lv_custom.Items.Count + 1;
                prms[0] = index + "";
                item = createItemFormArray(index, prms);
                lv_custom.Items.Add(item);
            }
            else
            {
                index = lv_defined.Items.Count;
                prms[0] = index + "" + 1;
                item = createItemFormArray(index, prms);
                lv_defined.Items.Add(item);
            }
        }

        /// <summary>
        /// Returns eleven fields in the order slot 0 (overwritten by callers), width, height, HT,
        /// VT, HSW, HSB, VSW, VSB, rate and the "I"/"P" letter. Globals.createItemFormArray turns
        /// this array into a row.
        /// </summary>
        private string[] getArrayfromGui()
        {
            return new string[] { "0", ed_horizontal.EditText, ed_vertical.EditText,
                ed_htotal.EditText, ed_vtotal.EditText, ed_hsw.EditText, ed_hsb.EditText,
                ed_vsw.EditText, ed_vsb.EditText, ed_rate.EditText,
                (cb_interlaced.Checked ? "I": "P")};
        }
        private void btn_modify_Click(object sender, EventArgs e)
        {
            try
            {
                // Overwrites every column but the index in the first selected row of the active
                // list. With no selection SelectedItems[0] throws and the empty catch leaves
                // everything unchanged.
                ListView list = rb_defined.Checked ? lv_defined : lv_custom;
                ListViewItem item = createItemFormArray(0,getArrayfromGui());
                for(int i =1; i< item.SubItems.Count; i++)
                    list.SelectedItems[0].SubItems[i].Text = item.SubItems[i].Text;
            }
            catch { }
        }
        /// <summary>
        /// Clamps the width to at least 640 on leaving the field. Empty or non-numeric text also
        /// becomes "640", and e.g. "600" becomes "640".
        /// </summary>
        private void ed_horizontal_Leave(object sender, EventArgs e)
        {
            try
            {
                int horizontal = int.Parse(ed_horizontal.EditText);
                if (horizontal < 640) ed_horizontal.EditText = "640";
            }
            catch
            {
                ed_horizontal.EditText = "640";
            }
        }

        private void ed_vertical_Leave(object sender, EventArgs e)
        {
            try
            {
                int vertical = int.Parse(ed_vertical.EditText);
                if (vertical < 480) ed_vertical.EditText = "480";
            }
            catch
            {
                ed_vertical.EditText = "480";
            }
        }

        /// <summary>
        /// Negative or unparsable rates become "0".
        /// </summary>
        private void ed_rate_Leave(object sender, EventArgs e)
        {
            try
            {
                int rate = int.Parse(ed_rate.EditText);
                if (rate < 0) ed_rate.EditText = "0";
            }
            catch
            {
                ed_rate.EditText = "0";
            }
        }

        private void btn_load_Click(object sender, EventArgs e)
        {
            loadResolutionsFromDevice();
        }

        private void loadResolutionsFromDevice()
        {
            // Globals refreshes its table before the rows are rebuilt. Each table entry is split
            // on commas and numbered from 1.
            Globals.loadResolutionsFromDevice();

            lv_defined.Items.Clear();
            resList.Clear();



            for (int i = 0; i < maxDefinedResolutions; i++)
            {
                string[] prms = Globals.customResolutionTable[i].Split(new char[] { ',' });
                ListViewItem item = createItemFormArray(i + 1, prms); 
                lv_defined.Items.Add(item);
            }
        }

        ListViewItem createItemFormArray(int index, string[] prms)
        {
            return Globals.createItemFormArray(index, prms);
        }

        /// <summary>
        /// The resolution string in column 1 sets width, height, rate and the interlace box.
        /// Columns 2 to 7 fill the six timing fields.
        /// </summary>
        private void fillGuiFromItem(ListViewItem item)
        {
            setString(item.SubItems[1].Text);
            ed_htotal.EditText = item.SubItems[2].Text;
            ed_vtotal.EditText = item.SubItems[3].Text;
            ed_hsw.EditText = item.SubItems[4].Text;
            ed_hsb.EditText = item.SubItems[5].Text;
            ed_vsw.EditText = item.SubItems[6].Text;
            ed_vsb.EditText = item.SubItems[7].Text;
        }

        /// <summary>
        /// Copies every column except the index from the first selected custom row into each
        /// selected defined row. If either list has no selection, indexing throws and the catch
        /// leaves the rows as they are.
        /// </summary>
        private void btn_replace_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 1; i < lv_defined.SelectedItems[0].SubItems.Count; i++)
                {
                    for (int g = 0; g < lv_defined.SelectedItems.Count; g++) //recorre totes les coses marcades
                    {
                        lv_defined.SelectedItems[g].SubItems[i].Text = lv_custom.SelectedItems[0].SubItems[i].Text;
                    }
                }
            }
            catch
            {
                /// noooo cap seleccio
            }
        }

        private void btn_delete_Click(object sender, EventArgs e)
        {
            if (lv_custom.SelectedIndices.Count > 0)
            {
                // Removes from the highest selected index down, so indices still to be removed do
                // not shift, then renumbers the remaining rows from 1.
                for (int i = lv_custom.SelectedIndices.Count - 1; i >= 0; i--)
                    lv_custom.Items.RemoveAt(lv_custom.SelectedIndices[i]);

                for (int i = 0; i < lv_custom.Items.Count; i++)
                {
                    lv_custom.Items[i].SubItems[0].Text = (i + 1).ToString();
                }
            }


        }

        /// <summary>
        /// Setting the radios raises their CheckedChanged handlers. Choosing the device list
        /// disables ADD NEW, and choosing the custom list enables it.
        /// </summary>
        public void activeCustomResolution(bool active)
        {
            rb_custom.Checked = active;
            rb_defined.Checked = !active;
        }

        private void rb_defined_CheckedChanged(object sender, EventArgs e)
        {
            btn_add.setEnableButton(false);
            btn_modify.setEnableButton(true);
        }

        private void rb_custom_CheckedChanged(object sender, EventArgs e)
        {
            btn_add.setEnableButton(true);
            btn_modify.setEnableButton(true);
        }

        /// <summary>
        /// SelectedIndexChanged also fires when the selection is cleared. The resulting index
        /// error, or a malformed resolution string, is swallowed here.
        /// </summary>
        private void lv_custom_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                fillGuiFromItem(lv_custom.SelectedItems[0]);
                activeCustomResolution(true);
            }
            catch { }       
        }

        private void lv_defined_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                fillGuiFromItem(lv_defined.SelectedItems[0]);
                activeCustomResolution(false);
            }
            catch { }            
        }

        /// <summary>
        /// Sends only the first selected device row and does nothing when none is selected.
        /// </summary>
        private void btn_defined_Click(object sender, EventArgs e)
        {
            if (lv_defined.SelectedItems.Count > 0)
                sendCommandFromItem(lv_defined.SelectedItems[0]);
        }

        private void btn_defineAll_Click(object sender, EventArgs e)
        {
            for(int i=0; i< maxDefinedResolutions; i++)
                sendCommandFromItem(lv_defined.Items[i]);
        }

        /// <summary>
        /// Builds the eleven DEF-RES parameters: the row number plus 99 (row 1 gives "100"), width,
        /// height, the six timing columns, the rate and the interlace flag "1"/"0". For example
        /// "1920x1080P@60" yields width 1920, height 1080, rate 60 and flag 0.
        /// </summary>
        private void sendCommandFromItem(ListViewItem item)
        {
            string[] prms = new string[11];
            string[] res = getResolutionFromString(item.SubItems[1].Text);

            prms[0] = (int.Parse(item.SubItems[0].Text) + 99).ToString();
            prms[1] = res[0];
            prms[2] = res[1];
            for (int i = 3; i <= 8; i++)
                prms[i] = item.SubItems[i - 1].Text;
            prms[9] = res[3];
            prms[10] = res[2];

            connection.SendCommandWaitResponse("DEF-RES",prms,false,true);
        }


    }



}
