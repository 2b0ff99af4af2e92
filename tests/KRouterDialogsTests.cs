using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using KMain;
using KMain.KControls;
using KRouter.Controls;
using KRouter.Dialogs;
using KRouter.UnitsDatabase;
using SydaLia;
using SydaLia.Connections;
using SydaLia.GarroVik;
using Xunit;

namespace KRouter.Tests
{
    // The dialogs against the stand-in, through their own handlers (private ones by reflection), with
    // Globals set up the way the main window does after connecting.
    public class KRouterDialogsTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        static object Get(object o, string name) { return o.GetType().GetField(name, Any).GetValue(o); }
        static void Call(object o, string name, params object[] args) { o.GetType().GetMethod(name, Any).Invoke(o, args); }

        // Data files (devices.xml, Images/) are read from the program's output folder.
        static void InProgramFolder(string model)
        {
            StandIn.InProgramFolder();
            Globals.loadImageList();
            Globals.unitInfo = UnitInfoReader.read(model);
        }

        static Connection Open(StandIn dev)
        {
            return Globals.connection = StandIn.Open(false, dev.UdpPort);
        }

        // Opens the properties editor for a port, selects the row with the given name and returns its editor.
        static EditPropertiesControl Select(PropertiesEditor pe, string row)
        {
            pe.Show();
            ListView lv = (ListView)Get(pe, "lv_properties");
            lv.Items.Cast<ListViewItem>().First(i => i.Text == row).Selected = true;
            return (EditPropertiesControl)Get(pe, "editPropertiesControl");
        }

        [Fact]
        public void PropertiesEditor_ApplyOnTheLabelRow_KeepsTheNewLabel()
        {
            InProgramFolder("MATRIX-8X8");
            Globals.connection = null;
            Globals.unitInfo.edidMode = 0;
            using (PropertiesEditor pe = new PropertiesEditor { LabelValue = "Input 3", IconIndex = 6, index = 2 })
            {
                EditPropertiesControl epc = Select(pe, "Label");
                ((KEdit)Get(epc, "lb_value")).EditText = "Camera A";
                Call(epc, "btn_save_Click", epc, EventArgs.Empty);
                Assert.Equal("Camera A", pe.LabelValue);
                Assert.Equal(6, pe.IconIndex);
            }
        }

        // An ON/OFF row applied without clicking ON or OFF sends its shown value, as 0 for OFF, and keeps showing it.
        [Fact]
        public void PropertiesEditor_OnOffAppliedUnchanged_ShowsOff()
        {
            InProgramFolder("MATRIX-8X8");
            Globals.connection = null;
            Globals.unitInfo.edidMode = 0;
            using (PropertiesEditor pe = new PropertiesEditor())
            {
                pe.addPropertie(new PropertiesGetter(null, 1, 2, new UnitPropertiesCommands { properties = "Audio Mute", type = "ON_OFF", value = "OFF" }, 1));
                EditPropertiesControl epc = Select(pe, "Audio Mute");
                Call(epc, "btn_save_Click", epc, EventArgs.Empty);
                Assert.Equal("OFF", ((ListView)Get(pe, "lv_properties")).Items[0].SubItems[1].Text);
                Assert.Equal("0", pe.propertiesInfo[0].properties.value);
            }
        }

        // Rows added after the dialog has loaded, into a full or an empty list, or put in place of the shown ones,
        // each select their own entry.
        [Fact]
        public void PropertiesEditor_RowsChangedAfterLoad_SelectTheirOwnEntries()
        {
            InProgramFolder("MATRIX-8X8");
            Globals.connection = null;
            Globals.unitInfo.edidMode = 0;
            using (PropertiesEditor pe = new PropertiesEditor())
            {
                pe.Show();
                pe.addPropertie(new PropertiesGetter(null, 1, 2, new UnitPropertiesCommands { properties = "Audio Mute", type = "ON_OFF", value = "OFF" }, 1));
                Assert.Equal(EditPropertiesControl.EDIT_TYPE.ON_OFF, Select(pe, "Audio Mute").editType);
                pe.addProperties(new[] { "Model" }, new[] { "MATRIX-8X8" });
                Assert.Equal(EditPropertiesControl.EDIT_TYPE.NONE, Select(pe, "Model").editType);
                pe.clearProperties();
                pe.addPropertie(new PropertiesGetter(null, 1, 2, new UnitPropertiesCommands { properties = "Video Mute", type = "ON_OFF", value = "ON" }, 1));
                Assert.Equal(EditPropertiesControl.EDIT_TYPE.ON_OFF, Select(pe, "Video Mute").editType);
            }
        }

