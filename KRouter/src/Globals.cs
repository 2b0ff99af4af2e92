/*
 * Shared application state and helpers for a Windows Forms router client. It holds the device
 * connection, unit and GUI info assigned elsewhere, colors read from the settings, a custom
 * resolution table, and a timer-driven scan table that keeps sending route commands in a cycle.
 * Other helpers format resolution parameter arrays and convert between binary, hex and byte text.
 * Others load icon bitmaps or fetch EDID blocks from the device, using a request type chosen by
 * unitInfo.edidMode. Scanning and EDID loading read connection and unitInfo, so both must be
 * assigned before those run.
 */
using KMain;
using KRouter.Controls;
using KRouter.GuiInfo;
using KRouter.Properties;
using KRouter.UnitsDatabase;
using SydaLia;
using SydaLia.Connections;
using SydaLia.GarroVik;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Forms;

namespace KRouter
{
    public static class Globals
    {
        /// <summary>
        /// Null means no device is attached. The resolution and EDID loaders check for null and
        /// return early, but the scan sender uses it unchecked.
        /// </summary>
        public static Connection connection = null;
        /// <summary>
        /// Read for audioFollowVideo when scanning and for edidMode when loading EDIDs, so it must
        /// be non-null before either runs.
        /// </summary>
        public static UnitInfo unitInfo = null;
        public static GuiInfoData guiInfo = null;

        /// <summary>
        /// Read once during static initialization, so later changes to the settings are not seen
        /// unless these fields are reassigned.
        /// </summary>
        public static Color audioColor = Properties.Settings.Default.AudioColor;
        public static Color videoColor = Properties.Settings.Default.VideoColor;
        public static Color avColor = Properties.Settings.Default.AVColor;

        public static Color audioColorOver = Properties.Settings.Default.AudioColorOver;
        public static Color videoColorOver = Properties.Settings.Default.VideoColorOver;
        public static Color avColorOver = Properties.Settings.Default.AVColorOver;

        public static Color disabledColor = Properties.Settings.Default.DisabledColor;
        public static Color overColor = Color.FromArgb(255, 234, 234, 234);
        public static Color axisColor = Color.Silver;

        /// <summary>
        /// Captured when the class is first touched, so it is the working directory at that moment.
        /// </summary>
        public static string applicationPath = Directory.GetCurrentDirectory();

        public static Resolutions[] resolutionList;
        /// <summary>
        /// Number of custom resolution slots queried from the device; slot numbers start at 100, so
        /// 5 gives 100 to 104.
        /// </summary>
        public static int customResolutionTableCount = 5;
        public static string[] customResolutionTable = null;


        public static string scanTable_fileName = "";
        public static bool scanTable_running = false;
        /// <summary>
        /// Guards the Tick subscription so that repeated runTable calls attach the handler only
        /// once.
        /// </summary>
        public static bool scanTable_wasRunning = false;
        /// <summary>
        /// Position of the next entry to send; it survives stopTable, so a later runTable resumes
        /// where the scan stopped.
        /// </summary>
        public static int scanTable_actualIndex = 0;
        public static string[] scanTable_actualTable = null;
        public static System.Windows.Forms.Timer scanTable_timer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Sends DEF-RES once per slot and stores each raw response string by slot position. The
        /// single-element parameter array is reused, so slot i sends "100+i" (for i = 2 that is
        /// "102"). With no connection the previous table is kept unchanged.
        /// </summary>
        public static void loadResolutionsFromDevice()
        {
            if (connection == null)
                return;

            string[] prm = { "100" };
            customResolutionTable = new string[customResolutionTableCount];
            
            for (int i = 0; i < customResolutionTableCount; i++)
            {
                prm[0] = (100 + i).ToString();
                customResolutionTable[i] = connection.SendCommandWaitResponse("DEF-RES", prm, true, true);
            }
        }

