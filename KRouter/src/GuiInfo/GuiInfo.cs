/*
 * Loads and saves per-device display settings as XML: a label and an icon index for each input and
 * output. The constructor picks a file named after the model and serial number, in a folder under
 * local application data. It copies GuiInfo.xml from the application folder when that file is
 * missing, and then deserializes it. The file falls back to genericgui.xml when
 * Globals.IsValidFilename rejects the path or the copy fails. The get and set methods change only
 * the object in memory; the file on disk is rewritten only when saveGuiInfo is called.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace KRouter.GuiInfo
{
    public class GuiInfoData 
    {
        private string file = null;
        GuiInfo info;
        
        public GuiInfoData(string model, string serialnumber)
        {
            string exePath = Globals.applicationPath;
            // The folder is created on first use, so the copy below has a destination.
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Telvilor Electronics", "K-Router Plus") + Path.DirectorySeparatorChar;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            file = path + model + "_" + serialnumber + ".xml";
            if (!Globals.IsValidFilename(file))
                file = path + "genericgui.xml";

            if (!File.Exists(file))
            {
               try
               {
                    // A missing file starts as a copy of the template in the application folder.
                    File.Copy(Path.Combine(exePath, "GuiInfo.xml"), file);
               }
               catch
               {
                   // If the copy fails, the generic file is used instead and is copied from the
                   // template when absent; a failure of that second copy is not caught.
                   file = path + "genericgui.xml";
                   if (!File.Exists(file))
                       File.Copy(Path.Combine(exePath, "GuiInfo.xml"), file);
               }
            }

            XmlSerializer xS = new XmlSerializer(typeof(GuiInfo));
            // A file that doesn't deserialize as GuiInfo makes Deserialize throw, so the
            // constructor fails.
            using (TextReader tR = new StreamReader(file))
                info = (GuiInfo)xS.Deserialize(tR);
           
        }


        public void saveGuiInfo()
        {
            if (file != null)
            {
                XmlSerializer ser = new XmlSerializer(typeof(GuiInfo));
                // Overwrites the whole file with the current state.
                TextWriter tr = new StreamWriter(file, false);
                ser.Serialize(tr, info);
                tr.Close();
            }
        }

        #region Input
        public string getInputLabel(int index)
        {
            // index is a position in the array, not the id field; an index past the end of the
            // array throws.
            return info.inputProperties[index].label;
        }
        public void setInputLabel(int index, string label)
        {
            info.inputProperties[index].label = label;
        }
        public int getInputIcon(int index)
        {
            return info.inputProperties[index].iconIndex;
        }
        public void setInputIcon(int index, int iconIndex)
        {
            info.inputProperties[index].iconIndex = iconIndex;
        }
        #endregion

        #region OutPut
        public string getOutputLabel(int index)
        {
            return info.outputProperties[index].label;
        }
        public void setOutputLabel(int index, string label)
        {
            info.outputProperties[index].label = label;
        }
        public int getOutputIcon(int index)
        {
            return info.outputProperties[index].iconIndex;
        }
        public void setOutputIcon(int index, int iconIndex)
        {
            info.outputProperties[index].iconIndex = iconIndex;
        }
        #endregion
    }

    /// <summary>
    /// XmlSerializer maps each public field to an element with the field's name.
    /// </summary>
    public class GuiInfo
    {

        public GuiProperties[] inputProperties;
        public GuiProperties[] outputProperties;
    }
    public class GuiProperties
    {
        public int id;
        public string label;
        public int iconIndex;
    }
}
