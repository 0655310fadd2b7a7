/*
 * Drains two shared queues into two stream writers, repeating while PublicVar.systemEnable is
 * true. Each pass copies a queue under its lock, clears it, then writes the copy outside the lock
 * and sleeps 300 ms. Debug entries marked Show are also raised as a system message event. An
 * exception reaching SaveLog ends the loop.
 */
namespace ZalnoDor
{
    internal class savMsgLog
    {
        public void SaveLog()
        {
            // The flag is re-read before each pass, so clearing it stops the thread after the
            // current writes and sleeps.
            while (PublicVar.systemEnable)
            {
                try
                {
                    // The debug queue is handled before the trade queue, and each call sleeps 300
                    // ms, so one pass takes at least about 600 ms.
                    writeMessageLog(PublicVar.queDebugLog, PublicVar.swMessageLog);
                    writeTradeLog(PublicVar.tct.queTradeLog, PublicVar.swTradeLog);
                }
                catch (System.Threading.ThreadInterruptedException)
                {
                    break;
                }
                catch (System.Exception)
                {
                    break;
                }
            }
        }

        private void writeTradeLog(System.Collections.Queue qeu, System.IO.StreamWriter sw)
        {
            try
            {
                System.Collections.Queue queClone = new System.Collections.Queue();
                lock (qeu)
                {
                    // Cloning and clearing under one lock means the lock is held only for the
                    // copy, not during the writes.
                    queClone = (System.Collections.Queue)qeu.Clone();
                    qeu.Clear();
                }

                if (queClone.Count > 0)
                {
                    while (queClone.Count > 0)
                    {
                        string szData = queClone.Dequeue().ToString();
                        string msg = string.Format("{0}", szData);
                        sw.WriteLine(msg);
                    }
                }
                System.Threading.Thread.Sleep(300);
            }
            catch (System.Exception)
            {

            }
        }

        private void writeMessageLog(System.Collections.Queue qeu, System.IO.StreamWriter sw)
        {
            try
            {
                System.Collections.Queue queClone = new System.Collections.Queue();
                lock (qeu)
                {
                    queClone = (System.Collections.Queue)qeu.Clone();

                    qeu.Clear();
                }

                if (queClone.Count > 0)
                {
                    while (queClone.Count > 0)
                    {
                        // The cast expects every queued item to be a LogMessage; any other type
                        // throws, and the remaining copied entries are not written.
                        ixsaFen.LogMessage objLogMsg = (ixsaFen.LogMessage)queClone.Dequeue();
                        sw.WriteLine(objLogMsg.DebugMessage);
                        // Every entry's DebugMessage goes to the file, but only entries with Show
                        // set also send their DisplayMessage to the event.
                        if (objLogMsg.Show)
                            PublicVar.onFITSSystemMessageEvent(objLogMsg.DisplayMessage);
                    }

                }
                System.Threading.Thread.Sleep(300);
            }
            catch (System.Exception)
            {

            }

        }
    }
}
