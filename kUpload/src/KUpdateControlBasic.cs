/*
 * Wraps an uploader object in a small progress panel and turns its status callbacks into outcome
 * events for the host. A caller sets the connection and file, then calls initUpload, which runs
 * kUploadBase.Upload on a new thread. Each callback from that thread is posted onto the UI thread
 * before labels, the progress bar or the outcome event are touched. The reseted flag makes error
 * outcomes and the reset command happen once per run. SetConnection must come before initUpload,
 * because the success path sends through currentConnection.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using kUpload.Properties;
using KUploadBase;
using SydaLia.Connections;
using SydaLia;
using SydaLia.Parameters;

namespace kUpload
{
    public partial class KUpdateControlBasic : System.Windows.Forms.UserControl
    {
        public bool   EnableControl;       

        public bool unitConnected;
        private KUploadBase.KUploadBase kUploadBase;
        /// <summary>
        /// Kept so that after a successful upload the control can send the reset command and close
        /// the link.
        /// </summary>
        private Connection currentConnection;
        public bool showCRCError;

        /// <summary>
        /// Set once an error outcome has been raised or the reset command has been sent.
        /// initControl and SetConnection clear it; checkForEvents reads it so repeated failure
        /// callbacks raise only one error.
        /// </summary>
        public bool reseted;
        public int timeToWaitOnFinalize;

        public enum EVENT_STATUS
        {
            PROCCESS_OK,
            PROCCESS_CANCEL,
            PROCCESS_ERROR,
            UNIT_WAS_RESET
        }

        public delegate void eventHasOcurredHandler(KUpdateControlBasic.EVENT_STATUS status, string message);


        #region Public Functions ------------------------------------------------------

        /// <summary>
        /// Call before each new run, so a finish or failure left over from the last run does not
        /// hold back the next outcome.
        /// </summary>
        public void initControl(bool enabled)
        {
            //Reset Event
            reseted = false;
            progressBar1.Value = 0;
            lb_progress.Text = "Progress";
            lb_sendStatus.Text = "0%";
        }

        /// <summary>
        /// These three properties store nothing here; they read and write the uploader that the
        /// constructor creates.
        /// </summary>
        public string ConnectedModelName
        {
            set { kUploadBase.connectedModelName = value; }
            get { return kUploadBase.connectedModelName; }
        }

        public int KnetID
        {
            set { kUploadBase.knetId = value; }
            get { return  kUploadBase.knetId; }
        }

        public bool KnetIDEnabled
        {
            set { kUploadBase.knetDependent = value; }
            get { return kUploadBase.knetDependent; }
        }

        /// <summary>
        /// After FINISH_OK, true sends the reset command with Send and false with SendWaitResponse.
        /// </summary>
        public bool IsResetNoWait { get; set; }

        public KUpdateControlBasic()
        {
			InitializeComponent();
           
            kUploadBase = new KUploadBase.KUploadBase();
        }

        public void SetConnection(Connection connection)
        {

            currentConnection = connection;
            kUploadBase.SetConnection(connection);
            // The handler is added on every call, so each extra SetConnection call on one control
            // adds one more delivery of every callback.
            kUploadBase.e_eventHasOcurred += new KUploadBase.KUploadBase.eventHasOcurredHandler(kUploadBase_e_eventHasOcurred);

            reseted = false;
        }

        public void SetFile(string file)
        {
            // Only stored; Upload reads it when the thread starts.
            kUploadBase.FileName = file;
        }        

        #endregion Public Functions

        #region Private Functions

        /// <summary>
        /// Has the same signature as checkForEvents, so BeginInvoke can call it again on the UI
        /// thread.
        /// </summary>
        private delegate void checkForEventsDelegate(KUploadBase.KUploadBase.EVENT_STATUS status, string message);        

        
        private void checkForEvents(KUploadBase.KUploadBase.EVENT_STATUS status, string message)
        {
            //If Were Called outside main thread..                        
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the call and returns, so the upload thread does not wait for
                // the UI. The same method then runs on the UI thread, where InvokeRequired is
                // false.
                this.BeginInvoke(new checkForEventsDelegate(checkForEvents), new object[] { status, message });
            }
            else
            {
                //if it is same thread, go inside.
  
                switch (status)
                {
                    // A CRC mismatch reaches the host only as a generic error.
                    case KUploadBase.KUploadBase.EVENT_STATUS.WRONG_CRC:

                        if (!reseted)
                        {
                            eventHasOcurred(KUpdateControlBasic.EVENT_STATUS.PROCCESS_ERROR, "Unknown Error");                        
                            reseted = true;
                        }

                        break;

                    case KUploadBase.KUploadBase.EVENT_STATUS.SUBSTATUS_CHANGED : lb_sendStatus.Text = message;
                        break;

                    //change Status 
                    case KUploadBase.KUploadBase.EVENT_STATUS.STATUS_CHANGED: lb_progress.Text = message;
                        break;

                    //set Total file size
                    case KUploadBase.KUploadBase.EVENT_STATUS.TOTAL_BYTES_SENT: progressBar1.Maximum = int.Parse(message);
                        break;

                    // TOTAL_BYTES_SENT above sets Maximum from a decimal byte count. This sets
                    // Value, so with Maximum 20480 a message of "10240" fills half the bar.
                    case KUploadBase.KUploadBase.EVENT_STATUS.UPDATE_BYTES_SEND: progressBar1.Value = int.Parse(message);
                        break;

                    case KUploadBase.KUploadBase.EVENT_STATUS.FINISH_OK:

                        lb_progress.Text = "Upload Finished";                        

                        // Resets the unit only once per run, then closes the link.
                        if (!reseted)
                        {
                            if (IsResetNoWait)
                            {
                                currentConnection.Send("#RESET\r");
                            }
                            else
                            {
                                currentConnection.SendWaitResponse("#RESET\r");
                            }
                            // A UDP connection stays open after the reset.
                            if (currentConnection.getConnectionParams().connection_type != CONNECTION_TYPE.UDP)
                            {                                
                                currentConnection.Disconnect();
                            }
                            reseted = true;
                        }

                        // Raised even when reseted was already true, unlike the error cases.
                        eventHasOcurred(KUpdateControlBasic.EVENT_STATUS.PROCCESS_OK, "Upload Finished");
                        
                        break;                 

                    // Only changes the label: no reset command is sent and no outcome is raised.
                    case KUploadBase.KUploadBase.EVENT_STATUS.FINISH_OK_NOT_RESET:

                        lb_progress.Text = "Upload Finished";
                        break;

                    case KUploadBase.KUploadBase.EVENT_STATUS.FINISH_ERROR:

                        if (!reseted)
                        {

                            eventHasOcurred(KUpdateControlBasic.EVENT_STATUS.PROCCESS_ERROR, "Upload Error");
                            
                            reseted = true;
                        }

                        break;


                    // Has no reseted guard, so each such callback raises an error.
                    case KUploadBase.KUploadBase.EVENT_STATUS.NO_CONNECTION :

                        eventHasOcurred(KUpdateControlBasic.EVENT_STATUS.PROCCESS_ERROR, "No Connection");

                        break;

                    case KUploadBase.KUploadBase.EVENT_STATUS.STATUS_FORMAT :
                        lb_progress.Text = "Formating file system...";
                        break;

                    case KUploadBase.KUploadBase.EVENT_STATUS.STATUS_FORMAT_FINISH :
                        lb_progress.Text = "Format finished";
                        break;

                    // Any other status counts as an upload failure, raised once per run.
                    default :

                        if (!reseted)
                        {

                            eventHasOcurred(KUpdateControlBasic.EVENT_STATUS.PROCCESS_ERROR, "Upload Error");

                            reseted = true;
                        }
                        
                        break;
                    
                }
                  

            }
        }

        void kUploadBase_e_eventHasOcurred(KUploadBase.KUploadBase.EVENT_STATUS status, string message)
        {
            // Runs on the upload thread; checkForEvents moves the work to the UI thread.
            checkForEvents(status, message);
        }

        #endregion Private Functions        

        public void initUpload()
        {
            // A new Thread is a foreground thread by default. initUpload returns at once, and
            // progress arrives only through the callbacks.
            System.Threading.Thread newThread = new System.Threading.Thread(kUploadBase.Upload);
            newThread.Start();
        }

        #region User Control Events

        /// <summary>
        /// Fires when a status/Error has occurred.
        /// </summary>
        [Category("KUploadControlBase")]
        [Description("Fires when a event has ocurred.")]
        public event KUpdateControlBasic.eventHasOcurredHandler e_eventHasOcurred;

        /// <summary>
        /// Calls subscribers at once on the calling thread, which is the UI thread when the call
        /// comes from checkForEvents. With no subscribers nothing happens.
        /// </summary>
        public void eventHasOcurred(KUpdateControlBasic.EVENT_STATUS ev , string message)
        {
            if (e_eventHasOcurred != null)
                e_eventHasOcurred(ev, message);
        }


        #endregion
       
    }
}
