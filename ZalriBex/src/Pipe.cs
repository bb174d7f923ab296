/*
 * Runs two one-way local named pipes: an inbound server pipe read by a background loop, and an
 * outbound client pipe written by Send. The loop reads one byte at a time, turns each byte into a
 * command, and hands it to the constructor's callback through BackgroundWorker progress reports,
 * along with synthetic connected, disconnected and read-error commands. The loop runs only when a
 * callback is given; Send works either way. The reader thread and callers share the connected and
 * lastErr fields, and the pipes are rebuilt lazily after each reset.
 */
using System;
using System.IO.Pipes;
using System.Security.Principal;
using System.Security.AccessControl;
using System.ComponentModel;
using System.Diagnostics;

namespace ZalriBex
{
    public class Pipe
    {
        /// <summary>
        /// err is true only for the read-error report, which is the one report made with progress
        /// 1; data is either a received command or a connection-state notice.
        /// </summary>
        public delegate void ReceptionCallback(bool err, eIxrilorShutdownSrvcCmd data);

        public Data data;
        /// <summary>
        /// Holds the message of the last read exception and is cleared whenever a byte is
        /// delivered; it is written by the reader thread.
        /// </summary>
        public String lastErr;
        /// <summary>
        /// Set by the reader loop so that connect and disconnect notices fire once per transition
        /// rather than on every pass.
        /// </summary>
        public bool connected;

        private NamedPipeServerStream pipeIn;
        private NamedPipeClientStream pipeOut;
        private BackgroundWorker reader;
        private ReceptionCallback rcvdCallback;

