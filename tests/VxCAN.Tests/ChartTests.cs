/*
 * Drives the utility's chart window on the test thread: each test instance builds a new utility,
 * clicks its Chart button to create the VxChart, and then calls the chart's private handlers
 * through Ui. Modal message boxes and file dialogs block those calls, so a 50 ms WinForms timer
 * acts inside their loops. It records each box's text in Messages and clicks Yes or OK, and it
 * types the next path from FilePaths into a file dialog. A test therefore queues a path before it
 * triggers a dialog, and reads Messages afterwards. Attribute files are written into a
 * per-instance temp folder that Dispose deletes, and ChartConversionTests calls the converters
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using VxCAN_Utility_V1._0;
using Xunit;

namespace VxCAN.Tests
{
    /// <summary>
    /// The chart window jobs, driven through the VxChart the utility builds (its _Chart, shown by
    /// the Chart button). Message boxes and file dialogs are answered by a timer on the test thread.
    /// </summary>
    public class ChartTests : IDisposable
    {
        /// <summary>
        /// Port 0, CAN ID 1A0 hex (416), an unsigned 16-bit value read big-endian from byte 0, then
        /// scaled by the formula: bytes 01 F4 give raw 500 and value 50.
        /// </summary>
        const string Speed = "0|1A0|Speed|UInt16|0|Big|x*0.1|km";
        /// <summary>
        /// Port 1, a Bool at byte 1 bit 3. The 0x prefix and the empty Endian and Unit fields are
        /// accepted, since the loading theory expects two rows and no message for it.
        /// </summary>
        const string Flag = "1|0x200|Flag|Bool|1.3||x|";

        readonly VxCAN_Utility Utility = new VxCAN_Utility();
        readonly VxChart Chart;
        /// <summary>
        /// A new folder per instance keeps the files of different tests apart.
        /// </summary>
        readonly string Dir = Path.Combine(Path.GetTempPath(), "ChartTests_" + Guid.NewGuid().ToString("N"));
        readonly List<string> Messages = new List<string>();
        readonly Queue<string> FilePaths = new Queue<string>();
        /// <summary>
        /// A WinForms timer ticks on the thread that started it, whenever that thread pumps
        /// messages, including inside a modal dialog's loop.
        /// </summary>
        readonly System.Windows.Forms.Timer Closer = new System.Windows.Forms.Timer { Interval = 50 };

        public ChartTests()
        {
            Directory.CreateDirectory(Dir);
            // This creates Utility._Chart, so it must run before the field below is read.
            Ui.Call(Utility, "tSBtn_Chart_Click", null, EventArgs.Empty);
            Chart = Utility._Chart;
            Closer.Tick += Closer_Tick;
            // The timer starts only after the chart exists, so from here on any box or dialog is
            // answered.
            Closer.Start();
        }

        public void Dispose()
        {
            // The timer is stopped first so that it cannot click forms that are being disposed
            // below.
            Closer.Stop();
            // The chart's worker and timer run for the life of the program and each holds a
            // thread-pool thread; stopping them keeps later tests from waiting for threads.
            ((System.Timers.Timer)Ui.Field(Chart, "StatusStripTimer")).Stop();
            // Setting the event after the stop releases a worker that is blocked waiting on it.
            Ui.Call(Chart, "StopProcessing");
            ((AutoResetEvent)Ui.Field(Chart, "dataAvailableEvent")).Set();
            // Only forms owned by this thread are disposed. An edit form stays open after its OK,
            // so the add-attribute tests leave one behind.
            foreach (VxChart_Edit_Attribute form in Application.OpenForms.OfType<VxChart_Edit_Attribute>().Where(f => !f.InvokeRequired).ToList())
            {
                form.Dispose();
            }
            Chart.Dispose();
            Utility.Dispose();
            // The folder is deleted recursively, together with every XML and log file that the
            // test wrote.
            Directory.Delete(Dir, true);
        }

        // Message boxes: keep the text and answer Yes or OK. File dialogs: type the next queued path.
        void Closer_Tick(object sender, EventArgs e)
        {
            // The list is copied first because clicking a button closes its form and changes
            // OpenForms during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToList())
            {
                // The framework's internal message box form is matched by type name, and its text
                // is read from a private field.
                if (form.GetType().Name == "MessageBoxForm" && form.Visible)
                {
                    Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                    // Yes is taken where there is a choice, so delete and close confirmations go
                    // ahead. OK is clicked on one-button boxes.
                    Descendants(form).OfType<Button>().First(b => b.Text == "Yes" || b.Text == "OK").PerformClick();
                }
                else if (form.GetType().Name == "DialogForm" && form.Visible && FilePaths.Count > 0)
                {
                    // The exact-type check skips derived combo boxes, and the DropDown style picks
                    // the editable one, which takes the file name.
                    Descendants(form).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = FilePaths.Dequeue();
                    Descendants(form).OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
                }
            }
        }

        /// <summary>
        /// Yields every nested control, depth first, each parent before its children.
        /// </summary>
        static IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control grandChild in Descendants(child))
                {
                    yield return grandChild;
                }
            }
        }

        /// <summary>
        /// Polls up to 250 times at 20 ms, about 5 s, pumping messages between checks so that
        /// updates invoked onto this thread can run. A final check lets a success on the last pass
        /// count.
        /// </summary>
        static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 250 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>
        /// The chart's private attribute grid, one row per loaded attribute.
        /// </summary>
        DataGridView Grid => (DataGridView)Ui.Field(Chart, "dgvChartInfo");
        ParseXML Pxml => Chart.Pxml;

        // One Attribute element per "Port|CANID|Name|Type|Start|Endian|Math|Unit", in a UTF-8 file with a BOM.
        string WriteXml(params string[] attributes)
        {
            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<DeviceConfiguration xmlns=\"http://tempuri.org/XMLSchema1.0.xsd\">\r\n<DataAttributes>\r\n");
            // The tag order matches the field order of the spec strings. Each spec needs all eight
            // fields, and values are inserted as they are, without escaping.
            string[] tags = { "VxCANPort", "CANID", "Name", "DataConvertToType", "Start", "Endian", "Math", "Unit" };
            foreach (string attribute in attributes)
            {
                string[] values = attribute.Split('|');
                sb.Append("<Attribute>");
                for (int i = 0; i < tags.Length; i++)
                {
                    sb.Append($"<{tags[i]}>{values[i]}</{tags[i]}>");
                }
                sb.Append("</Attribute>\r\n");
            }
            sb.Append("</DataAttributes>\r\n</DeviceConfiguration>\r\n");
            // Each call gets a new file name, so one test can write several files.
            string path = Path.Combine(Dir, Guid.NewGuid().ToString("N") + ".xml");
            // Passing true makes UTF8Encoding write the byte order mark.
            File.WriteAllText(path, sb.ToString(), new UTF8Encoding(true));
            return path;
        }

        void OpenXml(string path)
        {
            // The path is queued before the click so that it is waiting when the open dialog
            // appears.
            FilePaths.Enqueue(path);
            Ui.Call(Chart, "tsbOpenXML_Click", null, EventArgs.Empty);
        }

        // Opens Speed and Flag with port 0 active, checks Speed and adds a chart named "C1".
        TabPage AddChart(string name = "C1")
        {
            // Speed is on port 0, and this marks that port active before the file is loaded and
            // the row is ticked.
            Chart.IsVxCANPortActive[0] = true;
            OpenXml(WriteXml(Speed, Flag));
            Tick(0);
            Ui.Find<TextBox>(Chart, "tbChartName").Text = name;
            Ui.Call(Chart, "pbAddChart_Click", null, EventArgs.Empty);
            // The first tab is returned, so this helper expects that no chart was added before.
            return Chart.tabControl.TabPages[0];
        }

        // Ticks the row's box as a mouse click does: the grid's own mouse handlers at the box's centre,
        // then the grid's Leave, which the next click (in the chart name box) raises.
        void Tick(int row)
        {
            // The click point is the centre of the check box cell: a cell at X 100 with width 20
            // gives X 110.
            System.Drawing.Rectangle box = Grid.GetCellDisplayRectangle(Grid.Columns["dgvCheckBox"].Index, row, false);
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, box.X + box.Width / 2, box.Y + box.Height / 2, 0);
            // The grid's protected handlers are called in the order that a real click raises them.
            Ui.Call(Grid, "OnMouseDown", click);
            Ui.Call(Grid, "OnMouseUp", click);
            Ui.Call(Grid, "OnMouseClick", click);
            Ui.Call(Grid, "OnLeave", EventArgs.Empty);
        }

        /// <summary>
        /// Each chart tab holds a single chart, grid and tool strip; Single throws if a tab holds
        /// more.
        /// </summary>
        static Series SpeedSeries(TabPage tab) => tab.Controls.OfType<Chart>().Single().Series["Speed"];

        static DataGridViewRow SpeedRow(TabPage tab) => tab.Controls.OfType<DataGridView>().Single().Rows[0];

        static void Click(TabPage tab, string button) => tab.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().First(i => i.Text == button).PerformClick();

        /// <summary>
        /// Sends on port 0 with ID 0x1A0 so the frame matches Speed. hi and lo form the big-endian
        /// UInt16, so 0x01, 0xF4 is 500.
        /// </summary>
        void SendSpeed(byte hi, byte lo) => Chart.ReceiveData(0, 0x1A0, new byte[] { hi, lo }, DateTime.Now);

        /// <summary>
        /// The second attribute decides the outcome. A bad one leaves no rows at all, not even
        /// Speed: port 300 is over the limit, 1G0 is not hex, abc is not a number, and reusing the
        /// name Speed is a duplicate.
        /// </summary>
        [Theory]
        [InlineData(Flag, 2, null)]
        [InlineData("1|200|Flag|Double|0|Big|x|", 0, "Wrong data format")]
        [InlineData("300|200|Flag|Bool|0|Big|x|", 0, "Out of maximum limit")]
        [InlineData("1|1G0|Flag|Bool|0|Big|x|", 0, "Wrong format (Wrong string data)")]
        [InlineData("1|200|Flag|Bool|abc|Big|x|", 0, "Wrong float format")]
        [InlineData("1|200|Speed|Bool|0|Big|x|", 0, "Same AttributeName:Speed")]
        [InlineData("1|200|Flag|UInt16|0|Big|x*|", 0, "Invalid math format: x*")]
        public void OpenXml_LoadsRowsOrReportsTheFault(string second, int rows, string message)
        {
            // Speed comes first so that the duplicate-name case has a name to clash with.
            OpenXml(WriteXml(Speed, second));

            Assert.Equal(rows, Grid.Rows.Count);
            // The grid and the parsed lists must grow and shrink together.
            Assert.Equal(rows, Pxml.AttributeName.Count);
            if (message == null)
            {
                Assert.Empty(Messages);
                Assert.Equal("Flag", Grid.Rows[1].Cells["dgvAttributeName"].Value);
            }
            else
            {
                // Substring match, because the box text can hold more than the fault named.
                Assert.Contains(Messages, m => m.Contains(message));
            }
        }

        [Fact]
        public void SaveXml_WritesAFileThatOpensTheSame()
        {
            OpenXml(WriteXml(Speed, Flag));
            // Flattens every parsed column into one string, with each port joined to its ID by
            // Zip, so a single comparison checks the round trip.
            string before = string.Join(";", Pxml.VxCANPort.Zip(Pxml.CANID, (a, b) => a + b).Concat(Pxml.AttributeName).Concat(Pxml.DataConvertToType)
                .Concat(Pxml.Start.Select(s => s.ToString())).Concat(Pxml.Endian).Concat(Pxml.Math).Concat(Pxml.Unit));
            string saved = Path.Combine(Dir, "saved.xml");
            // The save dialog takes this queued path. The open that follows queues its own path.
            FilePaths.Enqueue(saved);

            Ui.Call(Chart, "tsbSaveXML_Click", null, EventArgs.Empty);
            OpenXml(saved);

            // Exactly one box: the save confirmation. Reopening the saved file raises none.
            Assert.Equal(new[] { "XML save succeffully" }, Messages);
            Assert.Equal(2, Grid.Rows.Count);
            Assert.Equal(before, string.Join(";", Pxml.VxCANPort.Zip(Pxml.CANID, (a, b) => a + b).Concat(Pxml.AttributeName).Concat(Pxml.DataConvertToType)
                .Concat(Pxml.Start.Select(s => s.ToString())).Concat(Pxml.Endian).Concat(Pxml.Math).Concat(Pxml.Unit)));
        }

        /// <summary>
        /// Port 256 exceeds 255, 1G0 is not hex, Bool 2.8 names bit 8, UInt16 needs a whole byte
        /// offset, and x*( is not a valid formula.
        /// </summary>
        [Theory]
        [InlineData("0", "1A0", "UInt16", "0", "x*0.1", "Add Temp success.")]
        [InlineData("256", "1A0", "UInt16", "0", "x*0.1", "VxCANPort must be a number from 0 to 255.")]
        [InlineData("0", "1G0", "UInt16", "0", "x*0.1", "CAN ID must be a hex number")]
        [InlineData("0", "1A0", "Bool", "2.8", "", "Start must be byte.bit for Bool")]
        [InlineData("0", "1A0", "UInt16", "1.5", "x*0.1", "Start must be a byte offset")]
        [InlineData("0", "1A0", "UInt16", "0", "x*(", "Invalid math format: x*(")]
        public void AddAttribute_AddsARowOrReportsTheBadField(string port, string canId, string type, string start, string math, string message)
        {
            Ui.Call(Chart, "tsbAddAttribute_Click", null, EventArgs.Empty);
            // Exactly one edit form must be open.
            VxChart_Edit_Attribute form = Application.OpenForms.OfType<VxChart_Edit_Attribute>().Single();
            Ui.Find<TextBox>(form, "tbVxCANPort").Text = port;
            Ui.Find<TextBox>(form, "tbCANID").Text = canId;
            Ui.Find<TextBox>(form, "tbAttributeName").Text = "Temp";
            // SelectedItem must equal one of the combo box's item strings.
            Ui.Find<ComboBox>(form, "cbDataConvertToType").SelectedItem = type;
            Ui.Find<TextBox>(form, "tbStart").Text = start;
            Ui.Find<TextBox>(form, "tbMath").Text = math;

            Ui.Find<Button>(form, "Btn_OK").PerformClick();

            Assert.Contains(Messages, m => m.StartsWith(message));
            // A success adds one row to the empty grid, and a failure adds none.
            Assert.Equal(message.StartsWith("Add") ? 1 : 0, Grid.Rows.Count);
            // The form stays open after OK in both cases.
            Assert.False(form.IsDisposed);
        }

        [Fact]
        public void DoubleClickRow_OpensTheFilledFormWhereOkChangesAndCancelKeeps()
        {
            OpenXml(WriteXml(Speed, Flag));
            DataGridViewCellEventArgs row0 = new DataGridViewCellEventArgs(Grid.Columns["dgvAttributeName"].Index, 0);

            Ui.Call(Chart, "dgvChartInfo_CellDoubleClick", Grid, row0);
            VxChart_Edit_Attribute form = Application.OpenForms.OfType<VxChart_Edit_Attribute>().Single();
            // The form opens filled with row 0's values, in the field order of the XML.
            Assert.Equal(new[] { "0", "1A0", "Speed", "UInt16", "0", "Big", "x*0.1", "km" },
                new[] { "tbVxCANPort", "tbCANID", "tbAttributeName", "cbDataConvertToType", "tbStart", "cbEndian", "tbMath", "tbUnit" }.Select(n => Ui.Find<Control>(form, n).Text));
            // The chart stays disabled while the edit form is open, and OK or Cancel enables it
            // again.
            Assert.False(Chart.Enabled);
            Ui.Find<TextBox>(form, "tbAttributeName").Text = "Speed2";
            Ui.Find<Button>(form, "Btn_OK").PerformClick();

            Assert.True(form.IsDisposed);
            Assert.True(Chart.Enabled);
            Assert.Equal("Speed2", Grid.Rows[0].Cells["dgvAttributeName"].Value);
            // An edit updates the grid and the parsed lists together.
            Assert.Equal("Speed2", Pxml.AttributeName[0]);

            Ui.Call(Chart, "dgvChartInfo_CellDoubleClick", Grid, row0);
            form = Application.OpenForms.OfType<VxChart_Edit_Attribute>().Single();
            Ui.Find<TextBox>(form, "tbAttributeName").Text = "Other";
            // Cancel drops the typed name, so Speed2 remains.
            Ui.Find<Button>(form, "Btn_Cancel").PerformClick();

            Assert.True(Chart.Enabled);
            Assert.Equal("Speed2", Grid.Rows[0].Cells["dgvAttributeName"].Value);
            Assert.Equal("Speed2", Pxml.AttributeName[0]);
        }

        [Fact]
        public void DeleteButtonYes_RemovesTheRow()
        {
            OpenXml(WriteXml(Speed, Flag));

            // A click in the delete column asks for confirmation, and the timer answers Yes.
            Ui.Call(Chart, "dgvChartInfo_CellClick", Grid, new DataGridViewCellEventArgs(Grid.Columns["dgvDelete"].Index, 0));

            // The box shows the CAN ID in decimal: 0x1A0 is 416.
            Assert.StartsWith("Are you sure to delete VxCANPort(0) CanID(416) Attribute(Speed)", Messages.Single());
            Assert.Equal("Flag", Grid.Rows.Cast<DataGridViewRow>().Single().Cells["dgvAttributeName"].Value);
            Assert.Equal(new[] { "Flag" }, Pxml.AttributeName);
        }

        [Fact]
        public void AddChart_ShowsFramesOfTheCheckedAttribute()
        {
            // The trailing space in the name is trimmed from the tab's title.
            TabPage tab = AddChart("C1 ");

            SendSpeed(0x01, 0xF4);

            Assert.Equal("C1", tab.Text);
            // The Value cell holds the result of the formula, 500 × 0.1 = 50, and ConvertedData
            // holds the raw 500.
            Assert.True(WaitFor(() => "50".Equals(SpeedRow(tab).Cells["Value"].Value)));
            Assert.Equal("500", SpeedRow(tab).Cells["ConvertedData"].Value);
            Assert.Single(SpeedSeries(tab).Points);
            Assert.Equal(50, SpeedSeries(tab).Points[0].YValues[0]);
        }

        [Fact]
        public void ChartButtons_PauseStartClearTypeAndClose()
        {
            TabPage tab = AddChart();
            // 0x000A is 10, shown as 1.
            SendSpeed(0x00, 0x0A);
            Assert.True(WaitFor(() => SpeedSeries(tab).Points.Count == 1));

            Click(tab, "Pause");
            SendSpeed(0x00, 0x14);
            // Pumping for 600 ms gives a frame that was not dropped the time to show up as a
            // point.
            Ui.Pump(600);
            Assert.Single(SpeedSeries(tab).Points);

            Click(tab, "Start");
            // 0x001E is 30, so a second point appears once charting resumes.
            SendSpeed(0x00, 0x1E);
            Assert.True(WaitFor(() => SpeedSeries(tab).Points.Count == 2));

            // Item 2 of the tab's chart-type combo selects point charts.
            tab.Controls.OfType<ToolStrip>().Single().Items.OfType<ToolStripComboBox>().Single().SelectedIndex = 2;
            Assert.Equal(SeriesChartType.Point, SpeedSeries(tab).ChartType);

            Click(tab, "Clear");
            // Clear empties the series and resets the value cell to "0".
            Assert.Empty(SpeedSeries(tab).Points);
            Assert.Equal("0", SpeedRow(tab).Cells["Value"].Value);

            Click(tab, "Close");
            Assert.StartsWith("Yor are Closing [C1]", Messages.Single());
            Assert.Empty(Chart.tabControl.TabPages);
            // Closing the tab, once confirmed, makes the attribute's check box editable again.
            Assert.False(Grid.Rows[0].Cells["dgvCheckBox"].ReadOnly);
        }

        [Fact]
        public void TimePeriodAndLog_SetThePeriodAndWriteOneLinePerValueUntilDisabled()
        {
            ((ToolStripTextBox)Ui.Find<ToolStrip>(Chart, "toolStrip1").Items["tstbTimePeriod"]).Text = "5000";
            Ui.Call(Chart, "tsbSetTimePeriod_Click", null, EventArgs.Empty);
            // The period is kept as a uint, so the expected value must be 5000u for the boxed
            // values to compare equal.
            Assert.Equal(5000u, Ui.Field(Chart, "ChartUpdateTimePeriod"));
            Assert.Equal(new[] { "Set Chart Time Period Success." }, Messages);

            TabPage tab = AddChart();
            // The folder chosen in "Set log file path" (a folder dialog), which then enables the log.
            Chart.GetType().GetField("LogFileRootPath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Chart, Dir);
            Ui.Call(Chart, "enableLogToolStripMenuItem_Click", null, EventArgs.Empty);
            // Enabling the log creates exactly one CSV file in the chosen folder.
            string log = Directory.GetFiles(Dir, "*.csv").Single();

            SendSpeed(0x01, 0xF4);
            // A header line plus one data line per value received.
            Assert.True(WaitFor(() => File.ReadAllLines(log).Length == 2));
            // Port, ID, name, raw value, formula and converted value, followed by further fields.
            Assert.StartsWith("0,1A0,Speed,500,x*0.1,50,", File.ReadAllLines(log)[1]);

            Ui.Call(Chart, "disableLogToolStripMenuItem_Click", null, EventArgs.Empty);
            SendSpeed(0x00, 0x0A);
            // Waiting until the chart shows 1 proves the frame was handled while logging was off,
            // so the line count can be checked.
            Assert.True(WaitFor(() => "1".Equals(SpeedRow(tab).Cells["Value"].Value)));
            Assert.Equal(2, File.ReadAllLines(log).Length);
        }
    }

    /// <summary>
    /// AnalyzeRxData's conversions, each through VxMathCal.
    /// </summary>
    public class ChartConversionTests
    {
        /// <summary>
        /// Endian 0 reads big-endian and 1 little-endian, so FEFF and FFFE both give -2. Bool start
        /// 1.0 is byte 1 bit 0, and 0x81 has that bit set. Start 1.8 names bit 8, and 0.5 on a
        /// UInt16 is not a whole byte. The formula's result is wider than the type: 65535 × 65535 =
        /// 4294836225.
        /// </summary>
        [Theory]
        [InlineData("Bool", "0A81", 1.0f, 0, "", "True", "1")]
        [InlineData("Bool", "0A81", 1.8f, 0, "", "False", "Wrong decimal part")]
        [InlineData("SignedByte", "FF", 0f, 0, "x-1", "-2", "-1")]
        [InlineData("UnsignedByte", "C8", 0f, 0, "x*0.1", "20", "200")]
        [InlineData("Int16", "FFFE", 0f, 0, "x", "-2", "-2")]
        [InlineData("Int16", "FEFF", 0f, 1, "x", "-2", "-2")]
        [InlineData("UInt16", "01F4", 0f, 0, "x*0.1", "50", "500")]
        [InlineData("UInt16", "F401", 0f, 1, "x*0.1", "50", "500")]
        [InlineData("Int32", "FFFFFFFE", 0f, 0, "x+1", "-1", "-2")]
        [InlineData("Int32", "FEFFFFFF", 0f, 1, "x+1", "-1", "-2")]
        [InlineData("UInt32", "01020304", 0f, 0, "x", "16909060", "16909060")]
        [InlineData("UInt32", "04030201", 0f, 1, "x", "16909060", "16909060")]
        [InlineData("Float", "3F800000", 0f, 0, "x*2", "2", "1")]
        [InlineData("Float", "0000803F", 0f, 1, "x*2", "2", "1")]
        [InlineData("UInt16", "FFFF", 0f, 0, "x*65535", "4294836225", "65535")]
        [InlineData("UInt16", "01F4", 0.5f, 0, "x", "0", "include decimal part")]
        [InlineData("UInt16", "01F4", 0f, 0, "x*", "0", "Error GetUInt16Value")]
        public void AnalyzeRxData_ConvertsEachTypeThroughTheFormula(string type, string hex, float start, byte endian, string math, string value, string raw)
        {
            // The converter class is looked up by name in the chart's assembly.
            Type analyzer = typeof(VxChart).Assembly.GetType("VxCAN_Utility_V1._0.AnalyzeRxData");
            MethodInfo get = analyzer.GetMethod("Get" + type + "Value");
            byte[] data = Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
            // The argument list depends on the method: (data, start, raw), (data, start, math,
            // raw) or (data, start, endian, math, raw).
            List<object> args = new List<object> { data, start };
            if (get.GetParameters().Length == 5)
            {
                args.Add(endian);
            }
            if (get.GetParameters().Length >= 4)
            {
                args.Add(math);
            }
            // The final argument is the raw text, which the method writes back into argArray.
            args.Add(null);
            object[] argArray = args.ToArray();

            object result = get.Invoke(Activator.CreateInstance(analyzer), argArray);

            // The invariant culture keeps decimal and negative numbers the same on every machine.
            Assert.Equal(value, Convert.ToString(result, CultureInfo.InvariantCulture));
            Assert.Contains(raw, (string)argArray[argArray.Length - 1]);
        }
    }
}
