/*
 * Captures one log line with its sequence number, display flag and local time of creation, and
 * renders it either as a debug string or as a shorter display string.
 */
using System;

namespace ixsaFen
{
    public class LogMessage
    {
        public bool Show = false;
        public long SeqNo = 0;
        public string LogDateTime = "";
        public string Message = "";

        public LogMessage(bool show, long seq, string msg)
        { 
            this.Show       = show;
            this.SeqNo      = seq;
            // The timestamp is fixed when the object is built, not when it is later formatted.
            this.LogDateTime= DateTime.Now.ToString("HH:mm:ss.fff");
            this.Message    = msg;
        }

        public string DebugMessage
        {
            get
            {
                // The sequence is padded to at least six digits, e.g. 42 at 09:05:01.250 gives
                // "[000042]09:05:01.250|msg".
                return string.Format("[{0:000000}]{1}|{2}", this.SeqNo, this.LogDateTime, this.Message);
            }
        }

        public string DisplayMessage
        {
            get
            {
                return string.Format("{0}:{1}", this.LogDateTime, this.Message);
            }
        }
    }
}