        /// <summary>
        /// Without a callback no reader is started, so the inbound pipe is never created and only
        /// Send is usable.
        /// </summary>
        public Pipe(ReceptionCallback callback = null)
        {
            this.data = new Data();
            this.lastErr = "";
            this.connected = false;
            this.data.state = eIxrilorShutdownSrvcState.ASSS_PIPE_DISCONNECTED;
            rcvdCallback = callback;
            if (callback != null)
            {
                reader = new BackgroundWorker();
                reader.WorkerReportsProgress = true;
                reader.DoWork += new DoWorkEventHandler(reader_DoWork);
                reader.ProgressChanged += new ProgressChangedEventHandler(reader_ProgressChange);
                reader.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Never returns; each pass builds the server pipe if needed, reports a lost client, blocks
        /// until a client connects, then reads and reports a single byte.
        /// </summary>
        void reader_DoWork(object sender, DoWorkEventArgs e)
        {
            eIxrilorShutdownSrvcCmd data;

            while (true)
            {
                // The pipe is null on the first pass and after every ResetPipeIn; it is built
                // inbound only, for one instance, with 64-byte buffers.
                if (pipeIn == null)
                {
                    // Off Windows (Mono) pipe access rules throw and Message mode is not supported:
                    // the pipe is made with no security and in Byte mode there.
                    bool windows = Environment.OSVersion.Platform == PlatformID.Win32NT;
                    PipeSecurity ps = windows ? new PipeSecurity() : null;
                    if (windows)
                    {
                        // Users may read, write and create instances; the creator owner and SYSTEM
                        // get full control.
                        ps.AddAccessRule(new PipeAccessRule("Users",
                            PipeAccessRights.ReadWrite | PipeAccessRights.CreateNewInstance,
                            AccessControlType.Allow));
                        ps.AddAccessRule(new PipeAccessRule("CREATOR OWNER", PipeAccessRights.FullControl, AccessControlType.Allow));
                        ps.AddAccessRule(new PipeAccessRule("SYSTEM", PipeAccessRights.FullControl, AccessControlType.Allow));
                    }

                    /*              transmissionmode,
                                    options,
                                    inbuffersize,
                                    outbuffersize
                             */
                    pipeIn = new NamedPipeServerStream(
                        "IxrilorShutdownPipeA2S",
                        PipeDirection.In,
                        1,
                        windows ? PipeTransmissionMode.Message : PipeTransmissionMode.Byte,
                        PipeOptions.WriteThrough,
                        64,
                        64,
                        ps);
                }

                try
                {
                    // A client that dropped since the last pass is reported once, followed by a
                    // 100 ms pause before waiting again.
                    if (!pipeIn.IsConnected)
                        if (connected)
                        {
                            connected = false;
                            reader.ReportProgress(0, eIxrilorShutdownSrvcCmd.ASSC_PIPEDISCONNECTED);
                            System.Threading.Thread.Sleep(100);
                        }
                    // After a failed wait the pipe is null, so this condition throws
                    // NullReferenceException; the outer catch swallows it and the next pass builds
                    // a fresh pipe.
                    while (pipeIn.IsConnected == false)
                    {
                        try
                        {
                            if (!pipeIn.IsConnected)
                                pipeIn.WaitForConnection();
                        }
                        catch (Exception)
                        {
                            ResetPipeIn();
                        }
                    }
                    // Connected is reported only on the false-to-true transition.
                    if (!connected)
                        if (pipeIn.IsConnected)
                            reader.ReportProgress(0, eIxrilorShutdownSrvcCmd.ASSC_PIPECONNECTED);
                    connected = pipeIn.IsConnected;

                    try
                    {
                        // Each command is one byte, 0 to 255, cast directly to the enum; for
                        // example, byte 3 becomes the member whose value is 3.
                        int read = pipeIn.ReadByte();
                        // End of stream means the application has gone (on Mono IsConnected stays true)
                        if (read < 0) { ResetPipeIn(); continue; }
                        data = (eIxrilorShutdownSrvcCmd)read;
                        // Skips the report if the pipe was reset or the client left during the
                        // read.
                        if (pipeIn != null && pipeIn.IsConnected)
                        {
                            lastErr = "";
                            reader.ReportProgress(0, data);
                        }
                    }
                    catch (NullReferenceException)
                    {
                        // Do nothing
                    }
                    catch (Exception ex)
                    {
                        // A failure with the client gone counts as a disconnect; otherwise it is
                        // reported with progress 1, so the callback receives err true and lastErr
                        // holds the message.
                        if (pipeIn == null || !pipeIn.IsConnected)
                        {
                            connected = false;
                            reader.ReportProgress(0, eIxrilorShutdownSrvcCmd.ASSC_PIPEDISCONNECTED);
                        }
                        else
                        {
                            lastErr = ex.Message;
                            reader.ReportProgress(1, eIxrilorShutdownSrvcCmd.ASSC_PIPEREADERROR);
                        }
                    }
                 }
                catch (NullReferenceException)
                {
                    // Do nothing
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
        }

        private void reader_ProgressChange(object sender, ProgressChangedEventArgs e)
        {
            // Every ReportProgress call passes a command enum as UserState, so this cast holds;
            // progress 0 maps to err false and any other value maps to true.
            if(rcvdCallback != null)
                rcvdCallback((e.ProgressPercentage == 0) ? false : true, (eIxrilorShutdownSrvcCmd)e.UserState);
        }

        /// <summary>
        /// Makes at most two attempts. A connect timeout of 200 ms returns false at once without a
        /// second try, while a write failure drops the pipe and retries once on a new connection.
        /// Returns true as soon as the write completes.
        /// </summary>
        public bool Send(Data data)
        {
            // Try twice
            for (int i = 2; i != 0; --i)
            {
                if (pipeOut == null)
                {
                    ZalriBex.AddToLog(DateTime.Now.ToString() + " - Creating pipe out..." + Environment.NewLine, TraceEventType.Information, 0);
                    // Uses "." for the local machine; the client object is created once and reused
                    // until ResetPipeOut clears it.
                    pipeOut = new NamedPipeClientStream(".", "IxrilorShutdownPipeS2A", PipeDirection.Out, PipeOptions.WriteThrough);
                }
                if (!pipeOut.IsConnected)
                {
                    ZalriBex.AddToLog(DateTime.Now.ToString() + " - Connecting pipe out..." + Environment.NewLine, TraceEventType.Information, 0);
                    try
                    {
                        pipeOut.Connect(200);
                    }
                    catch (TimeoutException)
                    {
                        ZalriBex.AddToLog(DateTime.Now.ToString() + " - Failure!" + Environment.NewLine, TraceEventType.Information, 0);
                        return false;
                    }
                }

                try
                {
                    byte[] buf = data.ToBytes();
                    ZalriBex.AddToLog(DateTime.Now.ToString() + " - Writing pipe out..." + Environment.NewLine, TraceEventType.Information, 0);
                    // Writes exactly the first five bytes of the serialized data, so ToBytes must
                    // yield at least five bytes; otherwise Write throws, and the failure is
                    // handled like any other write error.
                    pipeOut.Write(buf, 0, 5);
                    ZalriBex.AddToLog(DateTime.Now.ToString() + " - Success!" + Environment.NewLine, TraceEventType.Information, 0);
                    return true;
                }
                catch (Exception)
                {
                    ResetPipeOut();
                }
            }
            ZalriBex.AddToLog(DateTime.Now.ToString() + " - Failure!" + Environment.NewLine, TraceEventType.Information, 0);
            return false;
       }

        /// <summary>
        /// Close and Dispose are each guarded so that a failure, or a null pipe, cannot stop the
        /// field from being cleared; a null field tells the reader loop to build a new pipe.
        /// </summary>
        private void ResetPipeIn()
        {
            try
            {
                pipeIn.Close();
            }
            catch (Exception)
            {
                // Nothing to do here
            }
            try
            {
                pipeIn.Dispose();
            }
            catch (Exception)
            {
                // Nothing to do here
            }
            pipeIn = null;
        }

        /// <summary>
        /// Clearing the field makes the next Send create and connect a fresh client.
        /// </summary>
        private void ResetPipeOut()
        {
            try
            {
                pipeOut.Close();
            }
            catch (Exception)
            {
                // Nothing to do here
            }
            try
            {
                pipeOut.Dispose();
            }
            catch (Exception)
            {
                // Nothing to do here
            }
            pipeOut = null;
        }

        private void ResetPipes()
        {
            ResetPipeOut();
            ResetPipeIn();
        }

    }
}
