/*
 * Loads CAN signal definitions from a schema-checked XML file into a pick list, builds chart tabs
 * from the picked rows, and plots decoded values of received frames over a sliding time window.
 * Each tab also has a value table, and logging to CSV is optional. ReceiveData queues each frame
 * for one BackgroundWorker, which matches it by port and CAN ID against VxChartInfos and appends
 * it to seven index-aligned batch lists. A 200 ms timer drains up to 1000 batch entries per tick
 * into UpdateChartList, which decodes, plots, fills the tables and logs, reaching controls through
 * Invoke. Row i of dgvChartInfo and index i of every Pxml list describe the same attribute.
 */
using DNM_Utility;
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml.Schema;
using System.Xml;
using System.Xml.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms.DataVisualization.Charting;
using System.Diagnostics.Tracing;
using System.Security.Cryptography;
using static VxCAN_Utility_V1._0.VxChart;
using System.Drawing.Drawing2D;
using System.Timers;
using System.Management.Instrumentation;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;


namespace VxCAN_Utility_V1._0
{
    public partial class VxChart : Form
    {
        //If can use the debug discroptor, you don't need to needed to define this function
        [DllImport("kernel32.dll")]
        public static extern void OutputDebugString(string lpOutputString);

        /// <summary>
        /// Used only with WM_SETREDRAW, which turns window repainting off and on for one control;
        /// wParam carries the on or off flag and lParam is unused.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int wMsg, bool wParam, IntPtr lParam);
        // 定義 WM_SETREDRAW
        private const int WM_SETREDRAW = 11;

        // SuspendDrawing 方法
        private void SuspendDrawing(Control control)
        {
            // Stops Windows from repainting the control, so many point and cell updates can be
            // made without a repaint for each one. Reading Handle creates the window handle if the
            // control has none yet. Every call must be matched by ResumeDrawing, or the control
            // stays frozen on screen.
            SendMessage(control.Handle, WM_SETREDRAW, false, IntPtr.Zero);
        }

        // ResumeDrawing 方法
        private void ResumeDrawing(Control control)
        {
            // Turns repainting back on. Changes made while it was off were never painted, so the
            // Refresh on the next line is needed to show them.
            SendMessage(control.Handle, WM_SETREDRAW, true, IntPtr.Zero);
            // Forces an immediate repaint so the control catches up with everything changed while
            // redraw was off.
            control.Refresh();
        }

        //CAN information
        public Dictionary<byte, bool> IsVxCANPortActive = new Dictionary<byte, bool>();

        // XML tool instance
        public ParseXML Pxml = new ParseXML();

        //Variables for 每次準備緒出數據時，批次取出
        private List<VxChartInfo> VxChartInfos = new List<VxChartInfo>();
        /// <summary>
        /// Taken around changes to VxChartInfos and to the counters and Status entries inside each
        /// VxChartInfo. The worker holds it for its whole match loop, so a chart cannot be added or
        /// removed while a frame is being matched.
        /// </summary>
        private readonly object LockVxChartInfos = new object();
        private ulong EnqueueCount = 0;
        private ulong HasHandleQueue = 0;
        private string QueueStatus = "Status: Normal";
        private readonly object LockQueueStatus = new object();

        //Log variables
        private System.Timers.Timer StatusStripTimer;
        /// <summary>
        /// Folder picked by the user; enableLogToolStripMenuItem_Click refuses to start logging
        /// while this is still empty.
        /// </summary>
        private string LogFileRootPath = string.Empty;
        /// <summary>
        /// Full path of the CSV file now being written. Each enable, and each rollover past 300 MB
        /// in WriteLog, replaces it with a new file named after the local time.
        /// </summary>
        private string LogFilePath = string.Empty;
        /// <summary>
        /// WriteLog returns at once while this is false, so frames are still charted but nothing is
        /// written.
        /// </summary>
        private bool IsLogEnable = false;
        /// <summary>
        /// Taken both around each WriteLog call in UpdateChartList and again inside WriteLog. A
        /// Monitor lock can be re-entered by the thread that holds it, so the nesting does not
        /// block.
        /// </summary>
        private readonly object LockWriteLog = new object();

        private readonly object LockReceive = new object();

        //Variables for timeStamp when it is error
        private Dictionary<UInt16, DateTime> RxDateTimeComparisonDic = new Dictionary<UInt16, DateTime>();
        private Dictionary<UInt16, double> RxTimeStampComparisonDic = new Dictionary<UInt16, double>();

        //Lock when handle DataQueue
        private Queue<RxDataEventArgs> DataQueue = new Queue<RxDataEventArgs>();
        /// <summary>
        /// An AutoResetEvent releases one waiting thread per signal and then resets itself. Several
        /// Set calls made before the worker wakes count as one, which is why ProcessDataQueue
        /// signals itself again while items remain.
        /// </summary>
        private AutoResetEvent dataAvailableEvent = new AutoResetEvent(false);
        /// <summary>
        /// Holds the started workers so StopProcessing can request their cancellation.
        /// </summary>
        private List<BackgroundWorker> workers = new List<BackgroundWorker>();
        /// <summary>
        /// Lets OnTimedEvent skip a tick while the previous tick is still drawing.
        /// System.Timers.Timer ticks can overlap when drawing takes longer than 200 ms.
        /// </summary>
        private bool isProcessing = false;

        //Lock UpdateChart
        private readonly object LockChart = new object();
        /// <summary>
        /// Guards the seven batch lists, which the worker appends to and the timer drains, and also
        /// the isProcessing test-and-set at the start of OnTimedEvent.
        /// </summary>
        private readonly object LockUpdateChartList = new object();
        /// <summary>
        /// Held by OnTimedEvent around UpdateChartList, so at most one batch is drawn at a time.
        /// </summary>
        private readonly object LockIsStillProcessing = new object();
        /// <summary>
        /// Width of the visible chart window in milliseconds. UpdateChart drops points stamped
        /// earlier than now minus this value; the default 30000 keeps about the last 30 seconds.
        /// </summary>
        private uint ChartUpdateTimePeriod = 30000; // time span (ms)

        //Verify XML file
        private string gXmlFileName = "";
        /// <summary>
        /// Set to true at the start of each VerifyXMLFile call and cleared by ValidationCallBack on
        /// any validation event, so it ends up as that call's result.
        /// </summary>
        private Boolean IsVerifyXMLOK = true;

        //Lock UpdatChart
        private readonly object LockUpdateChart = new object();

        // Caculate Time
        private readonly object LockCalDateTime = new object();

        // SetDgvValue
        private readonly object LockSetDgvValue = new object();

        // Add attribute form
        private VxChart_Edit_Attribute VxChartAddAttributeForm;

        //Struct for VcanChartInfo
        private VxChartInfo InitStruct()
        {
            // Every per-attribute list starts empty, because GetChartInfo fills them with Add.
            // After filling, each list holds TotalAttributes entries and index i in every list
            // refers to the same attribute.
            VxChartInfo vxChartInfo = new VxChartInfo()
            {
                VxChartName = "",
                TotalAttributes = 0,
                ChartColors = new List<Color>(),
                dgvRowIndexs = new List<int>(),
                VxCANPorts = new List<byte>(),
                CANIDs = new List<uint>(),
                AttributeNames = new List<string>(),
                DataConvertToTypes = new List<string>(),
                Starts = new List<float>(),
                Maths = new List<string>(),
                Endians = new List<byte>(),
                Units = new List<string>(),
                PreTimeStamps = new List<double>(),
                PreTimeStampsX = new List<DateTime>(),
                ReceiveCounts = new List<ulong>(),
                HasHandleCounts = new List<ulong>(),
                Status = new List<byte>(),
            };
            return vxChartInfo;
        }

        //Remember to update all chart
        private List<VxChartInfo> VxChartInfosList = new List<VxChartInfo>();
        /// <summary>
        /// Together with VxChartInfosList above, these six lists form one queue split by field.
        /// Entry k of each list describes the same received frame matched to one chart attribute.
        /// ProcessDataQueue appends one element to all seven at once and OnTimedEvent removes the
        /// same front range from all seven, both under LockUpdateChartList, so the lists always
        /// have equal length.
        /// </summary>
        private List<int> VxChartInfoIndexList = new List<int>();
        private List<int> TargetIndexList = new List<int>();
        private List<byte> RxVxCANPortList = new List<byte>();
        private List<uint> RxIdList = new List<uint>();
        private List<byte[]> RxDataList = new List<byte[]>();
        private List<DateTime> RxDataTimeList = new List<DateTime>();
        private int ProcessDataQueuePreValueTest = -1;
        private int UpdateChartListPreValueTest = -1;
        private int RxDataConvertToUnsignedBytePreValueTest = -1;
        private int WriteLogPreValueTest = -1;

        /// <summary>
        /// Wires the receive and status events to this form's own handlers, starts the queue worker
        /// and starts the 200 ms drawing timer. Frames can be accepted as soon as the constructor
        /// returns.
        /// </summary>
        public VxChart()
        {
            InitializeComponent();
            this.Load += VxChart_Load;

            // The counter is a ushort so it can reach 256 and end the loop; a byte counter would
            // wrap from 255 back to 0 and never stop. The result is one entry for each key 0
            // through 255.
            for (ushort i = 0; i < 256; i++)
            {
                RxDateTimeComparisonDic.Add(i, DateTime.Now);
            }

            // The form subscribes to its own events, so ReceiveData → OnDataPassed →
            // VxChart_DataPassed, and ReceiveStatus → OnStatusPassed → VxChart_StatusPassed.
            DataPassed += VxChart_DataPassed;
            StatusPassed += VxChart_StatusPassed;
            // Closing the window only hides it (see Chart_FormClosing), so the worker, the timer
            // and any open charts keep running.
            this.FormClosing += Chart_FormClosing;

            // Multithread handle DataQueue
            DataQueue = new Queue<RxDataEventArgs>();
            // Recreated here before StartProcessing, because the worker waits on this event and
            // dequeues from DataQueue as soon as it starts.
            dataAvailableEvent = new AutoResetEvent(false);
            workers = new List<BackgroundWorker>();

            // A single worker, so frames are matched and appended to the batch lists in the order
            // they were queued.
            StartProcessing(1); // Start n threads to process data

            // Regularly updates the user interface
            StatusStripTimer = new System.Timers.Timer(200);
            // AutoReset keeps the timer firing every 200 ms instead of once. Elapsed runs on
            // thread-pool threads, not on the UI thread, which is why the drawing code uses
            // Invoke.
            StatusStripTimer.AutoReset = true; // Raise the event repeatedly
            StatusStripTimer.Enabled = true;
            // Each tick moves one batch from the shared lists to the charts; see OnTimedEvent.
            StatusStripTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTimedEvent);

        }