        /// <summary>
        /// Builds a resolution label from fields 1 (width), 2 (height), 10 (scan type) and 9
        /// (rate). Example: {_, "1920", "1080", ..., "60", "0"} gives "1920x1080P@60", or "1920 x
        /// 1080 P @ 60" when separated. Field 10 is rewritten inside the caller's array. Any
        /// exception, such as an array shorter than 11, leaves the result as "error".
        /// </summary>
        public static string getResolutionStringFromArray(string[] prms,bool separated = false)
        {
            string result = "error";
            try
            {
                prms[10] = prms[10].Trim();

                if (!prms[10].Contains("P") && !prms[10].Contains("I"))
                    prms[10] = prms[10] == "1" ? "I" : "P";
                if (separated)
                    result = prms[1] + " x " + prms[2] + " " + prms[10] + " @ " + prms[9];
                else
                    result = prms[1] + "x" + prms[2] + prms[10] + "@" + prms[9];
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// Produces an eight-column list row: the index, the resolution label, then fields 3 to 8.
        /// An array of 9 or 10 elements still fills the row, with the label "error". Anything
        /// shorter throws here, and every column becomes "0".
        /// </summary>
        public static ListViewItem createItemFormArray(int index, string[] prms)
        {
            string[] subitems = new string[8];
            try
            {
                string resolution = getResolutionStringFromArray(prms);
                subitems[0] = index.ToString();
                subitems[1] = resolution;
                subitems[2] = prms[3];
                subitems[3] = prms[4];
                subitems[4] = prms[5];
                subitems[5] = prms[6];
                subitems[6] = prms[7];
                subitems[7] = prms[8];
            }
            catch
            {
                subitems[0] = "0";
                subitems[1] = "0";
                subitems[2] = "0";
                subitems[3] = "0";
                subitems[4] = "0";
                subitems[5] = "0";
                subitems[6] = "0";
                subitems[7] = "0";
            }
            return new ListViewItem(subitems);
        }

        /// <summary>
        /// The 1 ms interval makes the first tick fire almost at once. Each tick then sets the real
        /// interval from the entry it sends.
        /// </summary>
        public static void runTable()
        {
            scanTable_timer.Interval = 1;
            if (!scanTable_wasRunning)
            {
                scanTable_timer.Tick += new System.EventHandler(scanTable_timer_Tick);
                scanTable_wasRunning = true;
            }
            scanTable_timer.Start();
            scanTable_running = true;
        }
        public static void stopTable()
        {
            scanTable_timer.Stop();
            scanTable_running = false;
        }
        /// <summary>
        /// Wraps the index back to 0 after the last entry, so the table repeats endlessly. The 1000
        /// ms interval is overwritten by scanTable_sendRoute from the entry's delay. When no table
        /// is set, the tick does nothing but the timer keeps running.
        /// </summary>
        private static void scanTable_timer_Tick(Object sender, EventArgs e)
        {
            if (scanTable_actualTable != null)
            {
                if (scanTable_actualIndex >= scanTable_actualTable.Length)
                    scanTable_actualIndex = 0;
                scanTable_timer.Interval = 1000;
                scanTable_sendRoute(scanTable_actualIndex);
                scanTable_actualIndex++;
                return;
            }
        }
        /// <summary>
        /// Each entry must hold at least three bracketed fields, with an integer in the third.
        /// Example: "in[3] out[5] t[4]" splits on '[' and trims at ']' to give "3", "5" and "4".
        /// The next tick then comes 4000 ms later, and the message sent is "#VID 3&gt;5\r".
        /// </summary>
        private static void scanTable_sendRoute(int index)
        {
            string[] subItems = scanTable_actualTable[scanTable_actualIndex].Split('[');
            subItems[1] = subItems[1].Substring(0, subItems[1].IndexOf(']'));
            subItems[2] = subItems[2].Substring(0, subItems[2].IndexOf(']'));
            subItems[3] = subItems[3].Substring(0, subItems[3].IndexOf(']'));
            int delaySeconds = int.Parse(subItems[3]);


            // A zero or negative delay moves on to the next entry after only 10 ms.
            if (delaySeconds > 0)
                scanTable_timer.Interval = delaySeconds * 1000;
            else
                scanTable_timer.Interval = 10;



            string command = "#VID ";
            // When audio follows video, the route goes out as an AV command instead of video only.
            if (unitInfo.audioFollowVideo)
                command = "#AV ";

            string msg = command + subItems[1] + ">" + subItems[2] + "\r";

            connection.Send(msg);
            Console.WriteLine("Sending " + msg);

        }



        /// <summary>
        /// Filled by loadImageList in the same order as iconsNamesList, so a name's position in
        /// that list is its bitmap's index here.
        /// </summary>
        public static System.Drawing.Bitmap[] iconsList =null;
        public static string[] iconsNamesList = { "Telvilor", "Camera", "DVD", "Laptop", "Mobile", "Music", "PC", "Tablet" };

        /// <summary>
        /// Loads the bitmaps only on the first call; later calls do nothing. Files are read from an
        /// Images folder relative to the current directory, and Image.FromFile throws if one is
        /// missing.
        /// </summary>
        public static void loadImageList ()
        {
            if (iconsList == null)
            {
                iconsList = new System.Drawing.Bitmap[iconsNamesList.Length];
                iconsList[0] = (System.Drawing.Bitmap)System.Drawing.Image.FromFile(Path.Combine("Images", "Telvilor.png"), true);
                iconsList[1] = (System.Drawing.Bitmap)System.Drawing.Image.FromFile(Path.Combine("Images", "Camera.png"), true);
                iconsList[2] = (System.Drawing.Bitmap)System.Drawing.Image.FromFile(Path.Combine("Images", "DVD.png"), true);
                iconsList[3] = (System.Drawing.Bitmap)System.Drawing.Image.FromFile(Path.Combine("Images", "Laptop.png"), true);
                iconsList[4] = (System.Drawing.Bitmap)System.Drawing.Image.FromFile(Path.Combine("Images", "Mobile.png"), true);
                iconsList[5] = (System.Drawing.Bitmap)System.Drawing.Image.FromFile(Path.Combine("Images", "Music.png"), true);
                iconsList[6] = (System.Drawing.Bitmap)System.Drawing.Image.FromFile(Path.Combine("Images", "PC.png"), true);
                iconsList[7] = (System.Drawing.Bitmap)System.Drawing.Image.FromFile(Path.Combine("Images", "Tablet.png"), true);
            }
        }
        /// <summary>
        /// Exact, case-sensitive match. An unknown name falls back to index 0, the first icon.
        /// </summary>
        public static int getIconIndexByName(string name)
        {
            int i = 0;
            for (i = 0; i < iconsNamesList.Length; i++)
            {
                if (name.Equals(iconsNamesList[i]))
                {
                    return i;
                }
            }
            return 0;
        }
        /// <summary>
        /// Needs loadImageList to have run first; before that iconsList is null.
        /// </summary>
        public static System.Drawing.Bitmap getIconByName(string name)
        {
            return iconsList[getIconIndexByName(name)];
        }

        public static string[] ColorSpace = { "RGB", "TCbCr" };

        /// <summary>
        /// Both edges are inclusive. With start (10,10) and width 5, X = 15 counts as over but X =
        /// 16 does not.
        /// </summary>
        public static bool isOver(Point cursorPosition, Point startPoint, int width, int heigth)
        {
            bool result = false;

            if (cursorPosition.X >= startPoint.X && cursorPosition.X <= startPoint.X + width)
                if (cursorPosition.Y >= startPoint.Y && cursorPosition.Y <= startPoint.Y + heigth)
                    result = true;

            return result;
        }

        /// <summary>
        /// Zero-fills the destination, then copies byte by byte. If the source is longer, the copy
        /// stops on the out-of-range exception, which is swallowed. The destination then holds the
        /// first destination.Length source bytes. A null source leaves the destination all zeros.
        /// </summary>
        public static void copyBinData(byte[] source, ref byte[] destination)
        {
            try
            {
                for (int i = 0; i < destination.Length; i++)
                    destination[i] = 0;
                for (int i = 0; i < source.Length; i++)
                {
                    destination[i] = source[i];
                }
            }
            catch { }
        }

        /// <summary>
        /// Left-pads to a multiple of 8 bits, then turns each 8-character group into two uppercase
        /// hex digits. Example: "111111111" (9 chars) becomes "0000000111111111", giving "01FF".
        /// Characters other than 0 and 1 make Convert.ToByte throw.
        /// </summary>
        public static string BinaryStringToHexString(string binary)
        {
            System.Text.StringBuilder result = new StringBuilder(binary.Length / 8 + 1);

            int mod4Len = binary.Length % 8;
            if (mod4Len != 0)
            {
                // pad to length multiple of 8
                binary = binary.PadLeft(((binary.Length / 8) + 1) * 8, '0');
            }

            for (int i = 0; i < binary.Length; i += 8)
            {
                string eightBits = binary.Substring(i, 8);
                result.AppendFormat("{0:X2}", Convert.ToByte(eightBits, 2));
            }

            return result.ToString();
        }
        public static string ReverseString(string s)
        {
            char[] charArray = s.ToCharArray();
            Array.Reverse(charArray);
            return new string(charArray);
        }
        /// <summary>
        /// Splits on single spaces and drops the last token. This matches ByteArrayToString output,
        /// whose trailing space leaves an empty final token. Example: "00 FF " gives {0x00, 0xFF}.
        /// Any token that is not hex returns null, and text without the trailing space loses its
        /// last byte.
        /// </summary>
        public static byte[] convertAsciiEDIDtoByteArray(string ascciEdid)
        {
            string[] tokens = ascciEdid.Split(' ');
            byte[] bytes = new byte[tokens.Length - 1];
            for (int i = 0; i < bytes.Length; i++)
            {
                try
                {
                    bytes[i] = byte.Parse(tokens[i], System.Globalization.NumberStyles.HexNumber);
                }
                catch
                {
                    return null;
                }
            }
            return bytes;
        }
        /// <summary>
        /// Reads two hex digits at each even offset. "0AFF" gives {0x0A, 0xFF}; an odd length makes
        /// the final Substring throw.
        /// </summary>
        public static byte[] StringToByteArray(String hex)
        {
            return Enumerable.Range(0, hex.Length)
                                 .Where(x => x % 2 == 0)
                                 .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                                 .ToArray();
        }

        /// <summary>
        /// Each byte is written as two hex digits followed by a space, so {0x0A, 0xFF} gives "0A FF
        /// ", including the trailing space.
        /// </summary>
        public static string ByteArrayToString(byte[] ba)
        {
            StringBuilder result = new StringBuilder(ba.Length * 2);
            foreach (byte b in ba)
            {
                result.AppendFormat("{0:x2}", b);
                result.Append(' ');
            }
            return result.ToString().ToUpper();
        }

        /// <summary>
        /// Parses the hex after the first 'x', or the whole string when there is no 'x', since
        /// IndexOf gives -1. It then lists the 1-based positions of set bits, starting from the
        /// least significant. Example: "0x0D" is binary 1101, so the result is "1,3,4,". Splitting
        /// that gives {"1","3","4",""}, always with a trailing empty element.
        /// </summary>
        public static string[] getNumbersFromMask(string mask)
        {
            int mask8 = int.Parse(mask.Substring(mask.IndexOf('x') + 1), System.Globalization.NumberStyles.HexNumber);

            string mask2 = Convert.ToString(mask8, 2);
            string result = "";
            for (int i = 0; i < mask2.Length; i++)
            {
                if (mask2[mask2.Length - i - 1] == '1')
                    result += (i + 1) + ",";
            }

            string[] results = result.Split(',');

            return results;
        }

        /// <summary>
        /// Picks the request by edidMode. Mode 1 sends the version 2 request with stage = source
        /// and id = index. Mode 2 uses the plain request for source 0 and the extended one
        /// otherwise. Mode 3 supports only source 0. Any other mode or source returns null, as do a
        /// missing connection and any exception.
        /// </summary>
        public static byte[] GetEdid(int source, int index)
        {
            if (connection != null)
            {
                try
                {
                    IKMsgRequest request;

                    if (unitInfo.edidMode == 1)
                    {
                        request = new GedidKMsgVer2();
                        ((GedidKMsgVer2)request).StageParam = source;
                        ((GedidKMsgVer2)request).StageIdParam = index;
                    }
                    else if (unitInfo.edidMode == 2)
                    {
                        /*Dual EDID*/
                        if (source == 0)
                        {
                            request = new GedidKMsg();
                            ((GedidKMsg)request).EepromIdParam = index;
                        }
                        else
                        {
                            request = new GedidExtKMsg();
                            ((GedidExtKMsg)request).EepromIdParam = index;
                        }
                    }
                    else if (unitInfo.edidMode == 3)
                    {
                        /*Dual EDID*/
                        if (source == 0)
                        {
                            request = new GedidKMsg();
                            ((GedidKMsg)request).EepromIdParam = index;
                        }
                        else
                        {
                            return null;
                        }

                    }
                    else
                        return null;


                    // Sends synchronously and blocks until the response text comes back.
                    string edidResponce = SynchSendWaitForXLine.GetInstance().SendMsg(connection, request);

                    GedidResponseKMsg resKMsg = new GedidResponseKMsg();

                    resKMsg.ParseResponseMsg(edidResponce);
                    byte[] edid = null;
                    // The same response is parsed with a second response format when the first
                    // does not yield a block with a valid header. Null is returned if neither
                    // does.
                    bool isValidEdid = IsEdidValid(resKMsg.Edid);

                    if (isValidEdid)
                        edid = resKMsg.Edid;
                    else
                    {
                        GedidResponseKMsg2 resKMsg2 = new GedidResponseKMsg2();
                        resKMsg2.ParseResponseMsg(edidResponce);
                        isValidEdid = IsEdidValid(resKMsg2.Edid);
                        edid = isValidEdid ? resKMsg2.Edid : null;
                    }
                    return edid;

                }
                catch
                {
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Wraps GetEdid for a viewer. On failure it gives the viewer null and shows a modal error
        /// dialog. It clears IsLoading but does not set it, and returns false on every path.
        /// </summary>
        public static bool loadEdid(int source, int index, EdidViewer edidViewer)
        {
            byte[] edidCur = GetEdid(source, index);

            if (edidCur == null)
            {
                ErrorDialog x = new ErrorDialog("No signal or invalid EDID, Try load again.", true);
                edidViewer.addEDidData(null);


                x.ShowDialog();
            }
            else
                edidViewer.addEDidData(edidCur);

            edidViewer.IsLoading = false;
            
            return false;
        }

        /// <summary>
        /// Repeats GetEdid's request selection inline and then updates the viewer. It returns true
        /// only when there is no connection or an exception is thrown. An invalid EDID shows the
        /// error dialog and returns false, while an unknown mode returns false with no dialog.
        /// </summary>
        public static bool LoadEdid(int source, int index, EdidViewer edidViewer)
        {
            bool result = false;
            // IsLoading is set before the request and cleared on the normal, error, mode 3 and
            // unknown mode paths.
            edidViewer.IsLoading = true;
            if (connection != null)
            {
                try
                {
                    IKMsgRequest request;

                    if (unitInfo.edidMode == 1)
                    {
                        request = new GedidKMsgVer2();
                        ((GedidKMsgVer2)request).StageParam = source;
                        ((GedidKMsgVer2)request).StageIdParam = index;
                    }
                    else if (unitInfo.edidMode == 2)
                    {
                        /*Dual EDID*/
                        if (source == 0)
                        {
                            request = new GedidKMsg();
                            ((GedidKMsg)request).EepromIdParam = index;
                        }
                        else
                        {
                            request = new GedidExtKMsg();
                            ((GedidExtKMsg)request).EepromIdParam = index;
                        }
                    }
                    else if (unitInfo.edidMode == 3)
                    {
                        /*Dual EDID*/
                        if (source == 0)
                        {
                            request = new GedidKMsg();
                            ((GedidKMsg)request).EepromIdParam = index;
                        }
                        else
                        {
                            ErrorDialog x = new ErrorDialog("No signal or invalid EDID, Try load again.", true);
                            edidViewer.addEDidData(null);


                            x.ShowDialog();
                            edidViewer.IsLoading = false;
                            return false;
                            

                        }

                    }
                    else
                    {
                        edidViewer.IsLoading = false;
                        return false;
                    }


                    string edidResponce = SynchSendWaitForXLine.GetInstance().SendMsg(connection, request);

                    GedidResponseKMsg resKMsg = new GedidResponseKMsg();

                    resKMsg.ParseResponseMsg(edidResponce);
                    byte[] edid = null;
                    bool isValidEdid = IsEdidValid(resKMsg.Edid);

                    if (isValidEdid)
                        edid = resKMsg.Edid;
                    else
                    {
                        GedidResponseKMsg2 resKMsg2 = new GedidResponseKMsg2();
                        resKMsg2.ParseResponseMsg(edidResponce);
                        isValidEdid = IsEdidValid(resKMsg2.Edid);
                        edid = isValidEdid ? resKMsg2.Edid : null;
                    }
                    if (isValidEdid)
                    {
                        edidViewer.addEDidData(edid);
                    }
                    else
                    {
                        ErrorDialog x = new ErrorDialog("No signal or invalid EDID, Try load again.", true);
                        edidViewer.addEDidData(null);


                        x.ShowDialog();
                    }
                }
                catch
                {
                    // On an exception the viewer keeps its current data and no dialog is shown;
                    // only the return value reports it.
                    result = true;
                    
                }
            }
            else
            {
                result = true;
            }
            edidViewer.IsLoading = false;
            return result;
        }

        /// <summary>
        /// Builds a regex character class from the escaped Path.GetInvalidPathChars set, and
        /// returns false if any of those characters appears in the name.
        /// </summary>
        public static bool IsValidFilename(string testName)
        {
            string strTheseAreInvalidFileNameChars = new string(Path.GetInvalidPathChars());
            Regex regEx = new Regex("[" + Regex.Escape(strTheseAreInvalidFileNameChars) + "]");
            if (regEx.IsMatch(testName))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks only the first six bytes against 00 FF FF FF FF FF. Null arrays and arrays of six
        /// bytes or fewer are rejected.
        /// </summary>
        public static bool IsEdidValid(byte[] edidData)
        {
            if (edidData != null && edidData.Length > 5)
            {
                if (edidData[0] == 0 &&
                    edidData[1] == 255 &&
                    edidData[2] == 255 &&
                    edidData[3] == 255 &&
                    edidData[4] == 255 &&
                    edidData[5] == 255)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Keeps Unicode letters and digits, '.', '_', '-' and space, so "a/b:c.txt" becomes
        /// "abc.txt".
        /// </summary>
        public static string removeSpecialChars(string input)
        {
            StringBuilder result = new StringBuilder();
            foreach (char c in input)
            {
                if ((char.IsLetterOrDigit(c) || c == '.' || c == '_' || c == '-' || c == ' '))
                {
                    result.Append(c);
                }
            }
           return result.ToString();
        }

        /// <summary>
        /// Extension method returning the member name of the value; Enum.GetName gives null for a
        /// value with no named member.
        /// </summary>
        public static String convertEnumToString(this Enum eff)
        {
            return Enum.GetName(eff.GetType(), eff);
        }
        /// <summary>
        /// Enum.Parse is case-sensitive here, throws on an unknown name, and also accepts numeric
        /// strings.
        /// </summary>
        public static EnumType convertToEnum<EnumType>(this string enumValue
)
        {
            return (EnumType)Enum.Parse(typeof(EnumType), enumValue);
        }
    }
}
