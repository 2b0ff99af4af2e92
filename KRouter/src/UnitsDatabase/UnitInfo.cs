/*
 * Describes a unit model as plain public fields with default values, plus a record type for a
 * single property command. UnitInfo holds two arrays of UnitPropertiesCommands, one for inputs and
 * one for outputs. Neither type has methods, so all behavior lies in whatever code reads these
 * fields.
 */
namespace KRouter.UnitsDatabase
{
    public class UnitInfo
    {
        #region Unit properties tab
        /// <summary>
        /// These arrays have no initializer, so they stay null until assigned and need a null check
        /// before iterating.
        /// </summary>
        public UnitPropertiesCommands[] inputPropertiesCommands;
        public UnitPropertiesCommands[] outputPropertiesCommands;
        #endregion

        #region Unit control tab
        public int driverVersion = 0;

        public string modelName = "UNKNOWN";
        /// <summary>
        /// Inputs and outputs both default to 16.
        /// </summary>
        public int inputs = 16;
        public int outputs = 16;
        public bool oneCommandIO = false;
        public bool ethernetSupported = true;
        public bool audioFollowVideo = true;
        public bool useAvCommand = true;
        public bool allowFirmwareUpdate = true;
        public bool outputVolume = false;
        /// <summary>
        /// Defaults to -1, which is below the 0 default of minOutputVolume.
        /// </summary>
        public int outputMicVolume = -1;
        public int minOutputVolume = 0;
        public int maxOutputVolume = 100;
        public int audioChannels = 0;
        public bool showSignalStatus = true;
        public bool showSignalLedStatus = true;
        public bool showSignalLedInputStatus = true;
        public bool showSignalLedOutputStatus = true;
        public bool showSignalDetailStatus = true;
        public bool videoSignalSupport = false;

        public int sendCommandWait = 0;
        public bool showGenLock = false;
        public bool genLockList = false;
        /// <summary>
        /// A single string that holds eight comma-separated entries by default, not an array.
        /// </summary>
        public string genLockListItems = "0,1,2,3,4,5,6,7";
        public int havePresets = 16;
        public bool havePatterns = false;
        public bool outputRoute = false;
        public bool haveInputZero = true;
        public bool useVideoMute = false;
        public bool haveSPDIF = false;
        public bool haveCustomResolutions = false;
        public bool haveKLinkData = false;

        public string outputVolumeCommand = "AUDLEVEL";

        public int edidMode = 0;
        public int edidDataMode = 0;
        public bool edidFormInput = true;
        public bool edidDefault = false;
        #endregion
    }

    public class UnitPropertiesCommands
    {
        /// <summary>
        /// These four start null, unlike the get and set command strings below, which start empty.
        /// </summary>
        public string properties = null;
        public string value = null;
        public string type = null;
        public string command = null;

        public bool useValueString = false;
        public string valueString0 = null;
        public string valueString1 = null;
        public string valueString2 = null;
        public string valueString3 = null;

        /// <summary>
        /// Unlike valueString0 to valueString3, which start null, this has a non-null default.
        /// </summary>
        public string valueStringDefault = "UNKNOWN";

        public string getCommand = "";
        public string getCommandValueFormat = "";
        public string getCommandResponse = "";

        public string setCommand = "";

        /// <summary>
        /// Both limits default to 0, a zero-width range until they are set.
        /// </summary>
        public int max = 0;
        public int min = 0;
        public string comboTitle1 = "Selection 1";
        /// <summary>
        /// Starts null, while comboTitle1 has a default label.
        /// </summary>
        public string comboTitle2 = null;
    }
}