        [Fact]
        public void DeviceDetails_ApplyAfterANameChange_SendsItToTheDevice()
        {
            InProgramFolder("MATRIX-8X8");
            using (StandIn dev = StandIn.Start("MATRIX-8X8"))
            {
                Connection c = Open(dev);
                // The main window passes the model it read; that field is read-only and never sent as the name.
                using (DeviceInfoDialog d = new DeviceInfoDialog(c, new DeviceInfo { ModelName = "MATRIX-8X8" }))
                {
                    KEdit name = (KEdit)Get(d, "ed_name"), model = (KEdit)Get(d, "ed_model");
                    Assert.Equal("STANDIN", name.EditText);
                    Assert.Equal(dev.UdpPort.ToString(), ((KEdit)Get(d, "ed_udp")).EditText);
                    Assert.False(model.ControlEnable);
                    name.EditText = "STUDIO-1";
                    model.EditText = "MATRIX-9X9";
                    Call(d, "btn_apply_Click", d, EventArgs.Empty);
                    Assert.Contains("NAME STUDIO-1", c.SendWaitResponse("#NAME?\r", "NAME"));
                    Assert.False(((PictureBox)Get(d, "pb_1")).Visible);
                }
                c.Disconnect();
            }
        }

        [Fact]
        public void EdidManager_LoadFromAnInput_ShowsTheDevicesEdid()
        {
            InProgramFolder("MATRIX-8X8");
            using (StandIn dev = StandIn.Start("MATRIX-8X8"))
            {
                Connection c = Open(dev);
                using (EdidRouter r = new EdidRouter(c))
                {
                    Call(r, "lst_inputsLoad_selectedClick", Get(r, "lst_inputsLoad"), 3);
                    EdidViewer v = (EdidViewer)Get(r, "edidViewer1");
                    GedidResponseKMsg direct = new GedidResponseKMsg();
                    direct.ParseResponseMsg(SynchSendWaitForXLine.GetInstance().SendMsg(c, new GedidKMsgVer2 { StageParam = 0, StageIdParam = 3 }));
                    Assert.Equal(direct.Edid, v.recivedData);
                    Assert.StartsWith("SIM IN 3", v.getModelName());
                    // Given no data, or cleared, the viewer shows NO EDID (brown text); at zero size it draws nothing.
                    Func<bool> noEdid = () => { Bitmap b = (Bitmap)Get(v, "_backBuffer"); return Enumerable.Range(0, b.Width * b.Height).Any(i => b.GetPixel(i % b.Width, i / b.Width).ToArgb() == Color.Brown.ToArgb()); };
                    v.addEDidData(null);
                    Assert.True(noEdid());
                    Call(r, "lst_inputsLoad_selectedClick", Get(r, "lst_inputsLoad"), 3);
                    v.clearData();
                    Assert.True(noEdid());
                    v.Size = Size.Empty;
                }
                c.Disconnect();
            }
        }

        // SAVE says the EDID was copied or saved only when it was: not with nothing loaded, nor after a failed
        // load from an output with no display (the stand-in's even outputs); with no unit info known a file
        // still reaches the input.
        [Fact]
        public void EdidManager_Save_SaysCopiedOrSavedOnlyWhenDone()
        {
            InProgramFolder("MATRIX-8X8");
            using (StandIn dev = StandIn.Start("MATRIX-8X8"))
            using (System.Windows.Forms.Timer ok = new System.Windows.Forms.Timer { Interval = 100 })
            {
                Connection c = Open(dev);
                Func<int, byte[]> read = n => { GedidResponseKMsg m = new GedidResponseKMsg(); m.ParseResponseMsg(SynchSendWaitForXLine.GetInstance().SendMsg(c, new GedidKMsgVer2 { StageParam = 0, StageIdParam = n })); return m.Edid; };
                List<string> shown = new List<string>();
                ok.Tick += delegate { foreach (KDialog d in Application.OpenForms.OfType<KDialog>().Where(f => f.Visible).ToList()) { shown.Add(d.GetType().Name); d.Close(); } };
                ok.Start();
                string file = Path.GetTempFileName();
                using (EdidRouter r = new EdidRouter(c))
                {
                    Call(r, "lst_inputsSave_selectedClick", Get(r, "lst_inputsSave"), 1);
                    Call(r, "btn_inputSave_Click", r, EventArgs.Empty);
                    Call(r, "lst_inputsLoad_selectedClick", Get(r, "lst_inputsLoad"), 3);
                    Call(r, "lst_outputsLoad_selectedClick", Get(r, "lst_outputsLoad"), 2);
                    Call(r, "btn_inputSave_Click", r, EventArgs.Empty);
                    ((KEdit)Get(r, "ed_saveFile")).EditText = file;
                    Call(r, "btn_saveFile_Click", r, EventArgs.Empty);
                }
                Assert.Equal(Enumerable.Repeat("ErrorDialog", 4), shown);
                File.WriteAllBytes(file, read(3));
                Globals.unitInfo = null;
                using (EdidRouter r = new EdidRouter(c))
                {
                    ((KEdit)Get(r, "ed_loadFile")).EditText = file;
                    Call(r, "btn_loadFile_Click", r, EventArgs.Empty);
                    Call(r, "lst_inputsSave_selectedClick", Get(r, "lst_inputsSave"), 1);
                    Call(r, "btn_inputSave_Click", r, EventArgs.Empty);
                }
                File.Delete(file);
                Assert.Equal("MessageDialog", shown.Last());
                Assert.Equal(read(3), read(1));
                c.Disconnect();
            }
        }

