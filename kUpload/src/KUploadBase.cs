/*
 * Runs one firmware upload as a fixed sequence on the calling thread: it checks the link, reads
 * the whole file into memory, sends LOAD and waits for READY, streams the bytes with progress
 * events, then sends UPGRADE. SetConnection and FileName must be set before Upload is called, and
 * knetId must be set too when knetDependent is true. Each return path of Upload raises one closing
 * event: FINISH_OK on success, or NO_CONNECTION, FINISH_ERROR or WRONG_CRC at the first step that
 * fails.
 */
using System;
using System.IO;
using SydaLia.Connections;

namespace KUploadBase
{
    /// <summary>
    /// Uploads a firmware file to the connected unit: #LOAD name,size (READY), the file in packets
    /// through Connection.SendFileWaitResponse, then #UPGRADE. Runs on its own thread (Upload) and
    /// reports through e_eventHasOcurred.
    /// </summary>
    public class KUploadBase
    {
        public enum EVENT_STATUS
        {
            STATUS_CHANGED,
            SUBSTATUS_CHANGED,
            TOTAL_BYTES_SENT,
            UPDATE_BYTES_SEND,
            FINISH_OK,
            FINISH_OK_NOT_RESET,
            FINISH_ERROR,
            WRONG_CRC,
            NO_CONNECTION,
            STATUS_FORMAT,
            STATUS_FORMAT_FINISH
        }

        public delegate void eventHasOcurredHandler(EVENT_STATUS status, string message);

        public event eventHasOcurredHandler e_eventHasOcurred;

        public string connectedModelName;
        /// <summary>
        /// Used only when knetDependent is true, and formatted with at least two digits: 5 gives
        /// "#05@" and 123 gives "#123@".
        /// </summary>
        public int knetId;
        public bool knetDependent;
        public string FileName { get; set; }

        private Connection connection;

        public void SetConnection(Connection connection)
        {
            this.connection = connection;
        }

        /// <summary>
        /// Handlers run synchronously on the thread that called Upload, and with no handler
        /// attached the event is dropped.
        /// </summary>
        private void raise(EVENT_STATUS status, string message)
        {
            if (e_eventHasOcurred != null)
                e_eventHasOcurred(status, message);
        }

        public void Upload()
        {
            if (connection == null || !connection.isConnected())
            {
                raise(EVENT_STATUS.NO_CONNECTION, "No Connection");
                return;
            }
            byte[] data;
            try
            {
                data = File.ReadAllBytes(FileName);
            }
            catch (Exception ex)
            {
                raise(EVENT_STATUS.FINISH_ERROR, ex.Message);
                return;
            }
            // K-Net units behind a gateway are addressed as #id@OPCODE
            string head = knetDependent ? "#" + knetId.ToString("00") + "@" : "#";

            raise(EVENT_STATUS.TOTAL_BYTES_SENT, data.Length.ToString());
            raise(EVENT_STATUS.UPDATE_BYTES_SEND, "0");
            raise(EVENT_STATUS.SUBSTATUS_CHANGED, "0%");
            raise(EVENT_STATUS.STATUS_CHANGED, "Uploading " + Path.GetFileName(FileName));

            // For knetId 5 with knetDependent set and a 1000-byte file fw.bin, this sends
            // "#05@LOAD fw.bin,1000\r". An empty reply is taken as a lost link rather than as a
            // refusal.
            string reply = connection.SendWaitResponse(head + "LOAD " + Path.GetFileName(FileName) + "," + data.Length + "\r", "LOAD");
            if (reply == "")
            {
                raise(EVENT_STATUS.NO_CONNECTION, "No Connection");
                return;
            }
            if (!reply.Contains("READY"))
            {
                raise(EVENT_STATUS.FINISH_ERROR, reply.Trim());
                return;
            }

            // The reply is upper-cased so the TIME OUT and ERR checks ignore case. Progress uses a
            // long product so that sent * 100 cannot overflow int on large files: 512 of 2048
            // bytes gives "25%".
            reply = connection.SendFileWaitResponse(data, sent =>
            {
                raise(EVENT_STATUS.UPDATE_BYTES_SEND, sent.ToString());
                raise(EVENT_STATUS.SUBSTATUS_CHANGED, (sent * 100L / data.Length) + "%");
            }).ToUpper();
            if (reply.Contains("TIME OUT") || reply == "")
            {
                raise(EVENT_STATUS.FINISH_ERROR, "Time out");
                return;
            }
            // The unit checks every packet's CRC; a refused transfer ends with ERR
            if (reply.Contains("ERR"))
            {
                raise(EVENT_STATUS.WRONG_CRC, reply.Trim());
                return;
            }
            raise(EVENT_STATUS.STATUS_CHANGED, "Upgrading " + connectedModelName);

            // A missing reply ends as FINISH_ERROR with an empty message, unlike the LOAD step,
            // where it reports NO_CONNECTION.
            reply = connection.SendWaitResponse(head + "UPGRADE\r", "UPGRADE");
            if (reply == "" || reply.Contains("ERR"))
            {
                raise(EVENT_STATUS.FINISH_ERROR, reply.Trim());
                return;
            }
            raise(EVENT_STATUS.FINISH_OK, "Upload Finished");
        }
    }
}
