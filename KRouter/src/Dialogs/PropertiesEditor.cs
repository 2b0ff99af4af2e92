/*
 * Dialog that lists a unit's properties on the left and edits the selected one in
 * editPropertiesControl on the right. Load fills the list with Label and Icon rows, plus an EDID
 * row when Globals.unitInfo.edidMode is non-zero. addPropertie, addProperties and clearProperties
 * queue themselves onto the dialog's thread when called from another thread. Selecting a row loads
 * it into the editor. When the editor reports a change, the entry's value is updated, its set
 * command is sent and the row text is refreshed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using KMain;
using KRouter.UnitsDatabase;
using KRouter.Controls;
using KMain.KControls;

namespace KRouter.Dialogs
{
    public partial class PropertiesEditor : KForm
    {
        /// <summary>
        /// Used with BeginInvoke so that calls from other threads run on the dialog's thread; such
        /// calls return before the list changes.
        /// </summary>
        private delegate void addPropertiesDelegate(String[] labels, String[] values);
        private delegate void addPropertieDelegate(PropertiesGetter props);
        private delegate void clearPropertiesDelegate();

        /// <summary>
        /// Kept parallel to lv_properties.Items: every add, insert and clear touches both lists,
        /// and the selection handlers look entries up by row index.
        /// </summary>
        public List<PropertiesGetter> propertiesInfo = new List<PropertiesGetter>();
        /// <summary>
        /// Read in Load to fill the Label row and the editor, and overwritten from the editor after
        /// each change.
        /// </summary>
        public String LabelValue="";
        /// <summary>
        /// Index into Globals.iconsNamesList; read in Load and updated together with LabelValue
        /// after each change.
        /// </summary>
        public int IconIndex =0;
        public int source = 0;
        /// <summary>
        /// Passed on as index + 1, both to Globals.GetEdid and to the editor's Index.
        /// </summary>
        public int index = 1;
        private bool initializeItems = true;

        public PropertiesEditor()
        {
            
            InitializeComponent();
        }


        public string Title
        {
            get { return this.Text; }
            set { this.Text = value; }
        }
        private void PropertiesEditor_Load(object sender, EventArgs e)
        {
            // While this is true, addPropertie appends rows instead of inserting them before the
            // last row, so the Load rows keep their order.
            initializeItems = true;

            
            UnitPropertiesCommands prop1 = new UnitPropertiesCommands();
            prop1.properties = "Label";
            prop1.type = "LABEL";
            prop1.value = LabelValue;
            // addPropertie replaces this value with the entry's getCommandResponse result before
            // the row is shown.
            this.addPropertie(new PropertiesGetter(null, 0, 0, prop1, 0));


            UnitPropertiesCommands prop2 = new UnitPropertiesCommands();
            prop2.properties = "Icon";
            prop2.type = "ICON";
            // IconIndex must be a valid index into Globals.iconsNamesList, or Load throws.
            prop2.value = Globals.iconsNamesList[IconIndex];
            this.addPropertie(new PropertiesGetter(null, 0, 0, prop2, 0));



            if (Globals.unitInfo.edidMode != 0)
            {
                UnitPropertiesCommands prop3 = new UnitPropertiesCommands();
                prop3.properties = "EDID";
                prop3.type = "EDID";
                // sender is this dialog, because the handler is attached to its own Load event, so
                // the casts read this form's source and index.
                byte[] edid = Globals.GetEdid(((PropertiesEditor)sender).source, ((PropertiesEditor)sender).index + 1);
                if (edid != null)
                {
                    prop3.value = Globals.ByteArrayToString(edid);
                }
                else
                    prop3.value = "";

                this.addPropertie(new PropertiesGetter(null, 0, 0, prop3, 0));
            }

            editPropertiesControl.LabelValue = LabelValue;
            editPropertiesControl.IconIndex = IconIndex;

            // Rows added after Load go before the last row.
            initializeItems = false;
        }
        #region AddProperties Methods
        public void addProperties(String[] labels, String[] values)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new addPropertiesDelegate(addProperties), new object[] { labels, values });
            }
            else
            {
                // Replaces every row. values must have at least as many items as labels, or
                // indexing values throws.
                lv_properties.Items.Clear();
                propertiesInfo.Clear();
                for (int i = 0; i < labels.Length; i++)
                {
                    // Each row gets a read-only entry of its own, which sends nothing.
                    propertiesInfo.Add(new PropertiesGetter(null, 0, 0, new UnitPropertiesCommands { properties = labels[i], value = values[i] }, 0));

                    ListViewItem lvi = new ListViewItem(labels[i]);
                    lvi.SubItems.Add(values[i]);



                    lv_properties.Items.Add(lvi);
                }
            }
        }


        public void clearProperties()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new clearPropertiesDelegate(clearProperties));
            }
            else
            {

                lv_properties.Items.Clear();
                propertiesInfo.Clear();
            }
        }


        public void addPropertie(PropertiesGetter props)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new addPropertieDelegate(addPropertie), new object[] { props });
            }
            else
            {
                // During Load or into an empty list, the entry is appended; afterwards it goes
                // just before the last entry. With three entries, a new one takes index 2 and the
                // old third entry moves to index 3.
                propertiesInfo.Insert(initializeItems || propertiesInfo.Count == 0 ? propertiesInfo.Count : propertiesInfo.Count - 1, props);

                // The fetched response becomes both the stored value and the row text.
                String values = props.getCommandResponse();
                props.properties.value = values;

                ListViewItem lvi = new ListViewItem(props.properties.properties);
                lvi.SubItems.Add(values);

                // During Load, or into an empty list, rows are appended. Later rows are inserted
                // before the last row, so that row stays at the end; the entry above takes the
                // same place.
                if (initializeItems || lv_properties.Items.Count == 0)
                    lv_properties.Items.Add(lvi);
                else
                    lv_properties.Items.Insert(lv_properties.Items.Count-1, lvi);

            }
        }
        #endregion

        #region ControlsMethods

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a form shown with ShowDialog and reports OK.
            this.DialogResult = DialogResult.OK;
        }

        private void lv_properties_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // This handler also runs when the selection is cleared. SelectedItems[0] then
                // throws, and the empty catch ignores it, leaving the editor unchanged.
                int actIndex = lv_properties.SelectedItems[0].Index;
                PropertiesGetter entry = propertiesInfo[actIndex];
                editPropertiesControl.max = entry.max;
                editPropertiesControl.min = entry.min;
                // The editor gets index + 1, the same value Load uses for the EDID lookup.
                editPropertiesControl.Index = index + 1;
                editPropertiesControl.source = source;
                
                editPropertiesControl.setProperties(entry.properties.properties, entry.properties.value, entry.properties.type);
            }
            catch
            {
            }
        }
        #endregion


        private void editPropertiesControl_valueChanged(string value, string showValue)
        {
            if (lv_properties.SelectedItems.Count > 0)
            {
                int actIndex = lv_properties.SelectedItems[0].Index;
                PropertiesGetter entry = propertiesInfo[actIndex];

                // The stored value and the shown text can differ: value goes into the entry and
                // its set command, while showValue goes into the Value column.
                entry.properties.value = value;

                entry.sendSetCommand();
                lv_properties.Items[actIndex].SubItems[1].Text = showValue;

                // Copied back so the dialog's fields track the editor's current label and icon.
                LabelValue = editPropertiesControl.LabelValue;
                IconIndex = editPropertiesControl.IconIndex;
            }
        }


    }
}