        // A slot modified and sent with DEFINE ALL is what the slot list reads back from the device (CANCEL).
        [Fact]
        public void EditCustomResolution_ASlotSentToTheDevice_IsReadBack()
        {
            InProgramFolder("MATRIX-8X8");
            using (StandIn dev = StandIn.Start("MATRIX-8X8"))
            {
                Connection c = Open(dev);
                using (EditCustomResolution d = new EditCustomResolution(c))
                {
                    d.Show();
                    Call(d, "btn_defined_Click", d, EventArgs.Empty);   // no slot selected: nothing to send
                    ((ListView)Get(d, "lv_defined")).Items[1].Selected = true;
                    ((KEdit)Get(d, "ed_horizontal")).EditText = "1600";
                    ((KEdit)Get(d, "ed_vertical")).EditText = "900";
                    ((KEdit)Get(d, "ed_rate")).EditText = "50";
                    Call(d, "btn_modify_Click", d, EventArgs.Empty);
                    Call(d, "btn_defineAll_Click", d, EventArgs.Empty);
                    Call(d, "btn_load_Click", d, EventArgs.Empty);
                    Assert.Equal("1600x900P@50", ((ListView)Get(d, "lv_defined")).Items[1].SubItems[1].Text);
                }
                c.Disconnect();
            }
        }

        // Saving a scan table with no name, or with a name a file cannot have, is refused with a message.
        [Fact]
        public void ScanTable_SaveWithoutAValidName_IsRefused()
        {
            InProgramFolder("MATRIX-8X8");
            Globals.scanTable_fileName = "";
            string nameless = System.IO.Path.Combine("ScanTables", "MATRIX-8X8", ".sct");
            System.IO.File.Delete(nameless);
            using (ScanTable t = new ScanTable())
            {
                int errors = 0;
                Timer ok = new Timer { Interval = 200 };
                ok.Tick += delegate { foreach (KMain.ErrorDialog e in Application.OpenForms.OfType<KMain.ErrorDialog>().Where(f => f.Visible).ToList()) { errors++; e.Close(); } };
                ok.Start();
                Call(t, "btn_add_Click", t, EventArgs.Empty);
                Call(t, "btn_save_Click", t, EventArgs.Empty);
                ((KEdit)Get(t, "ed_tableName")).EditText = "a/b";
                Call(t, "btn_save_Click", t, EventArgs.Empty);
                ok.Dispose();
                Assert.False(System.IO.File.Exists(nameless));
                Assert.Equal(2, errors);
            }
        }

        // A K-Link set in the grid is on the device: a newly opened dialog reads it back, on both ends.
        [Fact]
        public void KLinkData_ALinkSetInTheGrid_IsReadBackFromTheDevice()
        {
            InProgramFolder("MATRIX-8X8");
            using (StandIn dev = StandIn.Start("MATRIX-8X8"))
            {
                Connection c = Open(dev);
                using (KLinkDataDialog d = new KLinkDataDialog(c))
                    Call(d, "kMatrixView1_selectedClick", null, 3, 0, KMatrixView.STATUS.NORMAL);
                using (KLinkDataDialog d = new KLinkDataDialog(c))
                {
                    KMatrixView links = (KMatrixView)Get(d, "kMatrixView1");
                    Assert.Equal(KMatrixView.STATUS.IN_USE, links.getStatus(3, 0));
                    Assert.Equal(KMatrixView.STATUS.IN_USE, links.getStatus(0, 3));
                    // Removed on the device (Out 1 unlinked), the link is gone from the grid after Refresh.
                    c.SendWaitResponse("#ROUTE 3,1,0\r");
                    Call(d, "btn_refresh_Click", d, EventArgs.Empty);
                    Assert.Equal(KMatrixView.STATUS.NORMAL, links.getStatus(3, 0));
                    Assert.Equal(KMatrixView.STATUS.NORMAL, links.getStatus(0, 3));
                }
                c.Disconnect();
            }
        }
    }
}
