/*
 * Edits one property at a time by showing a single editor widget chosen by a type string.
 * setProperties stores the raw value, then getType maps the type string to EDIT_TYPE and loads
 * that value into the matching widget. setProperties then hides every editor, shows the chosen one
 * and places Apply below it. When Apply is clicked, btn_save_Click reads the active widget
 * according to editType and raises valueChanged with a value to send and a text to display. The
 * value field, editType, max/min and source/index are shared between these steps, so callers set
 * max, min, source and Index before calling setProperties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace KRouter.Controls
{
    public partial class EditPropertiesControl : UserControl
    {
        #region Constructor
        public EditPropertiesControl()
        {
            InitializeComponent();
        }
        #endregion

        #region "Local Variables"
        private String value="";
        /// <summary>
        /// getType never returns AUDVID, because the "AUDVID" string is mapped to NUMBER;
        /// GCOLORSPACE and NONE have no case in setProperties, so they show no editor.
        /// </summary>
        public enum EDIT_TYPE { NONE, LABEL, ICON, EDID, TEXT, COMBO, ON_OFF, NUMBER, SLIDER, RESOLUTION, GRESOLUTION, 
            COLORSPACE, GCOLORSPACE, AUDVID };
        #endregion

        #region "Public variables"
        /// <summary>
        /// SLIDER and NUMBER copy these bounds into their widget inside getType, so they must be
        /// set before setProperties; the defaults are 0 for max and 100 for min.
        /// </summary>
        public int max = 0, min=100;
        /// <summary>
        /// Passed with Index to Globals.loadEdid when an EDID is shown.
        /// </summary>
        public int source = 0;
        private int index = 1;
        public EDIT_TYPE editType;
        public string LabelValue = "";
        private int iconIndex = 0;
        #endregion

        #region "Delegates"
        /// <summary>
        /// value is what the host stores or sends, such as "1", "NATIVE" or a table index;
        /// showValue is the readable text for the same choice.
        /// </summary>
        public delegate void valueChangedHandler(string value, string showValue);
        #endregion

        #region "Events"
        [CategoryAttribute("EditProperties"),
        DescriptionAttribute("Value has changed")]
        public event valueChangedHandler valueChanged;
        #endregion

        #region "Properties"

        public int Index
        {
            get { return index; }
            set { index = value; }
        }
        /// <summary>
        /// Also written by the ON/OFF buttons, the slider and Apply, so it may differ from the text
        /// first passed to setProperties.
        /// </summary>
        public String Value
        {
            get { return value; }
            set { this.value = value; }
        }
        public int IconIndex
        {
            get { return iconIndex; }
            // The index is kept even when the lookup fails; any exception from Globals.iconsList,
            // such as an index out of range, shows the built-in resource image instead.
            set 
            {
                iconIndex = value; 
                Bitmap img=null;

                try
                {
                    img = Globals.iconsList[value];
                }
                catch
                {
                    img = global::KRouter.Properties.Resources.Telvilor;
                }

                pb_icon.Image = img;
                
            }
        }
        #endregion

        #region "Form_events"
        /// <summary>
        /// Leaves only Apply visible and re-enables lb_value, which the GRESOLUTION case disables,
        /// so each setProperties call starts from the same state.
        /// </summary>
        public void hideValues()
        {
            lb_value.Visible = false; pnl_OnOff.Visible = false; 
            pnl_slider.Visible = false; pnl_number.Visible = false; btn_change.Visible = false;
            pnl_icon.Visible = false; edidViewer1.Visible = false; pnl_combo.Visible = false;
            lb_value.Enabled = true;
            btn_apply.Visible = true;
        }
        public void setProperties(string property, string value, string type)
        {
            // Must come before getType, which reads this field to fill the widgets.
            this.value = value;

            editType = getType(type);

            // Every editor is placed at (114, 17) except the EDID viewer, which uses (0, 17).
            Point p = new Point(114, 17);
            // hideValues makes Apply visible, so the cases below that hide Apply have to run after
            // it.
            hideValues();
            Control c=null;

            switch (editType)
            {
                case EDIT_TYPE.EDID:
                        p = new Point(0, 17);
                        c = edidViewer1;
                        c.Location = p;
                        c.Visible = true;
                        btn_apply.Location = new Point(btn_apply.Location.X, c.Location.Y + c.Height + 20);
                        // IsLoading is set around the load so the viewer shows "Loading..." while
                        // the EDID is read.
                        edidViewer1.IsLoading = true;
                        Globals.loadEdid(source, index, edidViewer1);
                        edidViewer1.IsLoading = false;
                        btn_apply.Visible = false;
                    break;
                case EDIT_TYPE.LABEL:
                    // lb_value.EditText was just set to the value by getType, so this keeps
                    // LabelValue equal to the incoming value.
                    LabelValue = lb_value.EditText;
                    c = lb_value;
                    lb_value.Enabled = true;
                    break;
                case EDIT_TYPE.ICON:
                    c = pnl_icon;
                    break;
                case EDIT_TYPE.COMBO:
                    c = pnl_combo;
                    break;
                case EDIT_TYPE.TEXT:
                    c = lb_value;
                    lb_value.Enabled = true;
                    break;
                case EDIT_TYPE.ON_OFF:
                    c = pnl_OnOff;
                    break;
                case EDIT_TYPE.SLIDER:
                    c = pnl_slider;
                    break;
                case EDIT_TYPE.NUMBER:
                    c = pnl_number;
                    break;
                case EDIT_TYPE.RESOLUTION:
                     c = pnl_combo;
                     break;
                case EDIT_TYPE.COLORSPACE:
                     c = pnl_combo;
                     break;
                case EDIT_TYPE.GRESOLUTION:
                     c = lb_value;
                     // This resolution is read from the unit and shown as read-only text; as for
                     // GCOLORSPACE, no editor is offered.
                     lb_value.Enabled = false;
                     btn_change.Visible = false;
                     btn_apply.Visible = false;
                     break;
                default:
                    hideValues();
                    btn_apply.Visible = false;
                    break;
            }

            if (c != null)
            {
                c.Location = p;
                c.Visible = true;
                btn_apply.Location = new Point(btn_apply.Location.X, c.Location.Y + c.Height + 20);
            }
             
        }
        /// <summary>
        /// Has side effects as well as mapping the string: it loads the current value field into
        /// the widget for that type.
        /// </summary>
        public EDIT_TYPE getType(String type)
        {
            switch (type)
            {
                case "EDID":
                    return EDIT_TYPE.EDID;
                case "LABEL":
                    LabelValue = value;
                    lb_value.EditText = value;
                    return EDIT_TYPE.LABEL;
                case "ICON":
                    iconIndex=Globals.getIconIndexByName(value);
                    pb_icon.Image = Globals.getIconByName(value);
                    return EDIT_TYPE.ICON;
                case "TEXT":
                    lb_value.EditText = value;
                    return EDIT_TYPE.TEXT;
                case "COMBO":
                    cmb_combo.TextValue = value;
                    return EDIT_TYPE.COMBO;
                case "ON_OFF":
                    // Any value containing "ON", or "1" as an apply stores it, selects the ON
                    // button; everything else selects OFF.
                    bool selected = value.Contains("ON") || value == "1";
                    btn_on.Selected = selected;
                    btn_off.Selected = !selected;
                    return EDIT_TYPE.ON_OFF;
                case "SLIDER":
                    // The slider range comes from max and min, which the caller sets before
                    // setProperties.
                    scroll_number.Max = max;
                    scroll_number.Min = min;
                    // The value must be an integer once trimmed; int.Parse throws otherwise.
                    scroll_number.Level = int.Parse(value.Trim());
                    lb_slider.Text = value.Trim();
                    return EDIT_TYPE.SLIDER;
                case "AUDVID":
                case "NUMBER":
                    ed_numeric.Maximum = max;
                    ed_numeric.Minimum = min;
                    // NumericUpDown throws ArgumentOutOfRangeException if the parsed number is
                    // outside Minimum to Maximum.
                    ed_numeric.Value = int.Parse(value.Trim());
                    return EDIT_TYPE.NUMBER;
                case "RESOLUTION":
                     cmb_combo.TextValue = value;
                     // Cleared first so that repeated setProperties calls do not add duplicate
                     // entries.
                     cmb_combo.Items.Clear();
                     // Item 0 is the native entry and the loop starts at 1, so combo index i
                     // matches Globals.resolutionList[i] for built-in entries.
                     cmb_combo.Items.Add("Native Resolution");
                     for (int i = 1; i < Globals.resolutionList.Length; i++)
                     {
                         cmb_combo.Items.Add(Globals.resolutionList[i].toString());
                     }

                     if (Globals.unitInfo.haveCustomResolutions)
                     {
                         for (int i = 0; i < Globals.customResolutionTableCount; i++)
                         {
                             // Each custom table row is a comma-separated list that is formatted
                             // by Globals.getResolutionStringFromArray.
                             String[] values=Globals.customResolutionTable[i].Split(',');
                             // Custom labels count from 1: table row 0 becomes "[UD1]", which
                             // Apply sends as 100.
                             cmb_combo.Items.Add("[UD" + (i + 1) + "] " + Globals.getResolutionStringFromArray(values, true));
                         }
                     }
                    return EDIT_TYPE.RESOLUTION;
                case "COLORSPACE":
                    cmb_combo.TextValue = value;
                    cmb_combo.Items.Clear();
                    for (int i = 0; i < TableConverter.COLORSPACE_TABLE.Length; i++)
                    {
                        cmb_combo.Items.Add(TableConverter.COLORSPACE_TABLE[i]);
                    }
                    return EDIT_TYPE.COLORSPACE;
                case "GCOLORSPACE":
                    lb_value.EditText = value.Trim();
                    return EDIT_TYPE.GCOLORSPACE;
                case "GRESOLUTION":
                    lb_value.EditText = value.Trim();
                    return EDIT_TYPE.GRESOLUTION;
                default:
                    lb_value.EditText = value.Trim();
                    return EDIT_TYPE.NONE;
            }
        }
        private void btn_save_Click(object sender, EventArgs e)
        {
            // With no subscriber, Apply does nothing at all, and Value is not updated either.
            if (valueChanged != null)
            {
                switch (editType)
                {
                    case EDIT_TYPE.LABEL:
                        Value = lb_value.EditText;
                        LabelValue = value;
                        if (valueChanged != null) valueChanged(Value, Value);
                        break;
                    case EDIT_TYPE.TEXT:
                        Value = lb_value.EditText;
                        if (valueChanged != null) valueChanged(Value, Value);
                        break;
                    case EDIT_TYPE.SLIDER:
                        Value = "" + scroll_number.Level;
                        if (valueChanged != null) valueChanged(Value, Value);
                        break;
                    case EDIT_TYPE.NUMBER:
                        Value = "" + ed_numeric.Value;
                        if (valueChanged != null) valueChanged(Value, Value);
                        break;
                    case EDIT_TYPE.ICON:
                        // Sends the icon name at iconIndex; a null name is sent as "".
                        Value = Globals.iconsNamesList[iconIndex] ?? "";
                        if (valueChanged != null) valueChanged(Value, Value);
                        break;
                    case EDIT_TYPE.RESOLUTION:
                        if (valueChanged != null)
                        {
                            // For built-in entries the combo index equals the resolutionList
                            // index; for example, index 4 is sent as "4".
                            int resolution = cmb_combo.SelectedIndex;
                            String textToSend = "";

                            if (cmb_combo.getText().Contains("[UD"))
                            {
                                // A user-defined entry reports 99 plus the number after "[UD":
                                // "[UD3] ..." sends 102. Built-in entries send their combo index.
                                resolution = int.Parse(cmb_combo.getText().Substring(3, cmb_combo.getText().IndexOf(']') - 3))+99;
                            }

                            textToSend = "" + resolution;

                            // This check runs last, so the native entry at index 0 is sent as
                            // "NATIVE" instead of "0".
                            if (cmb_combo.getText().Contains("Native")) textToSend = "NATIVE";

                            valueChanged(textToSend, cmb_combo.getText());
                        }
                        break;
                    case EDIT_TYPE.COLORSPACE:
                        // Sends the position that TableConverter.getIndex reports for the selected
                        // text, with that text as the display value.
                        if (valueChanged != null) valueChanged(TableConverter.getIndex(TableConverter.COLORSPACE_TABLE ,
                            cmb_combo.getText()).ToString(), cmb_combo.getText());
                        break;
                    case EDIT_TYPE.GRESOLUTION:
                        // Value must hold an integer index into Globals.resolutionList, and the
                        // text of that entry is shown.
                        if (valueChanged != null) valueChanged(Value, 
                            Globals.resolutionList[int.Parse(Value)].toString());
                        break;
                    case EDIT_TYPE.ON_OFF:
                         // The selected button is sent as "1" or "0", also when neither was clicked
                         // and Value still holds the text passed to setProperties.
                         Value = btn_on.Selected ? "1" : "0";
                         if (valueChanged != null) valueChanged(Value, btn_on.Selected ? "ON" : "OFF");
                         break;
                }
            }
        }

        private void btn_on_Click(object sender, EventArgs e)
        {
            // Sets Value to the same "1" that Apply would send, so Value follows the button even
            // before Apply is clicked.
            btn_on.Selected = true;
            btn_off.Selected = false;
            Value = "1";
        }

        private void btn_off_Click(object sender, EventArgs e)
        {
            btn_on.Selected = false;
            btn_off.Selected = true;
            Value = "0";
        }

        private void scroll_number_levelChange(int level)
        {
            // Updates only the displayed text; Value is set by levelValueChange, and Apply reads
            // scroll_number.Level directly.
            lb_slider.Text = "" + level;
            lb_value.EditText = "" + level;
        }

        private void scroll_number_levelValueChange(int level)
        {
            // Stores the level as the current Value and mirrors it into lb_value.
            Value = "" + level;
            lb_value.EditText = "" + level;
        }

        private void btn_change_Click(object sender, EventArgs e)
        {
            using (Dialogs.SelectResolution frm = new Dialogs.SelectResolution())
            {
                // Cancelling or closing the dialog changes nothing; a selected resolution is sent
                // to the host at once, without using Apply.
                if (frm.ShowDialog() != DialogResult.OK) return;
                // Value becomes the display text of the chosen resolution, not its index, and the
                // same text is sent as both arguments.
                Value = Globals.resolutionList[frm.selectedResolution].toString() ?? "";
                lb_value.EditText = Value;
                if (valueChanged != null) valueChanged(Value, lb_value.EditText);
            }

        }

        /// <summary>
        /// Passes raw EDID bytes straight to the viewer, separately from the Globals.loadEdid path
        /// used when setProperties shows an EDID.
        /// </summary>
        public void setEdidData(Byte[] edidData)
        {
            edidViewer1.addEDidData(edidData);
        }

        #endregion

        private void btn_icon_change_Click(object sender, EventArgs e)
        {
            using (Dialogs.SelectImageDialog dialog = new KRouter.Dialogs.SelectImageDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Goes through the IconIndex setter so the picture updates; Apply later sends
                    // the name at this index. Cancelling keeps the previous icon.
                    IconIndex = dialog.InputIconIndex;
                }
            }
        }

        private void lb_value_Leave(object sender, EventArgs e)
        {
            // Globals.removeSpecialChars strips the entered text; if nothing is left,
            // lb_value.OldString is restored, so leaving the box never keeps an empty name.
            String newName = Globals.removeSpecialChars(lb_value.EditText);

            if (newName != "") lb_value.EditText = newName;
            else lb_value.EditText = lb_value.OldString;
        }
    }
}
