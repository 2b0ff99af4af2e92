/*
 * Lets the user pick one EDID source, show it in edidViewer1, and then either write it to a file
 * or send it to a chosen set of unit inputs over the connection. The sources are the device
 * default, a unit input, a unit output or a file. The load handlers set sourceType to record which
 * kind of source was picked, and createSendCommand reads it to choose between EDID_COPY and
 * EDID_LOAD commands. The small picture boxes act as status lamps, switched between light_off,
 * green_on and red_on; each load handler turns one lamp on and the rest off. Sending to inputs
 * fails with an error dialog until some source has been loaded, because sourceType starts at 0.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SydaLia.Connections;
using KMain;
using KRouter.Properties;
using System.Threading;

namespace KRouter.Controls
{
    public partial class EdidRouter : KForm
    {
        /// <summary>
        /// Channel for every command and file transfer made in createSendCommand.
        /// </summary>
        Connection connection;
        /// <summary>
        /// Kind of loaded source: 0 none, 1 unit input, 2 unit output, 3 file or device default.
        /// Only the load handlers change it, and createSendCommand branches on it.
        /// </summary>
        int sourceType = 0;

        /// <summary>
        /// With no unit info, both port lists fall back to 10 entries and the default-load button
        /// stays disabled.
        /// </summary>
        public EdidRouter(Connection connection)
        {
            InitializeComponent();
            this.connection = connection;

            int inPorts = 10;
            int outPorts = 10;

            if (Globals.unitInfo != null)
            {
                inPorts = Globals.unitInfo.inputs;
                outPorts = Globals.unitInfo.outputs;
            } 

            lst_inputsLoad.createPresets(inPorts);
            // The save list is sized by input count because the only device target for saving is
            // inputs.
            lst_inputsSave.createPresets(inPorts);
            lst_outputsLoad.createPresets(outPorts);

            btn_genericLoad.ButtonEnabled = Globals.unitInfo != null && Globals.unitInfo.edidDefault;
        }

        #region Closing-------------------------------------------------------
        /// <summary>
        /// Setting DialogResult closes the form when it was shown modally; nothing is saved or sent
        /// here.
        /// </summary>
        private void btn_close_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        #endregion

        #region Load buttons--------------------------------------------------
        /// <summary>
        /// Only fills in the path and reveals LOAD; the file is not read until btn_loadFile_Click.
        /// </summary>
        private void btn_browseLoadFile_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                ed_loadFile.EditText = openFileDialog1.FileName;
                btn_loadFile.Visible = true;
            }
        }

        private void btn_loadFile_Click(object sender, EventArgs e)
        {
            string fileName = ed_loadFile.EditText;
            // The name without its folder is used only for the status text, so "C:\\edid\\tv.bin"
            // shows as "tv.bin".
            fileName = Path.GetFileName(fileName);

            try
            {
                // Reads the full path from the edit box, not the shortened name. Any read
                // exception, such as an empty or missing path, goes to the catch below.
                byte[] data = File.ReadAllBytes(ed_loadFile.EditText);

                // On a valid EDID, only the file lamp is lit and sourceType becomes 3, so a later
                // input save uses EDID_LOAD with the viewer's data. On an invalid one, the path is
                // cleared but LOAD stays visible.
                if (Globals.IsEdidValid(data))
                {
                    lb_modelName.Text = "";
                    edidViewer1.addEDidData(data);
                    lb_status.Text = "File " + fileName;
                    pb_loadDefault.Image = Resources.light_off;
                    pb_loadInput.Image = Resources.light_off;
                    pb_loadOutput.Image = Resources.light_off;
                    pb_loadFile.Image = Resources.green_on;
                    sourceType = 3;
                }
                else
                {
                    ErrorDialog ed = new ErrorDialog("Invalid EDID File", true);
                    ed.ShowDialog();
                    ed_loadFile.EditText = "";
                }
            }
            catch
            {
                ErrorDialog ed = new ErrorDialog("The EDID file could not be read", true);
                ed.ShowDialog();
            }
        }
        #endregion


        #region Save buttons--------------------------------------------------
        private void btn_saveFile_Click(object sender, EventArgs e)
        {
            try
            {
                // Writes edidViewer1.recivedData to the path typed or browsed in ed_saveFile. Any
                // exception from the write shows the failure dialog instead.
                File.WriteAllBytes(ed_saveFile.EditText, edidViewer1.recivedData);
                MessageDialog md = new MessageDialog("Info", "The EDID was saved.", false);
                md.ShowDialog();
            }
            catch
            {
                ErrorDialog ed = new ErrorDialog("The EDID was not saved", true);
                ed.ShowDialog();
            }
        }

        #endregion


        #region Load event----------------------------------------------------
        private void btn_loadFromInput_Click(object sender, EventArgs e)
        {
            int value = lst_inputsLoad.getSelectedIndex()[0];
        }

        /// <summary>
        /// Makes a unit input the source. Clearing the output list keeps a selection in only one
        /// source list, which createSendCommand relies on when it reads index [0]. The index
        /// arrives 1-based, so clicking entry 3 selects preset 2.
        /// </summary>
        private void lst_inputsLoad_selectedClick(object sender, int index)
        {
            pb_loadDefault.Image = Resources.light_off;
            pb_loadInput.Image = Resources.green_on;
            pb_loadOutput.Image = Resources.light_off;
            pb_loadFile.Image = Resources.light_off;
            lst_outputsLoad.selectAllPresets(false);
            sourceType = 1;

            edidViewer1.clearData();
            lb_modelName.Text = "";

            PresetsControl p = (PresetsControl)sender;
            p.selectAllPresets(false);
            p.selectPreset(index - 1);

            lb_status.Text = "Input " + index;

            // A true result means the load failed; the status then shows NO CONNECTION and the
            // input lamp turns red.
            bool error = Globals.loadEdid(0, index, edidViewer1);
            if (error)
            {
                lb_status.Text = "NO CONNECTION";
                if (sourceType == 1)
                    pb_loadInput.Image = Resources.red_on;
                if (sourceType == 2)
                    pb_loadOutput.Image = Resources.red_on;
            }
        }

        /// <summary>
        /// Mirror of the input handler for unit outputs. It uses load kind 1 and sets sourceType 2,
        /// and it clears the input list instead.
        /// </summary>
        private void lst_outputsLoad_selectedClick(object sender, int index)
        {
             pb_loadDefault.Image = Resources.light_off;
            pb_loadInput.Image = Resources.light_off;
            pb_loadOutput.Image = Resources.green_on;
            pb_loadFile.Image = Resources.light_off;
            lst_inputsLoad.selectAllPresets(false);
            sourceType = 2;

            edidViewer1.clearData();
            lb_modelName.Text = "";

            PresetsControl p = (PresetsControl)sender;
            p.selectAllPresets(false);
            p.selectPreset(index - 1);
            lb_status.Text = "Output " + index;

            bool error = Globals.loadEdid(1, index, edidViewer1);
            if (error)
            {
                lb_status.Text = "NO CONNECTION";
                if (sourceType == 1)
                    pb_loadInput.Image = Resources.red_on;
                if (sourceType == 2)
                    pb_loadOutput.Image = Resources.red_on;
            }
        }
        #endregion


        #region Save events---------------------------------------------------

        /// <summary>
        /// Toggles one target in multi-select mode and switches the save mode from file to inputs.
        /// It shows the input SAVE button and hides the file SAVE button.
        /// </summary>
        private void lst_inputsSave_selectedClick(object sender, int index)
        {
            pb_saveInput.Image = Resources.green_on;
            pb_saveFile.Image = Resources.light_off;
            btn_inputSave.Visible = true;
            btn_selectNone.Enabled = true;
            btn_saveFile.Visible = false;

            PresetsControl p = (PresetsControl)sender;
            p.selectMultiPreset(index - 1);
        }

        private void lst_outputsSave_selectedClick(object sender, int index)
        {
            PresetsControl p = (PresetsControl)sender;
            p.selectMultiPreset(index - 1);
        }

        /// <summary>
        /// Selects every input as a target and switches to input-save mode, like a single click
        /// does.
        /// </summary>
        private void btn_inSelectAll_Click(object sender, EventArgs e)
        {
            lst_inputsSave.selectAllPresets(true);
            pb_saveInput.Image = Resources.green_on;
            pb_saveFile.Image = Resources.light_off;
            btn_saveFile.Visible = false;
            btn_inputSave.Visible = true;
            btn_selectNone.Enabled = true;
        }

        private void btn_inputSave_Click(object sender, EventArgs e)
        {
            // The selected save targets travel as the mask string from getBitmapMask; destination
            // 0 is the value this path passes in.
            string mask = lst_inputsSave.getBitmapMask();
            createSendCommand(0, mask);
        }

        /// <summary>
        /// Sends the loaded EDID to the inputs in mask and reports the result in exactly one
        /// dialog. Units whose info has edidFormInput take a single command carrying the whole
        /// mask. Other units get one command per destination number.
        /// </summary>
        private void createSendCommand(int destination, string mask)
        {
            // With nothing loaded yet (sourceType 0) there is nothing to send, which is an error.
            bool error = sourceType == 0;
            bool timeOut = false;
            bool overwriteCommand = false;

            string[] parameters;
            string reply;

            //Copy from input
            if (sourceType == 1)
            {
                
                // With no unit info known, the unit is taken as one that cannot copy from an
                // input, as the constructor takes it to have no default EDID.
                if (Globals.unitInfo != null && Globals.unitInfo.edidFormInput)
                {
                    // The source list index is zero-based while the device counts from 1, so
                    // preset 2 becomes port 3. The destination parameter is reused here to hold
                    // that source port.
                    destination = lst_inputsLoad.getSelectedIndex()[0] + 1;
                    // Parameters: source kind "0" for input, the source port, "0", then the mask,
                    // or an empty mask if null.
                    parameters = new string[] { "0", destination + "", "0", mask ?? "" };

                    reply = connection.SendCommandWaitResponse("EDID_COPY", parameters, false, true);
                    error = reply.Contains("ERR");
                }
                else
                {
                    // Units without this ability are not asked to copy; the input EDID shown in
                    // the viewer is uploaded by the EDID_LOAD branch below instead.
                    overwriteCommand = true;
                }
            }

            //Copy from output
            if (sourceType == 2)
            {
                if (Globals.unitInfo != null && Globals.unitInfo.edidFormInput)
                {
                    destination = lst_outputsLoad.getSelectedIndex()[0] + 1;
                    parameters = new string[] { "1", destination + "", "0", mask ?? "" };

                    reply = connection.SendCommandWaitResponse("EDID_COPY", parameters, false, true);
                    error = reply.Contains("ERR");
                }
                else
                {
                    reply = "";
                    int source = lst_outputsLoad.getSelectedIndex()[0] + 1;
                    // Each destination gets its own two-field EDID_COPY. The loop covers every
                    // entry returned by getNumbersFromMask except the last one, and the first ERR
                    // reply ends it.
                    string[] destinations = Globals.getNumbersFromMask(mask);

                    for (int i = 0; i < destinations.Length - 1; i++)
                    {
                        parameters = new string[] { source + "", destinations[i] };
                        reply = connection.SendCommandWaitResponse("EDID_COPY", parameters, false, true);
                        if (reply.Contains("ERR"))
                        {
                            error = true;
                            break;
                        }
                    }
                }
            }

            //load from random file
            if (sourceType == 3 || overwriteCommand)
            {
                reply = "";
                if (Globals.unitInfo != null && Globals.unitInfo.edidFormInput)
                {
                    // The unit must answer READY before the EDID bytes are sent with
                    // SendFileWaitResponse. Upper-casing that second reply lets "time out" or
                    // "Err" match in any case.
                    parameters = new string[] { destination + "", mask, "256" };
                    reply = connection.SendCommandWaitResponse("EDID_LOAD", parameters, false, true);
                    if (reply.Contains("READY"))
                    {
                        string localReply = connection.SendFileWaitResponse(edidViewer1.edidData);
                        // A timeout sets both flags so that the final dialog says Time out instead
                        // of the generic message.
                        if (localReply.ToUpper().Contains("TIME OUT"))
                        {
                            error = true;
                            timeOut = true;
                        }
                        if (localReply.ToUpper().Contains("ERR"))
                        {
                            error = true;
                        }
                    }
                    else
                    {
                        error = true;
                    }
                }
                else
                {
                    string[] destinations = Globals.getNumbersFromMask(mask);
                    // Uses the same destination list and loop bound as the output copy above. A
                    // missing READY marks an error but the loop continues, while a timeout or ERR
                    // during the transfer stops it.
                    for (int i = 0; i < destinations.Length - 1; i++)
                    {
                        parameters = new string[] { destinations[i], "256" };
                        reply = connection.SendCommandWaitResponse("EDID_LOAD", parameters, false, true);
                        if (reply.Contains("READY"))
                        {
                            string localReply = connection.SendFileWaitResponse(edidViewer1.edidData);
                            if (localReply.ToUpper().Contains("TIME OUT"))
                            {
                                error = true;
                                timeOut = true;
                                break;
                            }
                            if (localReply.ToUpper().Contains("ERR"))
                            {
                                error = true;
                                break;
                            }
                        }
                        else
                        {
                            error = true;
                        }
                        // Pauses 100 ms between destinations on the calling thread, so the dialog
                        // does not respond during the loop.
                        Thread.Sleep(100);
                    }
                }
            }

            if (!error)
            {
                MessageDialog md = new MessageDialog("Info", "The EDID was copied", false);
                md.ShowDialog();
            }

            if (error)
            {
                
                string m = "The EDID was not copied";
                // When both conditions hold, the timeout text replaces the generic failure text.
                if (timeOut) m = "Time out";

                ErrorDialog ed = new ErrorDialog(m, true);
                ed.ShowDialog();
            }
        }

        /// <summary>
        /// Clears every input target and leaves input-save mode, hiding SAVE and disabling NONE
        /// until a target is picked again.
        /// </summary>
        private void btn_selectNone_Click(object sender, EventArgs e)
        {
            lst_inputsSave.selectAllPresets(false);
            pb_saveInput.Image = Resources.light_off;
            btn_inputSave.Visible = false;
            btn_selectNone.Enabled = false;
        }
        #endregion

        #region Browse save file----------------------------------------------
        /// <summary>
        /// Switches the save mode to file before the dialog opens, so the input selection is
        /// cleared and file SAVE is shown even if the dialog is cancelled.
        /// </summary>
        private void btn_browseSaveFile_Click(object sender, EventArgs e)
        {

            lst_inputsSave.selectAllPresets(false);
            pb_saveInput.Image = Resources.light_off;
            pb_saveFile.Image = Resources.green_on;
            // The current model name, minus trailing spaces, is offered as the suggested file
            // name.
            saveFileDialog1.FileName = lb_modelName.Text.TrimEnd();
            btn_saveFile.Visible = true;
            btn_inputSave.Visible = false;
            btn_selectNone.Enabled = false;

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The extension is appended to whatever was chosen, so a chosen name of "tv" is
                // stored as "tv.bin".
                ed_saveFile.EditText = saveFileDialog1.FileName + ".bin";
            }
        }
        #endregion

        /// <summary>
        /// Raised by the viewer once data arrives; the model name shown here also seeds the
        /// suggested save file name.
        /// </summary>
        private void edidViewer1_dataLoaded(object sender)
        {
            lb_modelName.Text = edidViewer1.getModelName();
        }

        /// <summary>
        /// Loads the device's default EDID, lights only the default lamp, and clears both source
        /// lists so neither port is taken as the source.
        /// </summary>
        private void btn_genericLoad_Click(object sender, EventArgs e)
        {
            pb_loadDefault.Image = Resources.green_on;
            pb_loadInput.Image = Resources.light_off;
            pb_loadOutput.Image = Resources.light_off;
            pb_loadFile.Image = Resources.light_off;
            lst_outputsLoad.selectAllPresets(false);
            lst_inputsLoad.selectAllPresets(false);

            // The default EDID is saved to inputs as loaded data, like a file.
            sourceType = 3;
            // Kind 2 with port 0 is what this default button passes, next to 0 for inputs and 1
            // for outputs; a true result means the load failed.
            bool error = Globals.loadEdid(2, 0, edidViewer1);
            if (error)
            {
                lb_status.Text = "NO CONNECTION";
                if (sourceType == 0)
                    pb_loadInput.Image = Resources.red_on;
                if (sourceType == 1)
                    pb_loadOutput.Image = Resources.red_on;
            }
                
        }
    }
}