        /// <summary>
        /// Each worker runs ProcessDataQueue on a thread-pool thread until cancellation is
        /// requested. All workers share DataQueue and dataAvailableEvent, so a signal wakes only
        /// one of them.
        /// </summary>
        private void StartProcessing(int workerCount)
        {
            for (int i = 0; i < workerCount; i++)
            {
                BackgroundWorker worker = new BackgroundWorker();
                // Without this flag CancelAsync throws, so StopProcessing depends on it.
                worker.WorkerSupportsCancellation = true;
                worker.DoWork += ProcessDataQueue;
                workers.Add(worker);
                // Starts ProcessDataQueue right away; it blocks on dataAvailableEvent until the
                // first frame arrives.
                worker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Only requests cancellation. ProcessDataQueue checks CancellationPending after each wake,
        /// so a worker blocked in WaitOne leaves only after the next signal.
        /// </summary>
        private void StopProcessing()
        {
            foreach (var worker in workers)
            {
                if (worker.IsBusy)
                {
                    worker.CancelAsync();
                }
            }
        }
        /// <summary>
        /// Cancelling the close keeps the form object, its handlers and its charts alive, so the
        /// caller can Show it again with all state intact.
        /// </summary>
        private void Chart_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true; // 不關閉窗體
            this.Hide();     // 隱藏窗體
        }

        /// <summary>
        /// Runs on a timer thread every 200 ms and moves at most 1000 of the oldest batch entries
        /// into UpdateChartList. For example, with 2500 entries waiting, three ticks take 1000,
        /// 1000 and then 500. The entries are copied and removed under the batch lock, and drawing
        /// happens after the lock is released, so the worker can keep appending while the charts
        /// are updated.
        /// </summary>
        private void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            // The flag is tested and set under the batch lock, so two ticks that start together
            // cannot both take a batch.
            lock (LockUpdateChartList)
            {
                if (isProcessing) return; // 如果正在處理，跳過此次調用

                // Set inside the same lock as the test above, so only one tick can go on.
                isProcessing = true;
            }



            // These locals hide the fields of the same names; below, the `this.` prefix reaches
            // the shared fields and the bare names reach this tick's copies.
            List<VxChartInfo> VxChartInfosList = new List<VxChartInfo>();
            List<int> VxChartInfoIndexList = new List<int>();
            List<int> TargetIndexList = new List<int>();
            List<byte> RxVxCANPortList = new List<byte>();
            List<uint> RxIdList = new List<uint>();
            List<byte[]> RxDataList = new List<byte[]>();
            List<DateTime> RxDataTimeList = new List<DateTime>();
            // Caps one tick's work so a backlog is drawn over several ticks instead of holding the
            // UI thread in one long Invoke sequence.
            int MaxProcessDataCount = 1000;
            // Read before taking the lock. In this file the shared lists only shrink here and this
            // code runs on one tick at a time, so the count can only grow before GetRange and the
            // range stays valid.
            int ProcessDataCount = Math.Min(this.VxChartInfosList.Count, MaxProcessDataCount);
            try
            {
                // With nothing queued, no lists are copied and UpdateChartList is not called, so
                // no charts are touched during idle ticks.
                if (this.VxChartInfosList.Count > 0)
                {
                    lock (LockUpdateChartList)
                    {
                        // Copies are taken under the lock, so all seven lists are cut at the same
                        // count and stay aligned with each other.
                        VxChartInfosList = new List<VxChartInfo>(this.VxChartInfosList.GetRange(0, ProcessDataCount));
                        VxChartInfoIndexList = new List<int>(this.VxChartInfoIndexList.GetRange(0, ProcessDataCount));
                        TargetIndexList = new List<int>(this.TargetIndexList.GetRange(0, ProcessDataCount));
                        RxVxCANPortList = new List<byte>(this.RxVxCANPortList.GetRange(0, ProcessDataCount));
                        RxIdList = new List<uint>(this.RxIdList.GetRange(0, ProcessDataCount));
                        // Arrays are cloned again, so this tick's copies share no buffers with the
                        // shared list.
                        RxDataList = this.RxDataList.GetRange(0, ProcessDataCount).Select(item => (byte[])item.Clone()).ToList();
                        RxDataTimeList = new List<DateTime>(this.RxDataTimeList.GetRange(0, ProcessDataCount));

                        // *d) Remove the processed data from the original list
                        this.VxChartInfosList.RemoveRange(0, ProcessDataCount);
                        // The same front range is removed from all seven lists, keeping entry k of
                        // every list describing the same frame.
                        this.VxChartInfoIndexList.RemoveRange(0, ProcessDataCount);
                        this.TargetIndexList.RemoveRange(0, ProcessDataCount);
                        this.RxVxCANPortList.RemoveRange(0, ProcessDataCount);
                        this.RxIdList.RemoveRange(0, ProcessDataCount);
                        this.RxDataList.RemoveRange(0, ProcessDataCount);
                        this.RxDataTimeList.RemoveRange(0, ProcessDataCount);
                    }
                    // *f) Update Charts
                    lock (LockIsStillProcessing)
                    {
                        // Runs outside LockUpdateChartList, so the worker is not blocked while
                        // charts redraw. LockIsStillProcessing keeps two batches from being drawn
                        // at the same time.
                        UpdateChartList(VxChartInfosList, VxChartInfoIndexList, TargetIndexList, RxVxCANPortList, RxIdList, RxDataList, RxDataTimeList);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in copying or drawing is only logged; the entries already removed
                // are not put back.
                OutputDebugString($"OnTimedEvent: {ex.Message}");
                isProcessing = false;
            }
            finally
            {
                isProcessing = false; // 确保无论如何都会重置
            }

            isProcessing = false; // 重置标志
        }
        /// <summary>
        /// Checks that the first byte of each array counts up by one from the array before it,
        /// wrapping after 0xFF. For example, 05 then 06 passes, FF then 00 passes, and 05 then 07
        /// is logged. Each array needs at least one byte, and a list of zero or one arrays has no
        /// pairs to check.
        /// </summary>
        private void VerifyDataList(List<byte[]> dataListCopy, string FunctionName)
        {
            for (int i = 1; i < dataListCopy.Count; i++)
            {
                // After 0xFF the next first byte must be 0, because the byte cast in the next test
                // would also wrap 0xFF + 1 to 0.
                if ((dataListCopy[i - 1][0] == 0xFF) && (dataListCopy[i][0] != 0))
                {

                    // The mismatch is only written to the debugger output; the list is not
                    // changed.
                    OutputDebugString($"{FunctionName} Data Error: Pre: {BitConverter.ToString(dataListCopy[i - 1])}\r\nCur: {BitConverter.ToString(dataListCopy[i])}");
                }
                else if ((dataListCopy[i - 1][0] != 0xFF) && ((byte)(dataListCopy[i - 1][0] + 1) != dataListCopy[i][0]))
                {
                    OutputDebugString($"{FunctionName} Data Error: Pre: {BitConverter.ToString(dataListCopy[i - 1])}\r\nCur: {BitConverter.ToString(dataListCopy[i])}");
                }
            }
        }

        #region Event for passing data
        /// <summary>
        /// ReceiveData raises this event and the constructor subscribes VxChart_DataPassed to it,
        /// so every frame ends up in DataQueue.
        /// </summary>
        public event EventHandler<RxDataEventArgs> DataPassed;
        /// <summary>
        /// Rejects a missing argument object or a null data array before raising the event, so the
        /// worker never dequeues a frame without data. Any exception is logged and rethrown, and
        /// ReceiveData catches it.
        /// </summary>
        protected virtual void OnDataPassed(RxDataEventArgs e)
        {
            try
            {
                if (e == null)
                {
                    throw new ArgumentNullException(nameof(e), "EventArgs is null");
                }
                if (e.Data == null)
                {
                    // nameof(e.Data) yields just "Data". A zero-length array is let through
                    // despite the message text; only null is rejected.
                    throw new ArgumentException("Data cannot be null or empty", nameof(e.Data));
                }
                // The null-conditional call does nothing when no handler is attached.
                DataPassed?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                OutputDebugString($"OnDataPassed: {ex.Message}");
                // Rethrown to ReceiveData, which logs it again and returns normally, so a rejected
                // frame never reaches the caller as an exception.
                throw; // 可选择重新抛出异常，或进行其他处理
            }
        }

        // Method to receive data
        public void ReceiveData(byte vxCANPort, uint id, byte[] data, DateTime RxDateTime)
        {
            try
            {
                // Public entry point for one received frame. On the caller's thread it only builds
                // the event object, enqueues it and signals the worker. The array is stored by
                // reference until the worker clones it, so the caller should leave it unchanged
                // after this call.
                OnDataPassed(new RxDataEventArgs(vxCANPort, id, data, RxDateTime));
            }
            catch (Exception ex)
            {
                // Rejected frames are dropped with only a debug message; the caller gets no error.
                OutputDebugString($"ReceiveData: {ex.Message}");
            }
        }

        #endregion

        #region Event for passing status
        /// <summary>
        /// ReceiveStatus raises this event and the constructor subscribes VxChart_StatusPassed to
        /// it.
        /// </summary>
        public event EventHandler<VxCANStatusEventArgs> StatusPassed;
        protected virtual void OnStatusPassed(VxCANStatusEventArgs e)
        {
            StatusPassed?.Invoke(this, e);
        }

        // Method to receive status
        public void ReceiveStatus(byte vxCANPort, bool IsActive)
        {
            // Public entry point for a port opening or closing. Unlike frames, status changes are
            // handled at once on the caller's thread, with no queue.
            OnStatusPassed(new VxCANStatusEventArgs(vxCANPort, IsActive));
        }
        #endregion

        private void VxChart_Load(object sender, EventArgs e)
        {

        }

        // 讀取 XML
        private void tsbOpenXML_Click(object sender, EventArgs e)
        {
            // Flow: pick one file, refuse while any chart tab exists, clear Pxml and the pick
            // list, validate against the schema, parse, check names and math, then add one
            // pick-list row per attribute. Clearing happens before validation, so a rejected file
            // leaves the list empty.
            string[] filePaths = null;
            gXmlFileName = "";
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "XML files (*.xml)|*.xml";
                openFileDialog.FilterIndex = 2;
                openFileDialog.RestoreDirectory = true;
                openFileDialog.Multiselect = false;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // With Multiselect off, this array holds exactly the one chosen path.
                    filePaths = openFileDialog.FileNames;
                    //Prevent user from changing XML when chart is open
                    if (tabControl != null && tabControl.TabPages.Count > 0)
                    {
                        // Charts keep row indexes into dgvChartInfo and read Pxml by those
                        // indexes, so reloading while charts exist would point them at other
                        // attributes.
                        MessageBox.Show("It Seems that you are still using Chart.\nPlease close it ALL first.",
                            "VxChart Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    //Prevent mutilple selecting attributes then Saving or adding new attribute problem
                    if (Pxml != null)
                    {
                        // Clears every list from the previous file, and the grid is cleared just
                        // after, so row i and Pxml index i start aligned again.
                        Pxml.ResetAll();
                    }
                    dgvChartInfo.Rows.Clear();
                }
            }
            // Still null when the dialog was cancelled; in that case nothing has been cleared
            // either.
            if (filePaths == null)
                return;

            // Stored before validation because AnalyzeXMLError reopens this file by name to show
            // the failing line.
            gXmlFileName = filePaths[0];
            //set gxmlFileName to XML file global parameter for Adding or Delete attribute
            if (!VerifyXMLFile(filePaths[0]))
            {
                return;
            }
            OutputDebugString($"Selected XML file: {filePaths[0]}");
            // Parsing only happens after schema validation has passed, so ReadXML sees values the
            // schema accepts.
            Pxml.SetFilePath(filePaths[0]);
            Pxml.ReadXML();
            if (!Pxml.VerifyAttributeName())
            {
                // On a failed name check the parsed lists are cleared again, so Pxml never holds a
                // half-loaded file.
                MessageBox.Show(Pxml.GetErrMSG(), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Pxml.ResetAll();
                return;
            }

            // VerifyMathALL checks the math expression of every attribute; on failure everything
            // is cleared, as with the name check.
            if (!Pxml.VerifyMathALL())
            {
                MessageBox.Show(Pxml.GetErrMSG(), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Pxml.ResetAll();
                return;
            }
            // i is both the grid row index and the Pxml index, which keeps the row i ↔ Pxml index
            // i rule.
            int i = 0;
            foreach (var VxCANPort in Pxml.VxCANPort)
            {
                // .Value on a nullable byte throws if the port entry is null.
                byte value = VxCANPort.Value; // 明確處理可為空的整數
                // A new Random is seeded from the current tick count, cut to int, for each row.
                // Rows created within the same clock tick get the same seed and therefore the same
                // color.
                System.Random rnd = new System.Random((int)DateTime.Now.Ticks);
                Color AppliedRandColor = Color.FromArgb(rnd.Next(256), rnd.Next(256), rnd.Next(256));

                // The row is added empty and its cells are filled by index i, which matches the
                // new row because the grid was cleared before this loop.
                dgvChartInfo.Rows.Add();
                // Setting the checkbox to false here means IsAnyVxCANPortChecked and GetChartInfo
                // can cast its value to bool without a null check.
                dgvChartInfo.Rows[i].Cells["dgvCheckBox"].Value = false;
                dgvChartInfo.Rows[i].Cells["dgvVxCANPort"].Value = Pxml.VxCANPort[i];
                dgvChartInfo.Rows[i].Cells["dgvAttributeName"].Value = Pxml.AttributeName[i];
                // The color is kept in the cell style; GetChartInfo later copies it into the
                // chart's series color.
                dgvChartInfo.Rows[i].Cells["dgvColor"].Style.BackColor = AppliedRandColor;
                dgvChartInfo.Rows[i].Cells["dgvDelete"].ToolTipText = "Delete";
                // Three cases: a port known to be active gets an editable checkbox on a white row;
                // a port known to be inactive, or never reported at all, gets a read-only checkbox
                // on a gray row. A row stays unselectable until ReceiveStatus reports its port as
                // active.
                if (IsVxCANPortActive.ContainsKey(Pxml.VxCANPort[i].Value) && IsVxCANPortActive[Pxml.VxCANPort[i].Value])
                {
                    dgvChartInfo.Rows[i].Cells["dgvCheckBox"].ReadOnly = false;
                    dgvChartInfo.Rows[i].DefaultCellStyle.BackColor = Color.White;
                }
                else if (IsVxCANPortActive.ContainsKey(Pxml.VxCANPort[i].Value) && !IsVxCANPortActive[Pxml.VxCANPort[i].Value])
                {
                    dgvChartInfo.Rows[i].Cells["dgvCheckBox"].ReadOnly = true;
                    dgvChartInfo.Rows[i].DefaultCellStyle.BackColor = Color.LightGray;
                }
                else
                {
                    dgvChartInfo.Rows[i].Cells["dgvCheckBox"].ReadOnly = true;
                    dgvChartInfo.Rows[i].DefaultCellStyle.BackColor = Color.LightGray;
                }

                i++;
                // Waits 1 ms so the tick count has a chance to move before the next row's Random
                // seed is taken.
                System.Threading.Thread.Sleep(1);
            }
        }

        //Save XML with all Attributes
        private void tsbSaveXML_Click(object sender, EventArgs e)
        {
            // The grid and the Pxml lists hold the same count, so an empty grid means there is
            // nothing to write.
            if (dgvChartInfo.Rows.Count == 0)
            {
                MessageBox.Show("No attribute exist!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "XML files (*.xml)|*.xml";
                saveFileDialog.Title = "儲存成 XML";

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The XML text is built by hand, one Attribute element per Pxml index, in the
                    // element order written below.
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("<?xml version=\"1.0\" encoding=\"utf-16\"?>");
                    sb.AppendLine("<DeviceConfiguration xmlns=\"http://tempuri.org/XMLSchema1.0.xsd\">");
                    sb.AppendLine("<DataAttributes>");
                    // Iterates the Pxml lists rather than the grid rows; both are in the same
                    // order, so the file lists attributes as the grid shows them.
                    for (int i = 0; i < Pxml.VxCANPort.Count; i++)
                    {
                        sb.AppendLine("<Attribute>");
                        // Interpolating a nullable byte writes an empty string when the value is
                        // null.
                        sb.AppendLine($"<VxCANPort>{Pxml.VxCANPort[i]}</VxCANPort>");
                        sb.AppendLine("<CANID>" + Pxml.CANID[i] + "</CANID>");
                        // Name, Math and Unit pass through SecurityElement.Escape, which turns
                        // characters such as < and & into entities. The other fields are written
                        // as they are stored.
                        sb.AppendLine("<Name>" + System.Security.SecurityElement.Escape(Pxml.AttributeName[i]) + "</Name>");
                        sb.AppendLine("<DataConvertToType>" + Pxml.DataConvertToType[i] + "</DataConvertToType>");
                        sb.AppendLine($"<Start>{Pxml.Start[i]}</Start>");
                        sb.AppendLine("<Endian>" + Pxml.Endian[i] + "</Endian>");
                        sb.AppendLine("<Math>" + System.Security.SecurityElement.Escape(Pxml.Math[i]) + "</Math>");
                        sb.AppendLine("<Unit>" + System.Security.SecurityElement.Escape(Pxml.Unit[i]) + "</Unit>");
                        sb.AppendLine("</Attribute>");
                    }
                    sb.AppendLine("</DataAttributes>");
                    sb.AppendLine("</DeviceConfiguration>");
                    try
                    {
                        // File.WriteAllText replaces any existing file of that name.
                        File.WriteAllText(saveFileDialog.FileName, sb.ToString(), Encoding.UTF8);
                        MessageBox.Show($"XML save succeffully", "Save success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex)
                    {
                        // Write failures, such as a locked or read-only file, are shown to the
                        // user; nothing else changes.
                        MessageBox.Show("Save Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void tstbTimePeriod_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and Backspace pass through typing. Pasted text is not filtered here,
            // which is why tsbSetTimePeriod_Click parses the text again.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }
        }
        // Set Chart Update Time period
        private void tsbSetTimePeriod_Click(object sender, EventArgs e)
        {
            // Empty text, or text that is not a whole number of milliseconds that fits, sets nothing.
            if (uint.TryParse(tstbTimePeriod.Text, out uint Period))
            {
                // Takes effect on the next UpdateChart call. Each series trims its old points only
                // when its next point is added, so a series that receives nothing keeps its old
                // window until then. For example, 5000 keeps about the last 5 seconds.
                ChartUpdateTimePeriod = Period;
                MessageBox.Show($"Set Chart Time Period Success.", "VxChart", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        // Open the form to add a new attribute
        private void tsbAddAttribute_Click(object sender, EventArgs e)
        {
            // 检查是否已经存在该类型的子窗体
            if (VxChartAddAttributeForm == null || VxChartAddAttributeForm.IsDisposed)
            {
                // Only one add form exists at a time; a second click brings the existing form
                // forward.
                VxChartAddAttributeForm = new VxChart_Edit_Attribute();
                // When the add form raises AddAttributeSelected, edit_AddAttributeSetting appends
                // the attribute to Pxml and adds its grid row.
                VxChartAddAttributeForm.AddAttributeSelected += edit_AddAttributeSetting;
                VxChartAddAttributeForm.FormClosed += VxChartAddAttributeForm_FormClosed;
                // Show, not ShowDialog, so the main form stays usable while attributes are
                // entered.
                VxChartAddAttributeForm.Show();
            }
            else
            {
                // 如果子窗體已經存在，將其置於最前
                if (VxChartAddAttributeForm.WindowState == FormWindowState.Minimized)
                {
                    // A minimized form would not appear on BringToFront alone, so it is restored
                    // first.
                    VxChartAddAttributeForm.WindowState = FormWindowState.Normal;
                }
                VxChartAddAttributeForm.BringToFront();
            }
        }
        /// <summary>
        /// Clearing the field lets the next Add Attribute click create a new form instead of using
        /// a disposed one.
        /// </summary>
        private void VxChartAddAttributeForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 在窗體關閉後將子窗體設置為 null，以便下次可以重新打開
            VxChartAddAttributeForm = null;
        }
        // Add Attribute to dgvChartInfo
        private void edit_AddAttributeSetting(object sender, VxChart_Add_AttributeEventArgs e)
        {
            // float.Parse uses the current culture and throws FormatException for text that is not
            // a number. That happens before any list is changed.
            float result = float.Parse(e.Start);
            OutputDebugString($"VxCANPort: {e.VxCANPort}, CANID: {e.CANID}, AttributeName: {e.AttributeName}, DataConvertToType: {e.DataConvertToType}, Start: {result}, Endian: {e.Endian}, Math: {e.Math}, Unit: {e.Unit}");
            #region Add Attribute
            // The count before the append is the index the new attribute will take in every Pxml
            // list, which the rollbacks below use.
            int index = Pxml.VxCANPort.Count;

            // Convert.ToByte throws for text outside 0 to 255. Since this is the first Add, a
            // throw here leaves every list unchanged.
            Pxml.VxCANPort.Add(Convert.ToByte(e.VxCANPort));
            Pxml.CANID.Add(e.CANID);
            Pxml.AttributeName.Add(e.AttributeName);
            Pxml.DataConvertToType.Add(e.DataConvertToType);
            Pxml.Start.Add(result);
            Pxml.Endian.Add(e.Endian);
            Pxml.Math.Add(e.Math);
            Pxml.Unit.Add(e.Unit);
            // The name check runs after the append, so it sees the new name together with all
            // existing names.
            if (!Pxml.VerifyAttributeName())
            {
                MessageBox.Show(Pxml.GetErrMSG(), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The entry at index is removed from all eight lists, so the lists keep the same
                // length and stay aligned.
                Pxml.VxCANPort.RemoveAt(index);
                Pxml.CANID.RemoveAt(index);
                Pxml.AttributeName.RemoveAt(index);
                Pxml.DataConvertToType.RemoveAt(index);
                Pxml.Start.RemoveAt(index);
                Pxml.Endian.RemoveAt(index);
                Pxml.Math.RemoveAt(index);
                Pxml.Unit.RemoveAt(index);
                return;
            }
            VxMathCal VxCal = new VxMathCal();
            // This method shows no message when the math check fails; it only rolls back.
            if (!VxCal.VerifyMath(e.Math))
            {
                Pxml.VxCANPort.RemoveAt(index);
                Pxml.CANID.RemoveAt(index);
                Pxml.AttributeName.RemoveAt(index);
                Pxml.DataConvertToType.RemoveAt(index);
                Pxml.Start.RemoveAt(index);
                Pxml.Endian.RemoveAt(index);
                Pxml.Math.RemoveAt(index);
                Pxml.Unit.RemoveAt(index);
                return;
            }
            System.Random rnd = new System.Random((int)System.DateTime.Now.Ticks);
            Color AppliedRandColor = Color.FromArgb(rnd.Next(256), rnd.Next(256), rnd.Next(256));
            // The grid and the Pxml lists had the same count before the append, so the new last
            // row index equals index and reads the just-added Pxml entry.
            dgvChartInfo.Rows.Add();
            int newIndex = dgvChartInfo.Rows.Count - 1;
            dgvChartInfo.Rows[newIndex].Cells["dgvCheckBox"].Value = false;
            dgvChartInfo.Rows[newIndex].Cells["dgvVxCANPort"].Value = Pxml.VxCANPort[newIndex];
            dgvChartInfo.Rows[newIndex].Cells["dgvAttributeName"].Value = Pxml.AttributeName[newIndex];
            dgvChartInfo.Rows[newIndex].Cells["dgvColor"].Style.BackColor = AppliedRandColor;
            dgvChartInfo.Rows[newIndex].Cells["dgvDelete"].ToolTipText = "Delete";
            // Same three-way port rule as in tsbOpenXML_Click: only a port already known to be
            // active gives an editable checkbox.
            if (IsVxCANPortActive.ContainsKey(Pxml.VxCANPort[newIndex].Value) && IsVxCANPortActive[Pxml.VxCANPort[newIndex].Value])
            {
                dgvChartInfo.Rows[newIndex].Cells["dgvCheckBox"].ReadOnly = false;
                dgvChartInfo.Rows[newIndex].DefaultCellStyle.BackColor = Color.White;
            }
            else if (IsVxCANPortActive.ContainsKey(Pxml.VxCANPort[newIndex].Value) && !IsVxCANPortActive[Pxml.VxCANPort[newIndex].Value])
            {
                dgvChartInfo.Rows[newIndex].Cells["dgvCheckBox"].ReadOnly = true;
                dgvChartInfo.Rows[newIndex].DefaultCellStyle.BackColor = Color.LightGray;
            }
            else
            {
                dgvChartInfo.Rows[newIndex].Cells["dgvCheckBox"].ReadOnly = true;
                dgvChartInfo.Rows[newIndex].DefaultCellStyle.BackColor = Color.LightGray;
            }
            // Reached only when both checks passed and the row exists.
            MessageBox.Show("Add " + Pxml.AttributeName[newIndex] + " success.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            #endregion
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            // Works on the selected tab, whose toolbar holds this button. Clearing empties every
            // series, sets the table's value cells back to "0" and resets the counters of every
            // attribute whose name matched a cleared series. Counters are matched by name across
            // all charts, so an attribute of the same name in another chart is reset too.
            List<string> TotalAttName = new List<string>();
            TabPage selectedTabPage = tabControl.SelectedTab;
            try
            {
                foreach (var control in selectedTabPage.Controls)
                {
                    if (control is Chart chart)
                    {
                        foreach (var series in chart.Series)
                        {
                            // Collects the series names, since series names equal attribute names
                            // and the counter reset below finds attributes by name.
                            series.Points.Clear();
                            TotalAttName.Add(series.Name);
                        }
                    }

                    if (control is DataGridView dgv)
                    {
                        foreach (DataGridViewRow row in dgv.Rows)
                        {
                            // ConvertedData and Value are reset on every row, including rows of
                            // closed ports.
                            row.Cells["ConvertedData"].Value = "0";
                            row.Cells["Value"].Value = "0";
                            // The Receive cell can hold an int, a ulong count or the port-closed
                            // text; ToString handles each. Rows showing the port-closed marker
                            // keep it, so a closed port still reads as closed after a clear.
                            if (row.Cells["Receive"].Value.ToString() != "VxCANPort Close")
                            {
                                row.Cells["Receive"].Value = "0";
                            }
                        }
                    }
                }
                foreach (var vxChartInfo in VxChartInfos)
                {
                    foreach (var name in TotalAttName)
                    {
                        for (int i = 0; i < vxChartInfo.TotalAttributes; i++)
                        {
                            if (vxChartInfo.AttributeNames[i] == name)
                            {
                                lock (LockVxChartInfos)
                                {
                                    // HasHandleCounts feeds the Receive column through
                                    // SetDgvValue, so after a clear the column counts again from
                                    // 1.
                                    vxChartInfo.ReceiveCounts[i] = 0;
                                    vxChartInfo.HasHandleCounts[i] = 0;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OutputDebugString($"tsbClear_Click: {ex.Message}");
            }
        }
        private void tsbClose_Click(object sender, EventArgs e)
        {
            // The whole form is disabled while the confirm dialog is open and enabled again on
            // each exit path below.
            this.Enabled = false;
            TabPage selectedTabPage = tabControl.SelectedTab;
            // Cancel keeps the tab; OK goes on to close it.
            if (MessageBox.Show("Yor are Closing [" + selectedTabPage.Text + "]\nPress Yes to continue", "VxChart Alart", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
            {
                this.Enabled = true;
                return;
            }

            foreach (var item in VxChartInfos)
            {
                OutputDebugString("vxChartInfos.VxChartName: " + item.VxChartName);
            }
            try
            {
                // Found by name, so a chart whose rows all show the port-closed marker is removed too.
                VxChartInfo vxChartInfoTemp = VxChartInfos.Find(v => v.VxChartName == selectedTabPage.Text);
                // For each table row whose port is still open, the chart's pick-list rows are
                // unchecked and unlocked, except for attributes marked 2 (port closed). Their port
                // is down, so their rows stay gray and read-only.
                foreach (Control control in selectedTabPage.Controls)
                {
                    if (control is DataGridView dgv)
                    {
                        foreach (DataGridViewRow row in dgv.Rows)
                        {
                            if (row.Cells["Receive"].Value.ToString() != "VxCANPort Close")
                            {
                                foreach (VxChartInfo vxChartInfo in VxChartInfos)
                                {
                                    if (vxChartInfo.VxChartName == selectedTabPage.Text)
                                    {
                                        int total = vxChartInfo.TotalAttributes;
                                        for (int i = 0; i < total; i++)
                                        {
                                            if (vxChartInfo.Status[i] != 2)
                                            {
                                                // dgvRowIndexs points back into dgvChartInfo.
                                                // dgvChartInfo_CellClick keeps these indexes current
                                                // when an earlier row is deleted.
                                                int vxRow = vxChartInfo.dgvRowIndexs[i];
                                                dgvChartInfo.Rows[vxRow].Cells["dgvCheckBox"].Value = false;
                                                dgvChartInfo.Rows[vxRow].Cells["dgvCheckBox"].ReadOnly = false;
                                                dgvChartInfo.Rows[vxRow].DefaultCellStyle.BackColor = Color.White;
                                            }
                                        }
                                        vxChartInfoTemp = vxChartInfo;
                                        // Chart names are unique among tabs, so the first name
                                        // match is the only one.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // The tab is removed before the chart info. If a batch entry for this chart is
                // drawn in between, UpdateChartList finds no tab and stops that batch before using
                // the info.
                tabControl.TabPages.Remove(selectedTabPage);
                lock (LockVxChartInfos)
                {
                    // From now on the worker no longer matches frames to this chart. Removing a
                    // null, when no info was found, leaves the list unchanged.
                    VxChartInfos.Remove(vxChartInfoTemp);
                }
                this.Enabled = true;
            }
            catch (Exception ex)
            {
                this.Enabled = true;
                // On any failure the form is enabled again so it does not stay locked.
                OutputDebugString($"tsbClose_Click: {ex.Message}");
            }
        }

        private void tsbStart_Click(object sender, EventArgs e)
        {
            // Sets Status to 1 for every attribute of the chart named like the selected tab, so
            // the worker queues their frames again. Attributes marked 2 are left as they are. The
            // row loops only repeat the same assignment once per table row.
            TabPage selectedTabPage = tabControl.SelectedTab;
            try
            {
                foreach (Control control in selectedTabPage.Controls)
                {
                    if (control is DataGridView dgv)
                    {
                        foreach (DataGridViewRow row in dgv.Rows)
                        {

                            foreach (var vxChartInfo in VxChartInfos)
                            {
                                if (vxChartInfo.VxChartName == selectedTabPage.Text)
                                {
                                    int total = vxChartInfo.TotalAttributes;
                                    for (int i = 0; i < total; i++)
                                    {
                                        lock (LockVxChartInfos)
                                        {
                                            // Status codes as used in this file: 0 paused by the
                                            // user, 1 queued and drawn, 2 port closed. Only 1
                                            // passes the worker's match.
                                            if (vxChartInfo.Status[i] != 2)
                                            {
                                                vxChartInfo.Status[i] = 1;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OutputDebugString($"tsbStart_Click: {ex.Message}");
            }
        }
        private void tsbPause_Click(object sender, EventArgs e)
        {
            // Mirror of tsbStart_Click: sets Status to 0 for every attribute of the selected chart
            // that is not marked 2, so the worker stops queuing them. Points already in the batch
            // lists are still drawn.
            TabPage selectedTabPage = tabControl.SelectedTab;
            try
            {
                foreach (Control control in selectedTabPage.Controls)
                {
                    if (control is DataGridView dgv)
                    {
                        foreach (DataGridViewRow row in dgv.Rows)
                        {
                            foreach (var vxChartInfo in VxChartInfos)
                            {
                                if (vxChartInfo.VxChartName == selectedTabPage.Text)
                                {
                                    int total = vxChartInfo.TotalAttributes;
                                    for (int i = 0; i < total; i++)
                                    {
                                        if (vxChartInfo.Status[i] != 2)
                                        {
                                            lock (LockVxChartInfos)
                                            {
                                                // Status 0 fails the worker's Status == 1 test, so
                                                // frames for this attribute are dropped while
                                                // paused.
                                                vxChartInfo.Status[i] = 0;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OutputDebugString($"tsbStop_Click: {ex.Message}");
            }
        }

        //Change Chart Type
        private void tscChartType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Applies the chosen chart type to every series of the selected tab only. Other tabs
            // keep their own types.
            if (sender is ToolStripComboBox comboBox)
            {
                try
                {
                    int selectedIndex = comboBox.SelectedIndex; // 獲取選中的索引
                    string selectedItem = comboBox.SelectedItem.ToString(); // 獲取選中的項

                    // 在這裡處理選中的事件
                    OutputDebugString($"Selected Index: {selectedIndex}, Selected Item: {selectedItem}");

                    TabPage selectedTabPage = tabControl.SelectedTab;
                    // Indexes follow the order of the items added in pbAddChart_Click: 0 Line, 1
                    // Area, 2 Point, 3 Bar, 4 Column. Any other index changes nothing.
                    switch (selectedIndex)
                    {
                        case 0:
                            foreach (Control control in selectedTabPage.Controls)
                            {
                                if (control is Chart chart)
                                {
                                    foreach (var series in chart.Series)
                                    {
                                        series.ChartType = SeriesChartType.Line;
                                    }
                                }
                            }
                            break;
                        case 1:
                            foreach (Control control in selectedTabPage.Controls)
                            {
                                if (control is Chart chart)
                                {
                                    foreach (var series in chart.Series)
                                    {
                                        series.ChartType = SeriesChartType.Area;
                                    }
                                }
                            }
                            break;
                        case 2:
                            foreach (Control control in selectedTabPage.Controls)
                            {
                                if (control is Chart chart)
                                {
                                    foreach (var series in chart.Series)
                                    {
                                        series.ChartType = SeriesChartType.Point;
                                    }
                                }
                            }
                            break;
                        case 3:
                            foreach (Control control in selectedTabPage.Controls)
                            {
                                if (control is Chart chart)
                                {
                                    foreach (var series in chart.Series)
                                    {
                                        series.ChartType = SeriesChartType.Bar;
                                    }
                                }
                            }
                            break;
                        case 4:
                            foreach (Control control in selectedTabPage.Controls)
                            {
                                if (control is Chart chart)
                                {
                                    foreach (var series in chart.Series)
                                    {
                                        series.ChartType = SeriesChartType.Column;
                                    }
                                }
                            }
                            break;
                    }
                    this.ActiveControl = null;
                }
                catch (Exception ex)
                {
                    OutputDebugString($"tscChartType_SelectedIndexChanged: {ex.Message}");
                }
            }
        }

        //Set path for Log and enable log funciotn
        private void setLogFilePathToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Choosing a folder starts logging at once in a new file; cancelling leaves both the
            // old folder and the logging state as they were.
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            folderBrowserDialog.Description = "Select log path";
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                LogFileRootPath = folderBrowserDialog.SelectedPath;
                OutputDebugString("Select log path: " + LogFileRootPath);
                // Calls the enable handler directly, so a file is created and the menu items are
                // updated exactly as if Enable had been clicked.
                enableLogToolStripMenuItem_Click(this, EventArgs.Empty);
            }
            else
            {
                OutputDebugString("未選擇任何資料夾。");
            }
        }

        //Enable Log function
        private void enableLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Without a folder there is nowhere to create the file, so logging stays off.
            if (LogFileRootPath == string.Empty)
            {
                MessageBox.Show("Not selected log file path yet.", "VxChart", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //Create Log file
            string fileName = DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".csv";
            // The file name is built from the local time to the second. Two enables in the same
            // second give the same name, and File.Create then overwrites that file.
            LogFilePath = System.IO.Path.Combine(LogFileRootPath, fileName);
            // File.Create truncates or creates the file. The header is written and the file is
            // closed again before logging starts, and WriteLog reopens it in append mode for each
            // line.
            using (FileStream fileStream = File.Create(LogFilePath))
            {
                OutputDebugString("已在選擇的資料夾中建立新的 CSV 檔案: " + LogFilePath);
                using (var streamWriter = new StreamWriter(fileStream, Encoding.UTF8))
                {
                    // The column order here matches the order of the fields WriteLog writes.
                    streamWriter.WriteLine("VxCANPort,CAN ID(Hex),Name,Data,Math,Value,TimeStamp");
                }
            }
            // Enable is greyed out while logging is on, and Disable while it is off, so only the
            // opposite action can be picked.
            enableLogToolStripMenuItem.Checked = true;
            disableLogToolStripMenuItem.Checked = false;
            enableLogToolStripMenuItem.Enabled = false;
            disableLogToolStripMenuItem.Enabled = true;
            enableLogToolStripMenuItem.ToolTipText = LogFilePath;
            disableLogToolStripMenuItem.ToolTipText = LogFilePath;
            // Set only after the file exists, so the first WriteLog finds a file with its header.
            IsLogEnable = true;
            OutputDebugString($"Log Enable");
        }
        //Disable Log function

        private void disableLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only stops writing; the current file stays on disk. Enabling again starts a new
            // timestamped file.
            enableLogToolStripMenuItem.Checked = false;
            disableLogToolStripMenuItem.Checked = true;
            enableLogToolStripMenuItem.Enabled = true;
            disableLogToolStripMenuItem.Enabled = false;
            IsLogEnable = false;
            OutputDebugString($"Log Disable");
        }


        #region Verify XML for Schema
        private Boolean VerifyXMLFile(string FileName)
        {
            // Three steps: read the root namespace to learn the version, load that version's
            // schema text, then read the whole file through a validating reader. Validation
            // problems are reported to ValidationCallBack, which clears IsVerifyXMLOK.
            string XMLVer;
            string XMLSchema;

            // Reset first, because the callback can only ever set this to false.
            IsVerifyXMLOK = true;
            //Verify XML Version by Root name
            XMLVer = VerifyXMLRootandVersion(FileName);
            // An empty result means the root check failed or the file could not be loaded; a
            // message has already been shown.
            if (string.IsNullOrEmpty(XMLVer))
            {
                return false;
            }
            /*  Begin: Verify Data type attribute max and min (if needed) */
            if (XMLVer == "1.0")
            {
                XSD XSD = new XSD();
                // The schema text comes from the XSD class as a string, so no schema file is
                // needed on disk.
                XMLSchema = XSD.XSDVersion1_0();
            }
            else
            {
                MessageBox.Show(XMLVer + ": XMLFile version is not available", "CAN Configuration XML file version WRONG", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            //! (i)  verify XML Schema if for data type max/min (ii) If it is okay ... Update the Struct gCANConfig with default value
            try
            {
                OutputDebugString($"Verifing XML File: {FileName}");
                XmlSchemaSet schemaSet = new XmlSchemaSet();
                using (StringReader StrReader = new StringReader(XMLSchema))
                {
                    // Problems in the schema text itself are also routed to ValidationCallBack and
                    // also fail verification.
                    schemaSet.Add(XmlSchema.Read(StrReader, ValidationCallBack));
                }
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.ValidationType = ValidationType.Schema;
                settings.Schemas = schemaSet;
                // With a handler attached, validation errors arrive as events instead of
                // exceptions, so reading goes on and every error in the file gets its own message.
                settings.ValidationEventHandler += ValidationCallBack;
                // The reader closes the StreamReader created below when the reader is disposed.
                settings.CloseInput = true;

                using (XmlReader reader = XmlReader.Create(new StreamReader(FileName), settings))
                {
                    // The loop body is empty on purpose: reading every node to the end is what
                    // runs the validation.
                    while (reader.Read())
                    {
                    }
                }

            }
            catch (XmlException ex)
            {
                OutputDebugString($"XML Parsing Error: {ex.Message}");
                MessageBox.Show($"XML Parsing Error: {ex.Message}", "XML Parsing Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                OutputDebugString($"File Error: {ex.Message}");
                MessageBox.Show($"File Error: {ex.Message}", "File Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // False if any validation event fired while the schema was loaded or the file was
            // read.
            return IsVerifyXMLOK;
        }

        //Verify XML File for version
        private String VerifyXMLRootandVersion(string XMLFileName)
        {
            // Returns "1.0" for the one known root namespace and an empty string otherwise. The
            // caller treats empty as failure.
            string XMLver = "";
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, external resources such as DTDs and external entities are
                // never fetched while loading.
                doc.XmlResolver = null;
                // This StreamReader constructor still honours a byte order mark in the file;
                // UTF-16 is assumed only when no mark is present.
                using (StreamReader sr = new StreamReader(XMLFileName, Encoding.Unicode))
                {
                    // Load throws XmlException for text that is not well-formed XML; the catch
                    // below shows it and returns an empty string.
                    doc.Load(sr);
                }
                XmlElement rootElement = doc.DocumentElement;
                // The version is known from the namespace of the root element, which is the same
                // namespace tsbSaveXML_Click writes.
                if ((rootElement == null) || (rootElement.NamespaceURI == "http://tempuri.org/XMLSchema1.0.xsd"))
                {
                    XMLver = "1.0";
                }
                else
                {
                    MessageBox.Show("The root element of the XML document is not correctly named with a namespace.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The message box has already told the user what went wrong, so the caller
                    // only needs the empty result.
                    return XMLver = "";
                }
            }
            catch (XmlException ex)
            {
                OutputDebugString($"XML Root Parsing Error: {ex.Message}");
                MessageBox.Show($"XML Root Parsing Error: {ex.Message}", "XML Root Parsing Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                OutputDebugString($"XML Root Error: {ex.Message}");
                MessageBox.Show($"XML Root Error: {ex.Message}", "XML Root Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return XMLver;
        }

        //XMl Verify Fucntion
        private void ValidationCallBack(object sender, ValidationEventArgs args)
        {
            //------- Begin to analyze Verify error--> Give proper information to user ---------//
            AnalyzeXMLError(args);
            // Any validation event counts, warnings included, since the event severity is not
            // checked.
            IsVerifyXMLOK = false;
        }

        //Function to analyze XML error casued data
        private void AnalyzeXMLError(ValidationEventArgs args)
        {
            // Builds one message box per validation event. For schema errors it rereads the file
            // to show the failing line. The dialog title is chosen by the first keyword found in
            // the message text, in the order below, so a message containing both "Pattern" and
            // "UInt16" gets the Pattern dialog.
            int ErrLine = 0;
            int ErrPos = 0;
            string errorDataString = "";
            string errorLineContent = "";
            // The full exception text goes to the debugger output, while the user sees the shorter
            // dialogs below.
            OutputDebugString($"Validation error: {args.Message} Error Msg: {args.Exception.ToString()}");
            if (args.Exception is XmlSchemaValidationException)
            {
                ErrLine = args.Exception.LineNumber;
                ErrPos = args.Exception.LinePosition;
                // 读取错误行内容
                string[] lines = File.ReadAllLines(gXmlFileName);
                // Line numbers from the exception start at 1, hence the -1 when indexing the array
                // below.
                if (ErrLine <= lines.Length)
                {
                    // Trimmed so the dialog shows the element text without the file's indentation.
                    errorLineContent = lines[ErrLine - 1]; // 获取错误行内容
                    errorLineContent = errorLineContent.Trim();
                    OutputDebugString($"Error Line Content: {lines[ErrLine - 1]}"); // 输出错误行内容

                }
            }
            OutputDebugString($"ErrorLine: {ErrLine}");
            OutputDebugString($"ErrorPosition: {ErrPos}");
            OutputDebugString($"ErrorData: {errorDataString}");
            // Matching is done on substrings of the validator's message text; the first keyword
            // found picks the dialog.
            if (args.Message.Contains("MaxInclusive"))
            {

                OutputDebugString($"Error XML: {gXmlFileName}\n{args.Message}");
                MessageBox.Show($"Error: Out of maximum limit\nXML file: {gXmlFileName}\nLine: {ErrLine} Position: {ErrPos}\nLine information: {errorLineContent}\n\nError Detail:\n{args.Message}", "Xml MaxInclusive ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                IsVerifyXMLOK = false;
                return;
            }
            else if (args.Message.Contains("MinInclusive"))
            {
                OutputDebugString($"Error XML: {gXmlFileName}\n{args.Message}");
                MessageBox.Show($"Error: Out of minimum limit\nXML file: {gXmlFileName}\nLine: {ErrLine} Position: {ErrPos}\nLine information: {errorLineContent}\n\nError Detail:\n{args.Message}", "Xml MinInclusive ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                IsVerifyXMLOK = false;
                return;
            }
            else if (args.Message.Contains("Enumeration"))
            {

                OutputDebugString($"Error XML: {gXmlFileName}\n{args.Message}");
                MessageBox.Show($"Error: Wrong data format\nXML file: {gXmlFileName}\nLine: {ErrLine} Position: {ErrPos}\nLine information: {errorLineContent}\n\nError Detail:\n{args.Message}", "Xml Enumeration ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                IsVerifyXMLOK = false;
                return;
            }
            else if (args.Message.Contains("Pattern"))
            {
                OutputDebugString($"Error XML: {gXmlFileName}\n{args.Message}");
                MessageBox.Show($"Error: Wrong format (Wrong string data)\nXML file: {gXmlFileName}\nLine: {ErrLine} Position: {ErrPos}\nLine information: {errorLineContent}\n\nError Detail:\n{args.Message}", "Xml Pattern ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                IsVerifyXMLOK = false;
                return;
            }
            else if (args.Message.Contains("Single"))
            {
                OutputDebugString($"Error XML: {gXmlFileName}\n{args.Message}");
                MessageBox.Show($"Error: Wrong float format\nXML file: {gXmlFileName}\nLine: {ErrLine} Position: {ErrPos}\nLine information: {errorLineContent}\n\nError Detail:\n{args.Message}", "Xml float ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                IsVerifyXMLOK = false;
                return;
            }
            else if (args.Message.Contains("UInt16"))
            {
                OutputDebugString($"Error XML: {gXmlFileName}\n{args.Message}");
                MessageBox.Show($"Error: Wrong UInt16 format\nXML file: {gXmlFileName}\nLine: {ErrLine} Position: {ErrPos}\nLine information: {errorLineContent}\n\nError Detail:\n{args.Message}", "Xml UInt16 ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                IsVerifyXMLOK = false;
                return;
            }
            else if (args.Message.Contains("SByte"))
            {
                OutputDebugString($"Error XML: {gXmlFileName}\n{args.Message}");
                MessageBox.Show($"Error: Wrong SByte format\nXML file: {gXmlFileName}\nLine: {ErrLine} Position: {ErrPos}\nLine information: {errorLineContent}\n\nError Detail:\n{args.Message}", "Xml SByte ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                IsVerifyXMLOK = false;
                return;
            }
            else
            {
                // The fallback covers missing, duplicate or out-of-order elements and shows the
                // element named last in the message.
                string message = args.Message;
                string lastElement = "";

                // 查找倒數第二個 `'` 的位置
                int lastQuoteIndex = message.LastIndexOf('\'');
                if (lastQuoteIndex != -1)
                {
                    // The search goes backwards from just before the last quote. For example, in
                    // "...invalid child element 'Unit'." the last quote follows Unit, the one
                    // before it precedes Unit, and the text between them is "Unit".
                    int secondLastQuoteIndex = message.LastIndexOf('\'', lastQuoteIndex - 1);
                    if (secondLastQuoteIndex != -1 && secondLastQuoteIndex < lastQuoteIndex)
                    {
                        // 提取倒數第二個 `'` 和最後一個 `'` 之間的內容
                        lastElement = message.Substring(secondLastQuoteIndex + 1, lastQuoteIndex - secondLastQuoteIndex - 1);
                        OutputDebugString("The last element is: " + lastElement);
                    }
                }
                OutputDebugString($"Error XML: {gXmlFileName}\n{args.Message}");
                MessageBox.Show($"Possible Error Type: Missing Data, Duplicate Data, Wrong sequence. Get more information in detail.\nXML file: {gXmlFileName}\nLine: {ErrLine} Position: {ErrPos}\nLine information:<{lastElement}>\n\nError Detail:\n{args.Message}", "Xml Format ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                IsVerifyXMLOK = false;
            }
        }

        #endregion

        #region Add chart
        //Add Chart on tabPage.
        private void pbAddChart_Click(object sender, EventArgs e)
        {
            // Builds one chart tab from the checked, editable pick-list rows. It creates the chart
            // info, locks those rows, builds a chart with one series per attribute, adds a value
            // table and a toolbar, and adds the tab. The info is added to VxChartInfos before the
            // tab exists.
            bool IsTabExist = false;

            // At least one checked row whose checkbox is still editable is needed; rows already
            // used by a chart are read-only and do not count.
            if (!IsAnyVxCANPortChecked())
            {
                MessageBox.Show("Please select VxCAN port first", "VxChart", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The trimmed name becomes the tab text, the tab name and VxChartName, which all later
            // lookups use.
            if (tbChartName.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Please input Chart name", "VxChart", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            #region Put tabPage user define plugin to MainForm's tabPage
            // panel2 holds at most the one TabControl made below, so the first chart creates it
            // and later charts reuse it.
            foreach (Control control in panel2.Controls)
            {
                //Get the running TabPage name
                if (control is System.Windows.Forms.TabControl)
                {
                    IsTabExist = true;
                    // Also sets the public tabControl field, which stays null until the first
                    // chart is added.
                    tabControl = (System.Windows.Forms.TabControl)control;
                    break;
                }
            }

            //Check if TabPage is exist, create a new System.Windows.Forms.TabControl for add on TabPage
            if (!IsTabExist)
            {
                // Other methods read tabControl without a null check when drawing. Chart infos
                // exist only after this point, so batches, and with them UpdateChartList calls,
                // can only exist once tabControl is set.
                tabControl = new System.Windows.Forms.TabControl();
                //Set the dock style of TabControl to fill the whole form
                tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
                //Add the TabControl to the Form
                panel2.Controls.Add(tabControl);
            }
            //Check if chart name is used
            foreach (TabPage TPage in tabControl.TabPages)
            {
                // Names must be unique because tabs, chart infos and update lookups are all
                // matched by this name.
                if (TPage.Text == tbChartName.Text.Trim())
                {
                    MessageBox.Show("Chart name has been used.", "VxChart", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // InitStruct gives empty lists; GetChartInfo fills them and locks the chosen rows.
            VxChartInfo vxChartInfo = InitStruct();
            vxChartInfo.VxChartName = tbChartName.Text.Trim();
            // Reads the checked rows and their Pxml entries into the parallel lists. Each
            // attribute starts with Status 1, so it is charted as soon as frames arrive.
            GetChartInfo(vxChartInfo);
            lock (LockVxChartInfos)
            {
                // From here the worker matches frames to this chart.
                VxChartInfos.Add(vxChartInfo);
            }
            TabPage tabPage = new TabPage();
            tabPage.Text = tbChartName.Text.Trim();
            tabPage.Name = tbChartName.Text.Trim();
            // CustomChart turns on double buffering to cut flicker while points are added many
            // times a second.
            CustomChart chart = new CustomChart();
            chart.Dock = DockStyle.Fill;
            chart.BackColor = Color.Black;
            // Adds the chart area and one series per attribute, named after the attribute.
            CreateChartArea(chart, vxChartInfo);
            ToolStrip toolStrip = new ToolStrip();
            ToolStripSeparator separator1 = new ToolStripSeparator();
            ToolStripSeparator separator2 = new ToolStripSeparator();
            ToolStripSeparator separator3 = new ToolStripSeparator();
            ToolStripSeparator separator4 = new ToolStripSeparator();
            ToolStripButton tsbClear = new ToolStripButton("Clear");
            ToolStripButton tsbClose = new ToolStripButton("Close");
            ToolStripButton tsbStart = new ToolStripButton("Start");
            ToolStripButton tsbPause = new ToolStripButton("Pause");
            tsbClear.ToolTipText = "Clear Chart Data";
            tsbClose.ToolTipText = "Close Chart";
            tsbStart.ToolTipText = "Start Analyzing Data";
            tsbPause.ToolTipText = "Pause Analyzing Data";
            ToolStripLabel tsChartTypeLabel = new ToolStripLabel("Chart Type: ");
            ToolStripComboBox tsChartTypes = new ToolStripComboBox();
            tsChartTypes.Items.Add("Line");
            tsChartTypes.Items.Add("Area");
            tsChartTypes.Items.Add("Point");
            tsChartTypes.Items.Add("Bar");
            tsChartTypes.Items.Add("Column");
            toolStrip.Items.Add(tsbClear);
            toolStrip.Items.Add(separator1);
            toolStrip.Items.Add(tsbClose);
            toolStrip.Items.Add(separator2);
            toolStrip.Items.Add(tsbStart);
            toolStrip.Items.Add(separator3);
            toolStrip.Items.Add(tsbPause);
            toolStrip.Items.Add(separator4);
            toolStrip.Items.Add(tsChartTypeLabel);
            toolStrip.Items.Add(tsChartTypes);
            // These handlers are shared by all tabs and act on tabControl.SelectedTab, not on the
            // tab that owns the button. A tab's toolbar is only visible while that tab is
            // selected.
            tsbClear.Click += new EventHandler(tsbClear_Click);
            tsbClose.Click += new EventHandler(tsbClose_Click);
            tsbStart.Click += new EventHandler(tsbStart_Click);
            tsbPause.Click += new EventHandler(tsbPause_Click);
            //詳細說明Chart type參數
            tsChartTypes.DropDownStyle = ComboBoxStyle.DropDownList;
            // Set before the handler is attached below, so choosing the default does not fire a
            // type change.
            tsChartTypes.SelectedIndex = 0; // 預設選擇 Line
            // From here, changes apply the chosen type to every series of the selected tab.
            tsChartTypes.SelectedIndexChanged += new EventHandler(tscChartType_SelectedIndexChanged); // 創建一個事件來處理選擇更改
            toolStrip.Dock = DockStyle.Top;
            toolStrip.BackColor = Color.AliceBlue;
            // Column Names here are the keys that tsbClear_Click, tsbClose_Click,
            // VxChart_StatusPassed and SetDgvValue use to find cells.
            DataGridView dgvChart = new DataGridView
            {
                AutoGenerateColumns = false,
                Dock = DockStyle.Bottom,
                Name = tbChartName.Text,
                ReadOnly = true,
                AllowUserToAddRows = false,
                ScrollBars = ScrollBars.Both,
                Padding = new System.Windows.Forms.Padding(0, 10, 0, 5),
                RowHeadersVisible = false,
                Columns =  //InitialDataGridView
                    {
                        new DataGridViewTextBoxColumn { HeaderText = "VxCANPort", Name = "VxCANPort", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable, Width = 80 },
                        new DataGridViewTextBoxColumn { HeaderText = "CANID(Hex)", Name = "CANID", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, FillWeight = 1f },
                        new DataGridViewTextBoxColumn { HeaderText = "Attribute Name", Name = "AttributeName", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, FillWeight = 1f },
                        new DataGridViewTextBoxColumn { HeaderText = "Converted Data", Name = "ConvertedData", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, FillWeight = 1f },
                        new DataGridViewTextBoxColumn { HeaderText = "Math", Name = "Math", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, FillWeight = 1f },
                        new DataGridViewTextBoxColumn { HeaderText = "Value", Name = "Value", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, FillWeight = 1f },
                        new DataGridViewTextBoxColumn { HeaderText = "Unit", Name = "Unit", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, FillWeight = 1f },
                        new DataGridViewTextBoxColumn{ HeaderText = "Receive", Name = "Receive", SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, FillWeight = 1f},
                    }
            };
            //Add chart information to newChart
            for (int i = 0; i < vxChartInfo.TotalAttributes; i++)
            {
                // One row per attribute, in column order: port, CAN ID as uppercase hex without
                // prefix, name, converted data, math, value, unit, receive count. The hex format
                // matches id.ToString("X"), which SetDgvValue uses to find the row.
                dgvChart.Rows.Add(new object[] {vxChartInfo.VxCANPorts[i], vxChartInfo.CANIDs[i].ToString("X"),
                  vxChartInfo.AttributeNames [i],
                  0, vxChartInfo.Maths[i],0, vxChartInfo.Units[i] ,0 }
                  );
            }
            // The Fill chart is added first. Docking gives later-added controls their edges first,
            // so the toolbar takes the top, the table takes the bottom and the chart fills the
            // rest.
            tabPage.Controls.Add(chart);
            tabPage.Controls.Add(dgvChart);
            tabPage.Controls.Add(toolStrip);
            // The tab appears only now, after its chart info was already added to VxChartInfos.
            tabControl.TabPages.Add(tabPage);
            #endregion
        }

        //Check VxCANPort check box
        private Boolean IsAnyVxCANPortChecked()
        {
            foreach (DataGridViewRow row in dgvChartInfo.Rows)
            {
                // Read-only rows are skipped because they belong to a closed port or are already
                // in a chart. The cast is safe because every row gets false when it is created.
                if ((bool)row.Cells["dgvCheckBox"].Value && !row.Cells["dgvCheckBox"].ReadOnly)
                {
                    return true;
                }
            }
            return false;
        }

        //Initial datavisualization.chart series
        private void GetChartInfo(VxChartInfo vxChartInfo)
        {
            // Two passes: first the checked, editable rows give ports, row indexes and colors;
            // then each stored row index is used as a Pxml index to copy the decode settings. This
            // relies on grid row i and Pxml index i being the same attribute.
            if (dgvChartInfo == null)
            {
                OutputDebugString("dgvChartInfo is not initialized.");
            }
            int TotalAtts = 0;
            try
            {
                foreach (DataGridViewRow row in dgvChartInfo.Rows)
                {
                    // The same test as IsAnyVxCANPortChecked, so the attributes chosen here are
                    // exactly those that passed that check.
                    if (((bool)row.Cells["dgvCheckBox"].Value) && !row.Cells["dgvCheckBox"].ReadOnly)
                    {
                        // The port cell holds a byte; going through its text and back gives a
                        // plain byte for the list.
                        vxChartInfo.VxCANPorts.Add(Convert.ToByte(row.Cells["dgvVxCANPort"].Value.ToString()));
                        OutputDebugString("勾選 VxCANPort: " + row.Cells["dgvVxCANPort"].Value.ToString());
                        // Kept so closing the chart can unlock this row and UpdateChartColor can
                        // find the chart from the row.
                        vxChartInfo.dgvRowIndexs.Add(row.Index);
                        vxChartInfo.ChartColors.Add(row.Cells["dgvColor"].Style.BackColor);
                        TotalAtts++;
                        //Lock this checkbox
                        row.Cells["dgvCheckBox"].ReadOnly = true;
                        // The row is grayed and its checkbox was set read-only just above, so the
                        // same row cannot be picked for a second chart while this one is open.
                        row.DefaultCellStyle.BackColor = Color.LightGray;
                    }
                }
                //Caculate the total attributes
                vxChartInfo.TotalAttributes = TotalAtts;

                OutputDebugString("TotalAttributes: " + vxChartInfo.TotalAttributes.ToString());

                // Walks the stored row indexes in grid order, so attribute positions match the
                // order of ports and colors filled above.
                foreach (int i in vxChartInfo.dgvRowIndexs)
                {
                    string CanID = Pxml.CANID[i];
                    // Accepts the hex ID with or without a lowercase "0x" prefix. For example,
                    // "0x1A3" becomes "1A3", which parses to 419.
                    if (CanID.StartsWith("0x"))
                    {
                        CanID = CanID.Substring(2);
                    }
                    uint CanIDUInt = Convert.ToUInt32(CanID, 16);
                    vxChartInfo.CANIDs.Add(CanIDUInt); // CAN ID
                    OutputDebugString("CAN ID: " + CanID);
                    vxChartInfo.AttributeNames.Add(Pxml.AttributeName[i]);
                    OutputDebugString("Attribute Name: " + Pxml.AttributeName[i]);
                    vxChartInfo.DataConvertToTypes.Add(Pxml.DataConvertToType[i]);
                    OutputDebugString("DataConvertToType: " + Pxml.DataConvertToType[i]);
                    vxChartInfo.Starts.Add((float)Pxml.Start[i]);
                    OutputDebugString("Start: " + Pxml.Start[i].ToString());
                    vxChartInfo.Maths.Add(Pxml.Math[i]);
                    OutputDebugString("Math: " + Pxml.Math[i]);
                    // Endian code passed to the multi-byte decoders: 9 when no endian was given, 0
                    // for exactly "Big", and 1 for any other text.
                    if (Pxml.Endian[i] == null)
                    {
                        vxChartInfo.Endians.Add(9);
                    }
                    else if (Pxml.Endian[i] == "Big")
                    {
                        vxChartInfo.Endians.Add(0);
                    }
                    else
                    {
                        vxChartInfo.Endians.Add(1);
                    }
                    vxChartInfo.Units.Add(Pxml.Unit[i]);
                    // Placeholders for per-attribute timing state, so the timestamp lists have the
                    // same length as the others.
                    vxChartInfo.PreTimeStamps.Add(0);  // TimeStamps
                    vxChartInfo.PreTimeStampsX.Add(DateTime.Now);  // TimeStamp use DateTime  
                    // Counters start at zero. The worker raises ReceiveCounts for each matched
                    // frame, and UpdateChartList raises HasHandleCounts for each drawn point.
                    vxChartInfo.ReceiveCounts.Add(0);
                    vxChartInfo.HasHandleCounts.Add(0);
                    // 1 means the worker queues this attribute's frames right away; tsbPause_Click
                    // sets 0 and a port-closed report sets 2.
                    vxChartInfo.Status.Add(1); // Enqueue and Update chart Enable
                }
            }
            catch (Exception ex)
            {
                OutputDebugString(ex.ToString());
            }
        }

        /// <summary>
        /// Per-chart record: every List property holds one entry per attribute, indexed 0 to
        /// TotalAttributes - 1, and the same index means the same attribute in all of them.
        /// </summary>
        public class VxChartInfo
        {
            public string VxChartName { get; set; }
            public List<Color> ChartColors { get; set; }
            /// <summary>
            /// Row indexes into dgvChartInfo, shifted down by dgvChartInfo_CellClick when an
            /// earlier row is deleted.
            /// </summary>
            public List<int> dgvRowIndexs { get; set; }
            public List<byte> VxCANPorts { get; set; }
            public List<uint> CANIDs { get; set; }
            public List<string> AttributeNames { get; set; }
            public List<string> DataConvertToTypes { get; set; }
            public List<float> Starts { get; set; }
            public List<string> Maths { get; set; }
            /// <summary>
            /// Endian codes as set in GetChartInfo: 0, 1 or 9.
            /// </summary>
            public List<byte> Endians { get; set; }
            public List<string> Units { get; set; }
            public int TotalAttributes { get; set; }
            public List<double> PreTimeStamps { get; set; }
            public List<DateTime> PreTimeStampsX { get; set; }
            /// <summary>
            /// Raised by ProcessDataQueue for each frame queued for this attribute; tsbClear_Click
            /// resets it.
            /// </summary>
            public List<ulong> ReceiveCounts { get; set; }
            /// <summary>
            /// Raised by UpdateChartList for each point drawn; the value is shown in the table's
            /// Receive column.
            /// </summary>
            public List<ulong> HasHandleCounts { get; set; }
            /// <summary>
            /// 0 paused, 1 active, 2 port closed; ProcessDataQueue queues a frame only when this is
            /// 1.
            /// </summary>
            public List<byte> Status { get; set; }
        }

        //Custom Chart
        public class CustomChart : Chart
        {
            public CustomChart()
            {
                // Drawing into an off-screen buffer first, and only in WM_PAINT, cuts flicker
                // while points are added many times a second.
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.UserPaint, true);
                // Applies the style flags set above to the control.
                UpdateStyles();
            }
        }

        private void CreateChartArea(Chart chart, VxChartInfo vxChartInfo)
        {
            // Create a chart area (rec background)
            ChartArea chartArea = new ChartArea();
            // Axis labels show hours, minutes, seconds and milliseconds, the same format the
            // mouse-over label uses.
            chartArea.AxisX.LabelStyle.Format = "HH:mm:ss:fff";
            chartArea.AxisX.IntervalType = DateTimeIntervalType.Seconds;
            chartArea.AxisX.MajorGrid.LineColor = Color.LightGray;
            chartArea.AxisY.MajorGrid.LineColor = Color.LightGray;
            chartArea.AxisX.Title = "Time";
            chartArea.AxisX.LabelStyle.ForeColor = Color.White;
            chartArea.AxisY.LabelStyle.ForeColor = Color.White;
            chartArea.AxisX.TitleForeColor = Color.White;
            chartArea.AxisY.TitleForeColor = Color.White;

            // Both positions are percentages of the chart control: 8% from the left, 10% from the
            // top, 85% wide and 80% high.
            chartArea.InnerPlotPosition = new ElementPosition(8, 10, 85, 80);
            chartArea.Position = new ElementPosition(8, 10, 85, 80);
            chartArea.Area3DStyle.Enable3D = false;
            chartArea.BackColor = Color.Black;

            // UpdateChart later addresses ChartAreas[0], so this must stay the first and only
            // area.
            chart.ChartAreas.Add(chartArea);

            // Set the background color of the chart
            chart.BackColor = Color.Black;

            // Add a series to the chart
            for (int i = 0; i < vxChartInfo.TotalAttributes; i++)
            {
                // One series per attribute, in attribute order.
                Series series = new Series();
                // The series name equals the attribute name. UpdateChartList, tsbClear_Click,
                // IsAttributeUsing and UpdateChartColor all find series by this name.
                series.Name = vxChartInfo.AttributeNames[i];
                OutputDebugString(series.Name);
                series.ChartType = SeriesChartType.Line;
                // X values are OLE Automation dates, made from each frame's time by ToOADate in
                // UpdateChart.
                series.XValueType = ChartValueType.Time; // Setting the X axis to time type
                                                         //Assign consistrant color
                series.Color = vxChartInfo.ChartColors[i];
                chart.Series.Add(series);
            }

            // Set transparent chart location
            Legend legend = new Legend();
            // The legend sits to the right of the plot and lists each attribute in its series
            // color.
            legend.Docking = Docking.Right;
            legend.Alignment = StringAlignment.Near;
            chart.Legends.Add(legend);
            //Add event hanlder for Hit to get information
            chart.MouseMove += Chart_MouseMove;

        }
        #endregion
        //Event handler when VxChart's updateChart problem
        private void VxChart_DataPassed(object sender, RxDataEventArgs e)
        {
            // DataQueue itself is the lock object, used both here and in ProcessDataQueue.
            lock (DataQueue)
            {
                // Only the reference is queued; the worker clones the data when it appends to the
                // batch lists.
                DataQueue.Enqueue(e);
            }
            // Signal the worker that new data is available
            dataAvailableEvent.Set();
        }

        private void ProcessDataQueue(object sender, DoWorkEventArgs e)
        {
            // Locals are declared outside the loop and overwritten for each dequeued frame.
            byte RxVxCANPort = 0;
            uint RxID = 0;
            // This initial array is replaced by each frame's own array before use.
            byte[] RxData = new byte[70];
            DateTime RxDateTime = default(DateTime);
            // The BackgroundWorker that runs this method is passed as sender, so cancellation can
            // be checked on it.
            var worker = sender as BackgroundWorker;
            // Cancellation is checked once per wake, after WaitOne returns.
            while (!worker.CancellationPending)
            {
                // Blocks until a frame is queued. Several frames queued before the wake count as
                // one signal, so only one frame is taken per pass and the re-signal at the end of
                // the loop drains the rest. For example, three queued frames take three passes.
                dataAvailableEvent.WaitOne();
                // Get the data to be processed
                RxDataEventArgs rxData = null;
                lock (DataQueue)
                {
                    // The event can be signalled while the queue is already empty, so the count is
                    // checked before dequeuing.
                    if (DataQueue.Count > 0)
                    {
                        rxData = DataQueue.Dequeue();
                    }
                }
                if (rxData != null)
                {
                    RxVxCANPort = rxData.VxCANPort;
                    RxID = rxData.CANID;
                    // Refers to the caller's array; it is cloned below only when the frame matches
                    // an attribute.
                    RxData = rxData.Data;
                    RxDateTime = rxData.RxDateTime;
                    try
                    {
                        // Held for the whole match, so adding or closing a chart cannot change
                        // the list while it is walked.
                        lock (LockVxChartInfos)
                        for (int i = 0; i < VxChartInfos.Count; i++)
                        {
                            // For each chart, j walks the ports and k walks the CAN IDs; j == k
                            // below makes both the port and the ID belong to the same attribute.
                            // For example, attributes [(port 1, 0x100), (port 2, 0x100)] and a
                            // frame on port 2 with ID 0x100: j = 1, k = 0 matches the ID but fails
                            // j == k, and k = 1 is queued once.
                            for (int j = 0; j < VxChartInfos[i].VxCANPorts.Count; j++)
                            {
                                if (RxVxCANPort == VxChartInfos[i].VxCANPorts[j])
                                {
                                    for (int k = 0; k < VxChartInfos[i].CANIDs.Count; k++)
                                    {
                                        // Status must be 1, so paused (0) and port-closed (2)
                                        // attributes are skipped.
                                        if (VxChartInfos[i].CANIDs[k] == RxID && VxChartInfos[i].Status[k] == 1)
                                        {
                                            if (j == k)
                                            {
                                                // The attribute position inside this chart, used
                                                // later to read the decode settings and the
                                                // counters.
                                                int TargetIndex = k;
                                                //*a) 一筆一筆加入Queue，等到執行執行緒數量足夠後，加入一個批次裡面進行UpdateChart
                                                lock (LockUpdateChartList)
                                                {
                                                    // Stores the chart record itself. UpdateChartList
                                                    // finds its current position again with IndexOf,
                                                    // because closing a chart shifts later positions.
                                                    VxChartInfosList.Add(VxChartInfos[i]);
                                                    VxChartInfoIndexList.Add(i);
                                                    TargetIndexList.Add(TargetIndex);
                                                    RxVxCANPortList.Add(RxVxCANPort);
                                                    RxIdList.Add(RxID);
                                                    // Each batch entry gets its own copy, so later
                                                    // changes to the caller's array or to other entries
                                                    // cannot affect it.
                                                    RxDataList.Add((byte[])RxData.Clone());  // Clone immediately to ensure each item is unique
                                                    RxDataTimeList.Add(RxDateTime);
                                                    lock (LockVxChartInfos)
                                                    {
                                                        // LockVxChartInfos is already held by this thread
                                                        // from the loop above, so this nested lock does not
                                                        // block.
                                                        VxChartInfos[i].ReceiveCounts[TargetIndex] = VxChartInfos[i].ReceiveCounts[TargetIndex] + 1;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        OutputDebugString("ProcessDataQueue: " + ex.ToString());
                    }
                }
                // Check if there is more data in the queue after processing
                lock (DataQueue)
                {
                    // Re-signals while frames remain, because the event woke this worker only once
                    // for any number of earlier Set calls.
                    if (DataQueue.Count > 0)
                    {
                        dataAvailableEvent.Set();
                    }
                }
            }
        }
        //Event handler when VxCANPort is closed by user
        private void VxChart_StatusPassed(object sender, VxCANStatusEventArgs e)
        {
            // Runs on the caller's thread. It updates the known port state, locks or unlocks
            // pick-list rows, marks chart attributes on a closed port as 2, and writes the
            // port-closed marker into every matching table row.
            OutputDebugString($"VxChart_StatusPassed VxCANPort: {e.VxCANPort}, IsActive: {e.IsActive}");
            // Only ports already present as keys are updated; this handler never adds a key, so a
            // port with no entry stays unknown and its rows stay gray.
            if (IsVxCANPortActive.ContainsKey(e.VxCANPort))
            {
                IsVxCANPortActive[e.VxCANPort] = e.IsActive;
            }
            //One case--> New a chart first, and then activate VxCANPorts
            //This loop is for setting dgvCheckBox in current tabPage
            foreach (DataGridViewRow row in dgvChartInfo.Rows)
            {
                //This control can check dgvChartInfo's cell
                if (row.Cells["dgvVxCANPort"].Value != null && row.Cells["dgvVxCANPort"].Value.ToString() == e.VxCANPort.ToString())
                {
                    // A row whose attribute is in an open chart stays locked.
                    if (e.IsActive && !VxChartInfos.Any(v => v.dgvRowIndexs.Contains(row.Index)))
                    {
                        // Unlocked only when the port came up and the row is not in any open
                        // chart. Rows used by a chart stay locked until that chart is closed.
                        row.Cells["dgvCheckBox"].ReadOnly = false;
                        row.DefaultCellStyle.BackColor = Color.White;
                    }
                    else if (!e.IsActive)
                    {
                        // A closed port also unchecks the row, so the next Add Chart cannot pick
                        // it up.
                        row.Cells["dgvCheckBox"].Value = false;
                        row.Cells["dgvCheckBox"].ReadOnly = true;
                        row.DefaultCellStyle.BackColor = Color.LightGray;
                    }

                    // Repaints so the color and lock changes show at once.
                    dgvChartInfo.Refresh();
                }
            }
            // Mark attributes of a closed VxCANPort
            foreach (VxChartInfo vxChartInfo in VxChartInfos)
            {
                // Marks every attribute on the closed port, in every chart, as 2. tsbStart_Click
                // and tsbPause_Click never overwrite 2 and this loop never resets it, so a port
                // coming back does not restart those attributes; the chart has to be closed and
                // added again.
                for (int i = 0; i < vxChartInfo.VxCANPorts.Count; i++)
                {
                    if (vxChartInfo.VxCANPorts[i] == e.VxCANPort && e.IsActive == false)
                    {
                        vxChartInfo.Status[i] = 2;
                    }
                }
            }

            //this loop is for set dgvChart in all of tabPage
            try
            {
                // Before the first chart exists tabControl is null; the resulting exception is
                // caught below and only logged.
                foreach (TabPage tPage in tabControl.TabPages)
                {
                    foreach (Control control in tPage.Controls)
                    {
                        if (control is DataGridView dgv)
                        {
                            foreach (DataGridViewRow row in dgv.Rows)
                            {
                                // Only a closed-port report writes the marker; reopening leaves it
                                // in place, and SetDgvValue skips rows that show it.
                                if (Convert.ToByte(row.Cells["VxCANPort"].Value) == e.VxCANPort && e.IsActive == false)
                                {
                                    // !!! Cross-thread siuation happened
                                    if (dgv.InvokeRequired)
                                    {
                                        // Invoke runs the change on the grid's UI thread and waits
                                        // for it to finish.
                                        dgv.Invoke((Action)(() => row.Cells["Receive"].Value = "VxCANPort Close"));
                                    }
                                    else
                                    {
                                        row.Cells["Receive"].Value = "VxCANPort Close";
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OutputDebugString($"VxChart_StatusPassed" + ex.Message);
            }
        }

        //This may cost system a lot of resource
        public void UpdateChartList(List<VxChartInfo> ChartInfoList, List<int> VxChartInfoIndexList, List<int> TargetIndexList, List<byte> VxCANPortList, List<uint> IdList, List<byte[]> DataList, List<DateTime> TimeStampsList)
        {
            // Called from the timer thread with one batch. It suspends layout and painting of
            // every chart and grid, then for each entry finds the tab by chart name and the series
            // by attribute name, decodes the value by its type, adds the point, updates table rows
            // and writes a log line. Finally it resumes every control. Any path that leaves early
            // must resume the controls first, or they stay frozen.
            int total = ChartInfoList.Count;
            Boolean BoolResult = false;
            double DoubleResult = 0;
            string ConvertedRawData = "";
            TabPage TargetTabPage = null;
            // All tabs are suspended, not only those in the batch, and all are resumed at the end,
            // so the two loops stay symmetric.
            foreach (TabPage tPage in tabControl.TabPages)
            {
                foreach (Control control in tPage.Controls)
                {
                    if (control is Chart chart)
                    {
                        // BeginInit and SuspendLayout must run on the thread that owns the chart,
                        // so they are marshalled with Invoke when called from the timer thread.
                        if (chart.InvokeRequired)
                        {
                            chart.Invoke((Action)(() =>
                            {
                                chart.SuspendLayout();
                                chart.BeginInit();
                                SuspendDrawing(chart);
                            }));
                        }
                        else
                        {
                            chart.SuspendLayout();
                            chart.BeginInit();
                            SuspendDrawing(chart);
                        }
                    }
                    if (control is DataGridView dgv)
                    {
                        // SendMessage is a plain Win32 call on the handle and is made here without
                        // Invoke.
                        SuspendDrawing(dgv);
                    }
                }
            }
            // k walks the batch in arrival order, so points are added to each series in time
            // order.
            for (int k = 0; k < total; k++)
            {
                // The try is inside the loop, so one bad entry is logged and the following entries
                // are still drawn.
                try
                {
                    lock (LockChart)
                    {
                        // All seven lists are read at the same k, which works because OnTimedEvent
                        // copied them as one aligned range.
                        VxChartInfo vxInfo = ChartInfoList[k];
                        // Looked up again, as closing an earlier chart moves the later ones down.
                        int VxChartInfosIndex = VxChartInfos.IndexOf(vxInfo);
                        // The attribute position inside the chart, as recorded by
                        // ProcessDataQueue.
                        int vxIndexTarget = TargetIndexList[k];
                        byte vxCANPort = VxCANPortList[k];
                        uint ID = IdList[k];
                        byte[] Data = DataList[k];
                        DateTime TimeStampX = TimeStampsList[k];
                        // Replaced below by the frame's own time once the series is found.
                        DateTime NewDatetime = DateTime.Now;

                        TargetTabPage = null;
                        // Tab names are the chart names and are unique, so at most one tab
                        // matches.
                        foreach (TabPage tPage in tabControl.TabPages)
                        {
                            if (tPage.Name == vxInfo.VxChartName)
                            {
                                TargetTabPage = tPage;
                            }
                        }
                        // The chart was closed after its entries were queued. Its tab is removed
                        // before its chart info, so this test is met before the IndexOf result
                        // above is used. Every control is resumed and the method returns, so the
                        // rest of this batch, already removed from the shared lists, is not drawn.
                        if (TargetTabPage == null)
                        {
                            foreach (TabPage tPage in tabControl.TabPages)
                            {
                                foreach (Control control in tPage.Controls)
                                {
                                    if (control is Chart chart)
                                    {
                                        if (chart.InvokeRequired)
                                        {
                                            chart.Invoke((Action)(() =>
                                            {
                                                chart.EndInit();
                                                chart.ResumeLayout();
                                                ResumeDrawing(chart);
                                            }));
                                        }
                                        else
                                        {
                                            chart.EndInit();
                                            chart.ResumeLayout();
                                            ResumeDrawing(chart);
                                        }
                                    }
                                    if (control is DataGridView dgv)
                                    {
                                        ResumeDrawing(dgv);
                                    }
                                }
                            }
                            return;
                        }
                        foreach (Control control in TargetTabPage.Controls)
                        {
                            if (control is Chart chart)
                            {
                                foreach (var series in chart.Series)
                                {
                                    // The series is found by attribute name, the same name
                                    // CreateChartArea gave it.
                                    if (series.Name == vxInfo.AttributeNames[vxIndexTarget])
                                    {
                                        string ADatatypeName = vxInfo.DataConvertToTypes[vxIndexTarget];
                                        float StartByteIndex = vxInfo.Starts[vxIndexTarget];
                                        // The X value is the frame's receive time, not the time of
                                        // drawing.
                                        NewDatetime = TimeStampX;

                                        //Add ReceiveCounts to VxChartInfos
                                        lock (LockVxChartInfos)
                                        {
                                            // Counted before the type dispatch below, so an
                                            // attribute with a type name that no branch matches is
                                            // counted but never drawn.
                                            VxChartInfos[VxChartInfosIndex].HasHandleCounts[vxIndexTarget] = VxChartInfos[VxChartInfosIndex].HasHandleCounts[vxIndexTarget] + 1;
                                        }

                                        // Dispatch on the exact type text: "Bool", "SignedByte",
                                        // "UnsignedByte", "Int16", "UInt16", "Int32", "UInt32" or
                                        // "Float". Every branch decodes, plots, updates the table
                                        // and logs in that order.
                                        if (ADatatypeName == "Bool")
                                        {
                                            // Bool decoding takes no math expression and no endian
                                            // code.
                                            BoolResult = RxDataConvertToBool(Data, StartByteIndex, out ConvertedRawData);
                                            // Plotted as 1 for true and 0 for false.
                                            UpdateChart(chart, series, NewDatetime, Convert.ToDouble(BoolResult));
                                            // VxChartInfos[VxChartInfosIndex] is the same object
                                            // as vxInfo, since IndexOf found it by reference.
                                            SetDgvValue(vxCANPort, ID, VxChartInfos[VxChartInfosIndex].AttributeNames[vxIndexTarget], BoolResult.ToString(), VxChartInfos[VxChartInfosIndex].HasHandleCounts[vxIndexTarget], ConvertedRawData);
                                            lock (LockWriteLog)
                                            {
                                                // The ID is logged as uppercase hex without a
                                                // prefix, the same form the table uses.
                                                WriteLog(vxCANPort.ToString(), ID.ToString("X"), vxInfo.AttributeNames[vxIndexTarget], ConvertedRawData, vxInfo.Maths[vxIndexTarget], BoolResult.ToString(), NewDatetime);
                                            }
                                        }
                                        else if (ADatatypeName == "SignedByte")
                                        {
                                            string MathExpress = vxInfo.Maths[vxIndexTarget];
                                            // Single-byte types take a math expression but no
                                            // endian code.
                                            DoubleResult = RxDataConvertToSignedByte(Data, StartByteIndex, MathExpress, out ConvertedRawData);
                                            UpdateChart(chart, series, NewDatetime, DoubleResult);
                                            SetDgvValue(vxCANPort, ID, VxChartInfos[VxChartInfosIndex].AttributeNames[vxIndexTarget], DoubleResult.ToString(), VxChartInfos[VxChartInfosIndex].HasHandleCounts[vxIndexTarget], ConvertedRawData);
                                            lock (LockWriteLog)
                                            {
                                                WriteLog(vxCANPort.ToString(), ID.ToString("X"), vxInfo.AttributeNames[vxIndexTarget], ConvertedRawData, vxInfo.Maths[vxIndexTarget], DoubleResult.ToString(), NewDatetime);
                                            }
                                        }
                                        else if (ADatatypeName == "UnsignedByte")
                                        {
                                            string MathExpress = vxInfo.Maths[vxIndexTarget];
                                            DoubleResult = RxDataConvertToUnsignedByte(Data, StartByteIndex, MathExpress, out ConvertedRawData);
                                            UpdateChart(chart, series, NewDatetime, DoubleResult);
                                            SetDgvValue(vxCANPort, ID, VxChartInfos[VxChartInfosIndex].AttributeNames[vxIndexTarget], DoubleResult.ToString(), VxChartInfos[VxChartInfosIndex].HasHandleCounts[vxIndexTarget], ConvertedRawData);
                                            lock (LockWriteLog)
                                            {
                                                WriteLog(vxCANPort.ToString(), ID.ToString("X"), vxInfo.AttributeNames[vxIndexTarget], ConvertedRawData, vxInfo.Maths[vxIndexTarget], DoubleResult.ToString(), NewDatetime);
                                            }
                                        }
                                        else if (ADatatypeName == "Int16")
                                        {
                                            // Multi-byte types also pass the endian code set in
                                            // GetChartInfo: 0 big, 1 other text, 9 none given.
                                            byte Endian = vxInfo.Endians[vxIndexTarget];
                                            string MathExpress = vxInfo.Maths[vxIndexTarget];
                                            DoubleResult = RxDataConvertToInt16(Data, StartByteIndex, Endian, MathExpress, out ConvertedRawData);
                                            UpdateChart(chart, series, NewDatetime, DoubleResult);
                                            SetDgvValue(vxCANPort, ID, VxChartInfos[VxChartInfosIndex].AttributeNames[vxIndexTarget], DoubleResult.ToString(), VxChartInfos[VxChartInfosIndex].HasHandleCounts[vxIndexTarget], ConvertedRawData);
                                            lock (LockWriteLog)
                                            {
                                                WriteLog(vxCANPort.ToString(), ID.ToString("X"), vxInfo.AttributeNames[vxIndexTarget], ConvertedRawData, vxInfo.Maths[vxIndexTarget], DoubleResult.ToString(), NewDatetime);
                                            }
                                        }
                                        else if (ADatatypeName == "UInt16")
                                        {
                                            byte Endian = vxInfo.Endians[vxIndexTarget];
                                            string MathExpress = vxInfo.Maths[vxIndexTarget];
                                            DoubleResult = RxDataConvertToUInt16(Data, StartByteIndex, Endian, MathExpress, out ConvertedRawData);
                                            UpdateChart(chart, series, NewDatetime, DoubleResult);
                                            SetDgvValue(vxCANPort, ID, VxChartInfos[VxChartInfosIndex].AttributeNames[vxIndexTarget], DoubleResult.ToString(), VxChartInfos[VxChartInfosIndex].HasHandleCounts[vxIndexTarget], ConvertedRawData);
                                            lock (LockWriteLog)
                                            {
                                                WriteLog(vxCANPort.ToString(), ID.ToString("X"), vxInfo.AttributeNames[vxIndexTarget], ConvertedRawData, vxInfo.Maths[vxIndexTarget], DoubleResult.ToString(), NewDatetime);
                                            }
                                        }
                                        //Convert to Int32
                                        else if (ADatatypeName == "Int32")
                                        {
                                            byte Endian = vxInfo.Endians[vxIndexTarget];
                                            string MathExpress = vxInfo.Maths[vxIndexTarget];
                                            DoubleResult = RxDataConvertToInt32(Data, StartByteIndex, Endian, MathExpress, out ConvertedRawData);
                                            UpdateChart(chart, series, NewDatetime, DoubleResult);
                                            SetDgvValue(vxCANPort, ID, VxChartInfos[VxChartInfosIndex].AttributeNames[vxIndexTarget], DoubleResult.ToString(), VxChartInfos[VxChartInfosIndex].HasHandleCounts[vxIndexTarget], ConvertedRawData);
                                            lock (LockWriteLog)
                                            {
                                                WriteLog(vxCANPort.ToString(), ID.ToString("X"), vxInfo.AttributeNames[vxIndexTarget], ConvertedRawData, vxInfo.Maths[vxIndexTarget], DoubleResult.ToString(), NewDatetime);
                                            }
                                        }
                                        //Convert to UInt32
                                        else if (ADatatypeName == "UInt32")
                                        {
                                            byte Endian = vxInfo.Endians[vxIndexTarget];
                                            string MathExpress = vxInfo.Maths[vxIndexTarget];
                                            DoubleResult = RxDataConvertToUInt32(Data, StartByteIndex, Endian, MathExpress, out ConvertedRawData);
                                            UpdateChart(chart, series, NewDatetime, DoubleResult);
                                            SetDgvValue(vxCANPort, ID, VxChartInfos[VxChartInfosIndex].AttributeNames[vxIndexTarget], DoubleResult.ToString(), VxChartInfos[VxChartInfosIndex].HasHandleCounts[vxIndexTarget], ConvertedRawData);
                                            lock (LockWriteLog)
                                            {
                                                WriteLog(vxCANPort.ToString(), ID.ToString("X"), vxInfo.AttributeNames[vxIndexTarget], ConvertedRawData, vxInfo.Maths[vxIndexTarget], DoubleResult.ToString(), NewDatetime);
                                            }
                                        }
                                        //Convert to float
                                        else if (ADatatypeName == "Float")
                                        {
                                            byte Endian = vxInfo.Endians[vxIndexTarget];
                                            string MathExpress = vxInfo.Maths[vxIndexTarget];
                                            DoubleResult = RxDataConvertToFloat(Data, StartByteIndex, Endian, MathExpress, out ConvertedRawData);
                                            UpdateChart(chart, series, NewDatetime, DoubleResult);
                                            SetDgvValue(vxCANPort, ID, VxChartInfos[VxChartInfosIndex].AttributeNames[vxIndexTarget], DoubleResult.ToString(), VxChartInfos[VxChartInfosIndex].HasHandleCounts[vxIndexTarget], ConvertedRawData);
                                            lock (LockWriteLog)
                                            {
                                                WriteLog(vxCANPort.ToString(), ID.ToString("X"), vxInfo.AttributeNames[vxIndexTarget], ConvertedRawData, vxInfo.Maths[vxIndexTarget], DoubleResult.ToString(), NewDatetime);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (OverflowException ex)
                {
                    // A decode or math overflow is shown to the user, and the loop goes on with
                    // the next entry.
                    OutputDebugString("UpdateChart: " + ex.ToString());
                    MessageBox.Show($"The number is too big.\n{ex.Message}", "Overflow Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    // Any other failure in one entry is only logged.
                    OutputDebugString("UpdateChart: " + ex.ToString());
                }
            }

            // Resumes everything suspended at the top, so each control gets one repaint for the
            // whole batch.
            foreach (TabPage tPage in tabControl.TabPages)
            {
                foreach (Control control in tPage.Controls)
                {
                    if (control is Chart chart)
                    {
                        if (chart.InvokeRequired)
                        {
                            chart.Invoke((Action)(() =>
                            {
                                chart.EndInit();
                                chart.ResumeLayout();
                                ResumeDrawing(chart);
                            }));
                        }
                        else
                        {
                            chart.EndInit();
                            chart.ResumeLayout();
                            ResumeDrawing(chart);
                        }
                    }
                    if (control is DataGridView dgv)
                    {
                        ResumeDrawing(dgv);
                    }
                }
            }


        }

        /// <summary>
        /// Adds one point stamped with the frame time, then removes points from the front of the
        /// series while they are older than now minus ChartUpdateTimePeriod. For example, with the
        /// default 30000 ms and now at 10:00:40, leading points stamped before 10:00:10 are
        /// removed. Only the front is checked, which reaches the oldest points as long as frames
        /// are added in time order.
        /// </summary>
        private void UpdateChart(Chart chart, Series series, DateTime dateTime, double DoubleResult)
        {
            // Read once per call, so a new period applies from the next point on.
            TimeSpan timePeriod = TimeSpan.FromMilliseconds(ChartUpdateTimePeriod);
            DateTime now = DateTime.Now;
            // The cutoff uses the current clock, not the frame time, so a late-drawn frame near
            // the cutoff may be removed right after it is added.
            DateTime cutoffTime = now.Subtract(timePeriod);

            // Serializes point changes, so two threads never edit a series at the same time.
            lock (LockUpdateChart)
            {
                try
                {
                    // From the timer thread, InvokeRequired is true and the update runs on the UI
                    // thread through Invoke, which waits until it is done.
                    if (chart.InvokeRequired)
                    {
                        // Since the chart is not on the same thread, we need to use Invoke to update the UI on the UI thread:
                        chart.Invoke((Action)(() =>
                        {
                            // Convert the datetime to the X value of the chart in OADate format
                            double xValue = dateTime.ToOADate();

                            // AddXY appends at the end, so the series stays in the order points
                            // were drawn.
                            series.Points.AddXY(xValue, DoubleResult);
                            // Removing data points older than the time period
                            while (series.Points.Count > 0 && series.Points[0].XValue < cutoffTime.ToOADate())
                            {
                                // Stops at the first point inside the window; points behind it are
                                // never checked on this call.
                                series.Points.RemoveAt(0);
                            }
                            // Set the X axis range to update automatically
                            chart.ChartAreas[0].RecalculateAxesScale();
                            // Invalidate only asks for a repaint; while drawing is suspended by
                            // UpdateChartList, the repaint happens when drawing is resumed.
                            chart.Invalidate();

                        }));
                    }
                    else
                    {
                        // If you run on the UI thread, you can update directly:
                        // Convert the datetime to the X value of the chart in OADate format
                        double xValue = dateTime.ToOADate();

                        // Same steps as the Invoke branch, for a call made from the UI thread.
                        series.Points.AddXY(xValue, DoubleResult);
                        // Removing data points older than the time period
                        while (series.Points.Count > 0 && series.Points[0].XValue < cutoffTime.ToOADate())
                        {
                            series.Points.RemoveAt(0);
                        }
                        // Set the X axis range to update automatically
                        chart.ChartAreas[0].RecalculateAxesScale();
                        chart.Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    OutputDebugString("UpdateChart: " + ex.ToString());
                }
            }

        }

        /// <summary>
        /// Moves PreDateTime forward by the gap between two timestamps taken as seconds; one second
        /// is 10,000,000 ticks. For example, TimeStamp 5.25 and PreTimeStamp 5.0 give 2,500,000
        /// ticks, or 250 ms later.
        /// </summary>
        private DateTime CalDateTime(double TimeStamp, double PreTimeStamp, DateTime PreDateTime)
        {
            lock (LockCalDateTime)
            {
                // The cast to long drops any fraction of a tick.
                long AddTimeTick = (long)((TimeStamp - PreTimeStamp) * 10000000);
                DateTime NewDateTime = PreDateTime.AddTicks(AddTimeTick);
                // A result at least 1 ms earlier than PreDateTime, from a timestamp that went
                // backwards, is replaced by the current time.
                if (PreDateTime.Subtract(NewDateTime).TotalMilliseconds >= 1)
                {
                    OutputDebugString("PreDateTime(" + PreDateTime.ToString("yyyy-MM-dd HH:mm:ss.fffff") + ") > NewDateTime(" + NewDateTime.ToString("yyyy-MM-dd HH:mm:ss.fffff") + ")");
                    NewDateTime = DateTime.Now;
                }
                return NewDateTime;
            }
        }
        #region Analyze Data
        bool RxDataConvertToBool(byte[] data, float StartByte, out string ConvertedRawData)
        {
            // Each wrapper creates a new AnalyzeRxData and passes its arguments through unchanged,
            // including the float start position.
            AnalyzeRxData converter = new AnalyzeRxData();
            Boolean BoolResult = converter.GetBoolValue(data, StartByte, out ConvertedRawData);
            return BoolResult;
        }

        // In this setting "SigendByte", the max value of ToTwosComplement is 128
        // So if byte is over 0x80, you will get the wrong decimal value.
        double RxDataConvertToSignedByte(Byte[] Data, float StartByte, string MathExpression, out string ConvertedRawData)
        {
            AnalyzeRxData converter = new AnalyzeRxData();
            double result = converter.GetSignedByteValue(Data, StartByte, MathExpression, out ConvertedRawData);
            return result;
        }

        // 轉換UByte
        double RxDataConvertToUnsignedByte(Byte[] Data, float StartByte, string MathExpression, out string ConvertedRawData)
        {
            AnalyzeRxData converter = new AnalyzeRxData();
            double result = converter.GetUnsignedByteValue(Data, StartByte, MathExpression, out ConvertedRawData);
            return result;
        }

        double RxDataConvertToInt16(Byte[] Data, float StartByte, byte Endian, string MathExpression, out string ConvertedRawData)
        {
            AnalyzeRxData converter = new AnalyzeRxData();
            // The endian code is the byte set in GetChartInfo (0, 1 or 9), passed on unchanged.
            double result = converter.GetInt16Value(Data, StartByte, Endian, MathExpression, out ConvertedRawData);
            return result;
        }


        // 轉換UInt16
        double RxDataConvertToUInt16(Byte[] Data, float StartByte, byte Endian, string MathExpression, out string ConvertedRawData)
        {
            AnalyzeRxData converter = new AnalyzeRxData();
            double result = converter.GetUInt16Value(Data, StartByte, Endian, MathExpression, out ConvertedRawData);
            return result;
        }

        double RxDataConvertToInt32(Byte[] Data, float StartByte, byte Endian, string MathExpression, out string ConvertedRawData)
        {
            AnalyzeRxData converter = new AnalyzeRxData();
            double result = converter.GetInt32Value(Data, StartByte, Endian, MathExpression, out ConvertedRawData);
            return result;
        }

        double RxDataConvertToUInt32(Byte[] Data, float StartByte, byte Endian, string MathExpression, out string ConvertedRawData)
        {
            AnalyzeRxData converter = new AnalyzeRxData();
            double result = converter.GetUInt32Value(Data, StartByte, Endian, MathExpression, out ConvertedRawData);
            return result;
        }

        double RxDataConvertToFloat(Byte[] Data, float StartByte, byte Endian, string MathExpression, out string ConvertedRawData)
        {
            AnalyzeRxData converter = new AnalyzeRxData();
            double result = converter.GetFloatValue(Data, StartByte, Endian, MathExpression, out ConvertedRawData);
            return result;
        }
        #endregion
        //Set dgValue, data of received data.
        private void SetDgvValue(byte vxCANPort, uint id, string AttributeName, string Value, ulong ReceiveCount, string ConvertedRawData)
        {
            // Finds table rows by port, uppercase hex CAN ID and attribute name in every tab, not
            // only in the chart that drew the point. The same attribute shown in two charts
            // therefore gets the same value and count in both tables.
            try
            {
                // Serializes table writes, so two callers never scan and update the grids at the
                // same time.
                lock (LockSetDgvValue)
                {
                    foreach (TabPage tPage in tabControl.TabPages)
                    {
                        foreach (Control control in tPage.Controls)
                        {
                            if (control is DataGridView dgv)
                            {
                                foreach (DataGridViewRow row in dgv.Rows)
                                {
                                    // The CANID cell was filled with ToString("X") in
                                    // pbAddChart_Click, so comparing with the same format finds
                                    // the row.
                                    if (Convert.ToByte(row.Cells["VxCANPort"].Value) == vxCANPort && (row.Cells["CANID"].Value.ToString() == id.ToString("X")) && (row.Cells["AttributeName"].Value.ToString() == AttributeName))
                                    {
                                        // Rows of a closed port keep the port-closed marker and
                                        // are not overwritten.
                                        if (row.Cells["Receive"].Value.ToString() != "VxCANPort Close")
                                        {
                                            if (dgv.InvokeRequired)
                                            {
                                                // Invoke runs the three cell writes together on the
                                                // grid's UI thread and waits for them.
                                                dgv.Invoke((Action)(() =>
                                                {
                                                    row.Cells["Value"].Value = Value;            // 第三格顯示Analyzed Value
                                                    row.Cells["Receive"].Value = ReceiveCount;
                                                    row.Cells["ConvertedData"].Value = ConvertedRawData;
                                                }));
                                            }
                                            else
                                            {
                                                row.Cells["Value"].Value = Value;            // 第三格顯示Analyzed Value
                                                row.Cells["Receive"].Value = ReceiveCount;
                                                row.Cells["ConvertedData"].Value = ConvertedRawData;
                                            }

                                        }

                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // A failure in one table update is only logged, and charting goes on.
                OutputDebugString($"SetDgvValue" + ex.Message);
            }

        }

        //Click event for dgvChartAttributes and check
        private void dgvChartInfo_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Handles two button columns: the color button opens a color picker and pushes any
            // change to open charts, and the delete button removes an attribute that no chart is
            // using. Header clicks come with a negative index and are ignored.
            try
            {
                if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
                {
                    DataGridViewCell cell = dgvChartInfo.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    // Only the dgvColor button column opens the picker.
                    if (cell is DataGridViewButtonCell && e.ColumnIndex == dgvChartInfo.Columns["dgvColor"].Index)
                    {
                        // Both variables start as the current color; AfterC changes only if the
                        // user confirms a color.
                        Color BackC = dgvChartInfo.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor;
                        Color AfterC = dgvChartInfo.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor;
                        ColorDialog colorDialog = new ColorDialog();

                        if (colorDialog.ShowDialog() == DialogResult.OK)
                        {
                            dgvChartInfo.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = colorDialog.Color;
                            AfterC = dgvChartInfo.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor;
                        }

                        // Open charts are repainted only when the color really changed.
                        if ((BackC != AfterC))
                        {
                            // The new color also stays in the cell, so charts created later pick
                            // it up through GetChartInfo.
                            UpdateChartColor(e.RowIndex, e.ColumnIndex, AfterC);
                        }
                    }
                    // Check if the Delete cell was clicked
                    else if (cell is DataGridViewButtonCell && e.ColumnIndex == dgvChartInfo.Columns["dgvDelete"].Index)
                    {
                        // Used only for the confirm message.
                        uint id = 0;
                        // Retrieve the row data from dgvChartInfo
                        byte vxCANPort = (byte)dgvChartInfo.Rows[e.RowIndex].Cells["dgvVxCANPort"].Value;
                        // Name and port locate the Pxml entry; the row index alone is not used for
                        // that.
                        string AttName = (string)dgvChartInfo.Rows[e.RowIndex].Cells["dgvAttributeName"].Value;
                        // Check if the attribute is being used
                        if (IsAttributeUsing(vxCANPort, AttName))
                        {
                            // Attributes shown in a chart cannot be deleted, since the chart keeps
                            // indexes and names that would no longer match.
                            MessageBox.Show("Yor are using " + AttName + ".\nPlease close it first.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        OutputDebugString($"dgvChartInfo_CellClick: VxCANPort({vxCANPort}) Attribute({AttName})");
                        // Find the ID based on vxCANPort and AttName
                        int count = Pxml.AttributeName.Count;
                        // Stays 0 if no Pxml entry matches both name and port.
                        int PxmlIndex = 0;
                        for (int i = 0; i < count; i++)
                        {
                            if (Pxml.AttributeName[i] == AttName)
                            {
                                // Both name and port must match, since the same name may appear on
                                // different ports.
                                if (Pxml.VxCANPort[i].Value == vxCANPort)
                                {
                                    // The CAN ID text is parsed as hex.
                                    id = Convert.ToUInt32(Pxml.CANID[i], 16);
                                    PxmlIndex = i;
                                    break;
                                }
                            }
                        }

                        // The ID is shown in decimal here, while tables and logs show it in hex.
                        var confirmResult = MessageBox.Show($"Are you sure to delete VxCANPort({vxCANPort}) CanID({id}) Attribute({AttName})？",
                           "Deleting Attribute",
                           MessageBoxButtons.YesNo,
                           MessageBoxIcon.Question);


                        // Check the user's choice
                        if (confirmResult == DialogResult.No)
                        {
                            // User clicked 'No', so return early
                            return;
                        }
                        //Remove data from Pxml
                        Pxml.AttributeName.RemoveAt(PxmlIndex);
                        // The entry is removed from all eight lists at the same index, so the
                        // lists stay aligned.
                        Pxml.CANID.RemoveAt(PxmlIndex);
                        Pxml.VxCANPort.RemoveAt(PxmlIndex);
                        Pxml.DataConvertToType.RemoveAt(PxmlIndex);
                        Pxml.Start.RemoveAt(PxmlIndex);
                        Pxml.Endian.RemoveAt(PxmlIndex);
                        Pxml.Math.RemoveAt(PxmlIndex);
                        Pxml.Unit.RemoveAt(PxmlIndex);
                        //We need update VxChartInfos' dgvRowIndexs index
                        foreach (VxChartInfo vxChartInfo in VxChartInfos)
                        {
                            for (int i = 0; i < vxChartInfo.TotalAttributes; i++)
                            {
                                // Shifts every stored row index at or after the deleted row down
                                // by one, so each keeps pointing at the same attribute. For
                                // example, deleting row 2 turns [1, 3, 5] into [1, 2, 4]. A row in
                                // use cannot be deleted, so no stored index equals the deleted
                                // row.
                                if (vxChartInfo.dgvRowIndexs[i] >= e.RowIndex)
                                {
                                    lock (LockVxChartInfos)
                                    {
                                        vxChartInfo.dgvRowIndexs[i] = vxChartInfo.dgvRowIndexs[i] - 1;
                                    }
                                }
                            }
                        }
                        // Remove the row from dgvChartInfo
                        dgvChartInfo.Rows.RemoveAt(e.RowIndex);
                    }
                    // After a deletion this index names the row that moved up into the freed
                    // place.
                    dgvChartInfo.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = false;
                }
            }
            catch (Exception ex)
            {
                OutputDebugString($"dgvChartInfo_CellClick: " + ex.Message);
            }

        }

        /// <summary>
        /// True if any open chart has a series named AttributeName. Matching is by name alone, in
        /// every tab.
        /// </summary>
        private Boolean IsAttributeUsing(byte VxCANPort, string AttributeName)
        {
            try
            {
                // Null until the first chart is added, and then no attribute can be in use.
                if (tabControl == null)
                {
                    return false;
                }
                foreach (TabPage tPage in tabControl.TabPages)
                {
                    foreach (var control in tPage.Controls)
                    {
                        if (control is Chart chart)
                        {
                            foreach (var series in chart.Series)
                            {
                                if (series.Name == AttributeName)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OutputDebugString($"IsAttributeUsing: {ex.Message}");
            }
            return false;
        }
        /// <summary>
        /// Applies a new pick-list color to every open chart that uses that row. The series is
        /// found by the attribute name stored at the row's position, and the chart info's
        /// ChartColors entry is updated too.
        /// </summary>
        private void UpdateChartColor(int RowIndex, int ColumnIndex, Color BackColor)
        {
            string AttName = "";
            int index;

            foreach (var vxChartInfo in VxChartInfos)
            {
                // A row can belong to several charts over time, but while it is in one chart it is
                // locked and cannot join another.
                if (vxChartInfo.dgvRowIndexs.Contains(RowIndex))
                {
                    // The position of the row in dgvRowIndexs is the attribute position in all the
                    // other lists.
                    index = vxChartInfo.dgvRowIndexs.IndexOf(RowIndex);
                    AttName = vxChartInfo.AttributeNames[index];

                    try
                    {
                        foreach (TabPage tPage in tabControl.TabPages)
                        {
                            // Only the tab of this chart info is searched for the series.
                            if (tPage.Name == vxChartInfo.VxChartName)
                            {
                                foreach (var control in tPage.Controls)
                                {
                                    if (control is Chart chart)
                                    {
                                        foreach (var series in chart.Series)
                                        {
                                            if (series.Name == AttName)
                                            {
                                                //!!!!!!!!!!!!!!!!!!!! Cross-thread operation not valid: Control 'VxChart' accessed from a thread other than the thread it was created on.
                                                if (tPage.InvokeRequired)
                                                {
                                                    // Invoke sets the color and repaints the tab on its
                                                    // UI thread.
                                                    tPage.Invoke((Action)(() =>
                                                    {
                                                        series.Color = BackColor;
                                                        tPage.Refresh();
                                                    }));
                                                }
                                                else
                                                {
                                                    series.Color = BackColor;
                                                    tPage.Refresh();
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        OutputDebugString("UpdateChartColor Err: " + ex.ToString());
                    }

                    // 直接更新 vxChartInfo 的顏色
                    vxChartInfo.ChartColors[index] = BackColor;
                }
            }



        }
        /// <summary>
        /// Draws the delete column's image scaled to fit and centred in each cell, in place of the
        /// normal button content. Header cells, with RowIndex below 0, are painted normally.
        /// </summary>
        private void dgvChartInfo_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Check if the painting is for the Delete cell
                if (e.ColumnIndex == dgvChartInfo.Columns["dgvDelete"].Index && e.RowIndex >= 0)
                {
                    // Draw the background
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                    // Draw the image manually
                    var image = VxCAN_Utility_V1._0.Properties.Resources.VxChart_Delete;
                    // 計算縮放比例
                    float scale = Math.Min((float)e.CellBounds.Width / image.Width, (float)e.CellBounds.Height / image.Height);
                    // Scaled by the smaller of the width and height ratios, so the image keeps its
                    // shape. For example, a 17×24 cell and a 32×32 image give a scale of 0.53125
                    // and a 17×17 image placed 3 pixels down.
                    int newWidth = (int)(image.Width * scale);
                    int newHeight = (int)(image.Height * scale);

                    // 計算新的位置來置中圖片
                    int imageX = e.CellBounds.Left + (e.CellBounds.Width - newWidth) / 2;
                    int imageY = e.CellBounds.Top + (e.CellBounds.Height - newHeight) / 2;
                    // Draw the image in the center of the cell
                    e.Graphics.DrawImage(image, new Rectangle(imageX, imageY, newWidth, newHeight));
                    // Indicate that the painting event has been handled
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                OutputDebugString("dgvChartInfo_CellPainting:" + ex.Message);
            }

        }

        private void dgvChartInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking a text cell opens the edit form with the row's current settings. The
            // checkbox, color and delete columns and the header are ignored.
            if (e.ColumnIndex != dgvChartInfo.Columns["dgvDelete"].Index && e.ColumnIndex != dgvChartInfo.Columns["dgvCheckBox"].Index
                && e.ColumnIndex != dgvChartInfo.Columns["dgvColor"].Index &&
                e.RowIndex >= 0)
            {
                try
                {
                    // The port cell holds a boxed byte, so this unboxing cast matches it.
                    byte VxCANPort = (byte)dgvChartInfo.Rows[e.RowIndex].Cells["dgvVxCANPort"].Value;
                    string AttName = (string)dgvChartInfo.Rows[e.RowIndex].Cells["dgvAttributeName"].Value;
                    uint CANID = 0;
                    string DataConvertToType = "";
                    string Endian = "";
                    string Math = "";
                    string Unit = "";
                    float Start = 0;
                    int PxmlIndex = 0;
                    int dgvRowIndex = e.RowIndex;
                    // Attributes shown in a chart cannot be edited while that chart is open.
                    if (IsAttributeUsing(VxCANPort, AttName))
                    {
                        MessageBox.Show("Yor are using " + AttName + ".\nPlease close it first.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    int count = Pxml.AttributeName.Count;
                    for (int i = 0; i < count; i++)
                    {
                        if (Pxml.AttributeName[i] == AttName)
                        {
                            if (Pxml.VxCANPort[i].Value == VxCANPort)
                            {
                                CANID = Convert.ToUInt32(Pxml.CANID[i], 16);
                                DataConvertToType = Pxml.DataConvertToType[i];
                                // .Value on a nullable float throws if the start entry is null.
                                Start = Pxml.Start[i].Value;
                                Endian = Pxml.Endian[i];
                                Math = Pxml.Math[i];
                                Unit = Pxml.Unit[i];
                                PxmlIndex = i;
                                OutputDebugString($"dgvChartInfo_CellClick: VxCANPort({VxCANPort}) CANID({CANID}) AttributeName({AttName}) DataConvertToType({DataConvertToType}) Start({Start}) Endian({Endian}) Math({Math}) Unit({Unit}) PrePxmlIndex({PxmlIndex}) PreDgvRowIndex({dgvRowIndex})");
                                break;
                            }
                        }
                    }
                    // The Pxml index and the grid row are passed into the form and come back in
                    // the modify event, so edit_ModifyAttribute can write to the same places.
                    VxChart_Edit_Attribute vxChartModifyAttributeForm = new VxChart_Edit_Attribute(VxCANPort, CANID, AttName, DataConvertToType, Start, Endian, Math, Unit, PxmlIndex, dgvRowIndex);
                    vxChartModifyAttributeForm.Show();
                    vxChartModifyAttributeForm.ModifyAttribute += edit_ModifyAttribute;
                    vxChartModifyAttributeForm.FormClosed += VxChartModifyAttributeForm_FormClosed;
                    // The main form stays disabled until the edit form closes;
                    // VxChartModifyAttributeForm_FormClosed enables it again.
                    this.Enabled = false;
                }
                catch (Exception ex)
                {
                    OutputDebugString("dgvChartInfo_CellDoubleClick Error: " + ex.Message + ")");
                }
            }
        }



        private void edit_ModifyAttribute(object sender, VxChart_Modify_AttributeEventArgs e)
        {
            // float.Parse uses the current culture and throws for text that is not a number,
            // before anything is changed.
            float result = float.Parse(e.Start);
            OutputDebugString($"edit_ModifyAttribute VxCANPort: {e.VxCANPort}, CANID: {e.CANID}, AttributeName: {e.AttributeName}, DataConvertToType: {e.DataConvertToType}, Start: {result}, Endian: {e.Endian}, Math: {e.Math}, Unit: {e.Unit}, PrePxmlIndex: {e.PrePxmlIndex}, PreDgvRowIndex: {e.PreDgvRowIndex}");
            // Check if the new attribute name is already used
            if (!((dgvChartInfo.Rows[e.PreDgvRowIndex].Cells["dgvAttributeName"].Value.ToString()) == e.AttributeName))
            {
                // Runs only when the name was changed; the new name must not match any existing
                // name on any port.
                foreach (string attributeName in Pxml.AttributeName)
                {
                    if (attributeName == e.AttributeName)
                    {
                        MessageBox.Show("Attrinute Name: " + attributeName + " has been used.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
            //Check Math
            VxMathCal VxCal = new VxMathCal();
            // On a failed math check nothing is changed and the edit form stays open, so the main
            // form stays disabled until that form closes.
            if (!VxCal.VerifyMath(e.Math))
            {
                return;
            }
            // Modify Attribute
            Pxml.VxCANPort[e.PrePxmlIndex] = Convert.ToByte(e.VxCANPort);
            // The values are written in place at the same index in all eight lists, so the lists
            // stay aligned.
            Pxml.CANID[e.PrePxmlIndex] = e.CANID;
            Pxml.AttributeName[e.PrePxmlIndex] = e.AttributeName;
            Pxml.DataConvertToType[e.PrePxmlIndex] = e.DataConvertToType;
            Pxml.Start[e.PrePxmlIndex] = result;
            Pxml.Endian[e.PrePxmlIndex] = e.Endian;
            Pxml.Math[e.PrePxmlIndex] = e.Math;
            Pxml.Unit[e.PrePxmlIndex] = e.Unit;
            //Modify dgvChartInfo's dgvVxCANPort,Name
            dgvChartInfo.Rows[e.PreDgvRowIndex].Cells["dgvVxCANPort"].Value = Convert.ToByte(e.VxCANPort);
            // The grid row keeps the row i ↔ Pxml index i rule because only values change, not
            // positions.
            dgvChartInfo.Rows[e.PreDgvRowIndex].Cells["dgvAttributeName"].Value = e.AttributeName;
            //if this VxCANPort is actived
            if (IsVxCANPortActive.ContainsKey(Convert.ToByte(e.VxCANPort)) && IsVxCANPortActive[Convert.ToByte(e.VxCANPort)])
            {
                // The new port may differ from the old one, so the row is locked or unlocked again
                // by the same three-way rule used on load.
                dgvChartInfo.Rows[e.PreDgvRowIndex].Cells["dgvCheckBox"].ReadOnly = false;
                dgvChartInfo.Rows[e.PreDgvRowIndex].DefaultCellStyle.BackColor = Color.White;
            }
            else if (IsVxCANPortActive.ContainsKey(Convert.ToByte(e.VxCANPort)) && !IsVxCANPortActive[Convert.ToByte(e.VxCANPort)])
            {
                dgvChartInfo.Rows[e.PreDgvRowIndex].Cells["dgvCheckBox"].ReadOnly = true;
                dgvChartInfo.Rows[e.PreDgvRowIndex].DefaultCellStyle.BackColor = Color.LightGray;
            }
            else
            {
                dgvChartInfo.Rows[e.PreDgvRowIndex].Cells["dgvCheckBox"].ReadOnly = true;
                dgvChartInfo.Rows[e.PreDgvRowIndex].DefaultCellStyle.BackColor = Color.LightGray;
            }

            // Commits any edit still open in the grid, so the new values show at once.
            dgvChartInfo.EndEdit();
            VxChart_Edit_Attribute vxChartModifyAttributeForm = sender as VxChart_Edit_Attribute;
            if (vxChartModifyAttributeForm != null)
            {
                // Closing the form fires FormClosed, which enables the main form again.
                vxChartModifyAttributeForm.Close();
            }
            MessageBox.Show("Modify to Attribute: " + e.AttributeName + " success.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Enables the main form again however the edit form was closed, whether by saving or by
        /// cancelling.
        /// </summary>
        private void VxChartModifyAttributeForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 检查 sender 是否是我们期待的表单类型
            if (sender is VxChart_Edit_Attribute)
            {
                this.Enabled = true;
            }
        }

        private void Chart_MouseMove(object sender, MouseEventArgs e)
        {
            // Clears every point's label, then labels only the point under the mouse, so at most
            // one label shows. The clearing loop visits every point of every series on each mouse
            // move.
            Chart chart = (Chart)sender;
            foreach (Series series in chart.Series)
            {
                foreach (DataPoint dp in series.Points)
                {
                    dp.IsValueShownAsLabel = false;
                    dp.Label = "";
                }
            }
            // HitTest reports which chart element is under the pointer, in control coordinates.
            var hit = chart.HitTest(e.X, e.Y);

            if (hit.ChartElementType == ChartElementType.DataPoint)
            {
                // HitTest gives the series and the point index, so the point is read from that
                // series.
                var dataPoint = chart.Series[hit.Series.Name].Points[hit.PointIndex];
                DateTime dateTime = DateTime.FromOADate(dataPoint.XValue);
                // Same time format as the axis labels.
                string timeOnly = dateTime.ToString("HH:mm:ss:fff");
                dataPoint.Label = $"Attribute: {hit.Series.Name} \nValue: {dataPoint.YValues[0]}, \nTime: {timeOnly}";
                dataPoint.IsValueShownAsLabel = true;
                // The label takes its series color so it can be matched to its line.
                dataPoint.LabelForeColor = chart.Series[hit.Series.Name].Color;
            }
            // Repaints so the cleared and new labels show.
            chart.Invalidate();
        }

        //資料logs儲存
        private void WriteLog(string VxCANPort, string CANID, string Name, string Data, string Math, string Value, DateTime Time)
        {
            // Returns at once while logging is off, so the size check and file access below cost
            // nothing then.
            if (IsLogEnable == false)
            {
                return;
            }
            // 300 MB is 300 × 1024 × 1024 = 314,572,800 bytes, which fits in an int.
            int MaxMegaByte = 300;
            try
            {
                lock (LockWriteLog)
                {
                    // A new FileInfo each call reads the current size, so the size check below
                    // sees every line already written.
                    FileInfo file = new FileInfo(LogFilePath);

                    //Check if logFile bytes > LogFileSize megabytes
                    if (file.Exists && file.Length > MaxMegaByte * 1024 * 1024)
                    {
                        // Starts a new timestamped file through the enable handler, which also
                        // updates LogFilePath before the write below.
                        enableLogToolStripMenuItem_Click(this, EventArgs.Empty); // Simulate a click event to create a new file
                    }

                    // The file is opened in append mode and closed again for each line. Appending
                    // to a file that already has content adds no second byte order mark.
                    using (StreamWriter writer = new StreamWriter(LogFilePath, true, Encoding.UTF8))
                    {
                        // Fields are joined with commas and not quoted, in the header's column
                        // order. The time uses a colon before five fractional digits.
                        writer.WriteLine($"{VxCANPort}," + $"{CANID}," + $"{Name}," + $"{Data}," + $"{Math}," + $"{Value}," + Time.ToString("yyyy-MM-dd HH:mm:ss:fffff"));
                    }
                }
            }
            catch (Exception ex)
            {
                OutputDebugString("WriteLog Error: " + ex.ToString());
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds only designer-created parts; the charts and tabs made at run time
            // are owned by their parent controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VxChart));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbOpenXML = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSaveXML = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbAddAttribute = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsdbLog = new System.Windows.Forms.ToolStripDropDownButton();
            this.setLogFilePathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disableLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dgvChartInfo = new System.Windows.Forms.DataGridView();
            this.dgvCheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvColor = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dgvVxCANPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAttributeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvDelete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pbAddChart = new System.Windows.Forms.Button();
            this.tbChartName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tstbTimePeriod = new System.Windows.Forms.ToolStripTextBox();
            this.tsbSetTimePeriod = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChartInfo)).BeginInit();
            this.panel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOpenXML,
            this.toolStripSeparator1,
            this.tsbSaveXML,
            this.toolStripSeparator3,
            this.tsbAddAttribute,
            this.toolStripSeparator5,
            this.toolStripSeparator2,
            this.tstbTimePeriod,
            this.toolStripLabel1,
            this.tsbSetTimePeriod,
            this.toolStripSeparator6,
            this.toolStripSeparator4,
            this.tsdbLog});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(994, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbOpenXML
            // 
            this.tsbOpenXML.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbOpenXML.Image = ((System.Drawing.Image)(resources.GetObject("tsbOpenXML.Image")));
            this.tsbOpenXML.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOpenXML.Name = "tsbOpenXML";
            this.tsbOpenXML.Size = new System.Drawing.Size(72, 22);
            this.tsbOpenXML.Text = "Open XML";
            this.tsbOpenXML.ToolTipText = "Open XML and load attribute";
            this.tsbOpenXML.Click += new System.EventHandler(this.tsbOpenXML_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbSaveXML
            // 
            this.tsbSaveXML.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSaveXML.Image = ((System.Drawing.Image)(resources.GetObject("tsbSaveXML.Image")));
            this.tsbSaveXML.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSaveXML.Name = "tsbSaveXML";
            this.tsbSaveXML.Size = new System.Drawing.Size(67, 22);
            this.tsbSaveXML.Text = "Save XML";
            this.tsbSaveXML.ToolTipText = "Save all attribute to XML";
            this.tsbSaveXML.Click += new System.EventHandler(this.tsbSaveXML_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbAddAttribute
            // 
            this.tsbAddAttribute.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbAddAttribute.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddAttribute.Image")));
            this.tsbAddAttribute.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddAttribute.Name = "tsbAddAttribute";
            this.tsbAddAttribute.Size = new System.Drawing.Size(87, 22);
            this.tsbAddAttribute.Text = "Add Attribute";
            this.tsbAddAttribute.ToolTipText = "Add Attribute by user define";
            this.tsbAddAttribute.Click += new System.EventHandler(this.tsbAddAttribute_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsdbLog
            // 
            this.tsdbLog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsdbLog.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setLogFilePathToolStripMenuItem,
            this.enableLogToolStripMenuItem,
            this.disableLogToolStripMenuItem});
            this.tsdbLog.Image = ((System.Drawing.Image)(resources.GetObject("tsdbLog.Image")));
            this.tsdbLog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsdbLog.Name = "tsdbLog";
            this.tsdbLog.Size = new System.Drawing.Size(42, 22);
            this.tsdbLog.Text = "Log";
            // 
            // setLogFilePathToolStripMenuItem
            // 
            this.setLogFilePathToolStripMenuItem.Name = "setLogFilePathToolStripMenuItem";
            this.setLogFilePathToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.setLogFilePathToolStripMenuItem.Text = "Set log file path";
            this.setLogFilePathToolStripMenuItem.Click += new System.EventHandler(this.setLogFilePathToolStripMenuItem_Click);
            // 
            // enableLogToolStripMenuItem
            // 
            this.enableLogToolStripMenuItem.Enabled = false;
            this.enableLogToolStripMenuItem.Name = "enableLogToolStripMenuItem";
            this.enableLogToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.enableLogToolStripMenuItem.Text = "Enable log";
            this.enableLogToolStripMenuItem.Click += new System.EventHandler(this.enableLogToolStripMenuItem_Click);
            // 
            // disableLogToolStripMenuItem
            // 
            this.disableLogToolStripMenuItem.Enabled = false;
            this.disableLogToolStripMenuItem.Name = "disableLogToolStripMenuItem";
            this.disableLogToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.disableLogToolStripMenuItem.Text = "Disable log";
            this.disableLogToolStripMenuItem.Click += new System.EventHandler(this.disableLogToolStripMenuItem_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.96086F));
            this.tableLayoutPanel1.Controls.Add(this.dgvChartInfo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 25);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(242, 498);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // dgvChartInfo
            // 
            this.dgvChartInfo.AllowUserToAddRows = false;
            this.dgvChartInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvChartInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvCheckBox,
            this.dgvColor,
            this.dgvVxCANPort,
            this.dgvAttributeName,
            this.dgvDelete});
            this.dgvChartInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvChartInfo.Location = new System.Drawing.Point(3, 4);
            this.dgvChartInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgvChartInfo.Name = "dgvChartInfo";
            this.dgvChartInfo.RowHeadersVisible = false;
            this.dgvChartInfo.RowTemplate.Height = 24;
            this.dgvChartInfo.Size = new System.Drawing.Size(236, 396);
            this.dgvChartInfo.TabIndex = 0;
            this.dgvChartInfo.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvChartInfo_CellClick);
            this.dgvChartInfo.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvChartInfo_CellDoubleClick);
            this.dgvChartInfo.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvChartInfo_CellPainting);
            // 
            // dgvCheckBox
            // 
            this.dgvCheckBox.HeaderText = "";
            this.dgvCheckBox.MinimumWidth = 20;
            this.dgvCheckBox.Name = "dgvCheckBox";
            this.dgvCheckBox.Width = 25;
            // 
            // dgvColor
            // 
            this.dgvColor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.dgvColor.HeaderText = "";
            this.dgvColor.MinimumWidth = 15;
            this.dgvColor.Name = "dgvColor";
            this.dgvColor.ReadOnly = true;
            this.dgvColor.Width = 20;
            // 
            // dgvVxCANPort
            // 
            this.dgvVxCANPort.HeaderText = "VxCANPort";
            this.dgvVxCANPort.MinimumWidth = 30;
            this.dgvVxCANPort.Name = "dgvVxCANPort";
            this.dgvVxCANPort.ReadOnly = true;
            this.dgvVxCANPort.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgvVxCANPort.Width = 70;
            // 
            // dgvAttributeName
            // 
            this.dgvAttributeName.HeaderText = "Attribute Name";
            this.dgvAttributeName.MinimumWidth = 70;
            this.dgvAttributeName.Name = "dgvAttributeName";
            this.dgvAttributeName.ReadOnly = true;
            this.dgvAttributeName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dgvDelete
            // 
            this.dgvDelete.HeaderText = "...";
            this.dgvDelete.Name = "dgvDelete";
            this.dgvDelete.ToolTipText = "Delete";
            this.dgvDelete.Width = 17;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Info;
            this.panel1.Controls.Add(this.pbAddChart);
            this.panel1.Controls.Add(this.tbChartName);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 407);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(236, 88);
            this.panel1.TabIndex = 1;
            // 
            // pbAddChart
            // 
            this.pbAddChart.Location = new System.Drawing.Point(124, 46);
            this.pbAddChart.Name = "pbAddChart";
            this.pbAddChart.Size = new System.Drawing.Size(75, 23);
            this.pbAddChart.TabIndex = 2;
            this.pbAddChart.Text = "Add Chart";
            this.pbAddChart.UseVisualStyleBackColor = true;
            this.pbAddChart.Click += new System.EventHandler(this.pbAddChart_Click);
            // 
            // tbChartName
            // 
            this.tbChartName.Location = new System.Drawing.Point(78, 20);
            this.tbChartName.Name = "tbChartName";
            this.tbChartName.Size = new System.Drawing.Size(121, 20);
            this.tbChartName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Chart Name";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(242, 25);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(752, 498);
            this.panel2.TabIndex = 2;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(112, 26);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            // 
            // tstbTimePeriod
            // 
            this.tstbTimePeriod.BackColor = System.Drawing.Color.White;
            this.tstbTimePeriod.Font = new System.Drawing.Font("Microsoft JhengHei UI", 9F);
            this.tstbTimePeriod.Name = "tstbTimePeriod";
            this.tstbTimePeriod.Size = new System.Drawing.Size(100, 25);
            this.tstbTimePeriod.Text = "30000";
            this.tstbTimePeriod.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tstbTimePeriod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tstbTimePeriod_KeyPress);
            // 
            // tsbSetTimePeriod
            // 
            this.tsbSetTimePeriod.BackColor = System.Drawing.Color.PaleTurquoise;
            this.tsbSetTimePeriod.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbSetTimePeriod.Image = ((System.Drawing.Image)(resources.GetObject("tsbSetTimePeriod.Image")));
            this.tsbSetTimePeriod.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSetTimePeriod.Name = "tsbSetTimePeriod";
            this.tsbSetTimePeriod.Size = new System.Drawing.Size(100, 22);
            this.tsbSetTimePeriod.Text = "Set Time Period";
            this.tsbSetTimePeriod.Click += new System.EventHandler(this.tsbSetTimePeriod_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(23, 22);
            this.toolStripLabel1.Text = "ms";
            // 
            // VxChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 523);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "VxChart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "VxChart";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvChartInfo)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private Chart chart;
        private ToolStrip toolStrip1;
        private TableLayoutPanel tableLayoutPanel1;
        private DataGridView dgvChartInfo;
        private Panel panel1;
        private Button pbAddChart;
        private TextBox tbChartName;
        private Label label1;
        private Panel panel2;
        private ToolStripButton tsbOpenXML;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripDropDownButton tsdbLog;
        private ToolStripMenuItem setLogFilePathToolStripMenuItem;
        private ToolStripMenuItem enableLogToolStripMenuItem;
        private ToolStripMenuItem disableLogToolStripMenuItem;
        private ToolStripButton tsbAddAttribute;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbSaveXML;
        private ToolStripSeparator toolStripSeparator3;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private DataGridViewCheckBoxColumn dgvCheckBox;
        private DataGridViewButtonColumn dgvColor;
        private DataGridViewTextBoxColumn dgvVxCANPort;
        private DataGridViewTextBoxColumn dgvAttributeName;
        private DataGridViewButtonColumn dgvDelete;
        private ToolStripSeparator toolStripSeparator5;
        /// <summary>
        /// Public and null until pbAddChart_Click creates it for the first chart. It is the one
        /// container that every chart tab lives in.
        /// </summary>
        public TabControl tabControl;
        private ToolStripTextBox tstbTimePeriod;
        private ToolStripLabel toolStripLabel1;
        private ToolStripButton tsbSetTimePeriod;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator4;

        /// <summary>
        /// One received frame as queued by ReceiveData. Data keeps the caller's array reference
        /// until ProcessDataQueue clones it.
        /// </summary>
        public class RxDataEventArgs : EventArgs
        {
            public byte VxCANPort { get; set; }
            public uint CANID { get; set; }
            public byte[] Data { get; set; }
            public DateTime RxDateTime { get; set; }
            public RxDataEventArgs(byte vxCANPort, uint id, byte[] data, DateTime rxDateTime)
            {
                VxCANPort = vxCANPort;
                CANID = id;
                Data = data;
                RxDateTime = rxDateTime;
            }

        }
        /// <summary>
        /// One port status change, sent synchronously through StatusPassed.
        /// </summary>
        public class VxCANStatusEventArgs : EventArgs
        {
            public byte VxCANPort { get; set; }
            public bool IsActive { get; set; }
            public VxCANStatusEventArgs(byte vxCANPort, bool isActive)
            {
                VxCANPort = vxCANPort;
                IsActive = isActive;
            }
        }
        /// <summary>
        /// All fields arrive as the text the user entered; edit_AddAttributeSetting parses the port
        /// and start values itself.
        /// </summary>
        public class VxChart_Add_AttributeEventArgs : EventArgs
        {
            public string VxCANPort { get; }
            public string CANID { get; }
            public string AttributeName { get; }
            public string DataConvertToType { get; }
            /// <summary>
            /// Parsed with float.Parse by the receiving handler.
            /// </summary>
            public string Start { get; }
            public string Endian { get; }

            public string Math { get; }

            public string Unit { get; }

            public VxChart_Add_AttributeEventArgs(string vxCANPort, string cANID, string attributeName, string dataConvertToType, string start, string endian, string math, string unit)
            {
                VxCANPort = vxCANPort;
                CANID = cANID;
                AttributeName = attributeName;
                DataConvertToType = dataConvertToType;
                Start = start;
                Endian = endian;
                Math = math;
                Unit = unit;
            }
        }
        /// <summary>
        /// Same fields as the add event, plus the positions to overwrite.
        /// </summary>
        public class VxChart_Modify_AttributeEventArgs : EventArgs
        {
            public string VxCANPort { get; }
            public string CANID { get; }
            public string AttributeName { get; }
            public string DataConvertToType { get; }
            public string Start { get; }
            public string Endian { get; }
            public string Math { get; }
            public string Unit { get; }

            /// <summary>
            /// The Pxml index found at double-click time; edit_ModifyAttribute writes all eight
            /// lists at this index.
            /// </summary>
            public int PrePxmlIndex { get; }
            /// <summary>
            /// The dgvChartInfo row found at double-click time; edit_ModifyAttribute updates its
            /// port, name and lock state.
            /// </summary>
            public int PreDgvRowIndex { get; }

            public VxChart_Modify_AttributeEventArgs(string vxCANPort, string cANID, string attributeName, string dataConvertToType, string start, string endian, string math, string unit, int prePxmlIndex, int preDgvRowIndex)
            {
                VxCANPort = vxCANPort;
                CANID = cANID;
                AttributeName = attributeName;
                DataConvertToType = dataConvertToType;
                Start = start;
                Endian = endian;
                Math = math;
                Unit = unit;
                PrePxmlIndex = prePxmlIndex;
                PreDgvRowIndex = preDgvRowIndex;
            }
        }
    }
}
