/*
 * Drives a CAN interface library from a single form, one button per library call, with results
 * shown in message boxes, text boxes and two grids. The usual order is to search for modules, list
 * them into the first grid, pick a whole row, open that port, and then send, receive, query
 * status, reset or close. The VxCANPort field is the state all port calls share: it starts at 0
 * and is set from the selected row's VxCANPort cell by the selection handler and by Open CAN.
 * IsDataGridAdding keeps the selection handler quiet while the list grid is rebuilt. Most library
 * calls return a status that the handlers compare with VXCAN_NO_ERR, and on a mismatch no error is
 * shown.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using VxCAN_DotNET;

namespace VxCAN_V3._0_Demo
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Port index passed to every port call. It stays 0 until a row is picked, so Close, Reset,
        /// Send, Receive, Status and the log checkbox act on port 0 before any selection.
        /// </summary>
        Byte VxCANPort = 0;
        
        public Form1()
        {
            InitializeComponent();
        }

        private void Btn_GetDLLVersion_Click(object sender, EventArgs e)
        {
            UInt32 Status;
            // Fixed 600-char buffer for the library to fill. new string(DLLVer) keeps all 600
            // chars, including any unused '\0' tail, in the text shown.
            char[] DLLVer = new char[600];

            Status = VxCAN_DotNET.VxCAN_DotNET.VxCAN_DLL_Ver(DLLVer);
            if (Status == VxCAN_DotNET.VxCAN_DotNET.VXCAN_NO_ERR)
            {
                string ss = new string(DLLVer);
                MessageBox.Show(ss);
            }
        }

        private void Btn_SearchModule_Click(object sender, EventArgs e)
        {
            UInt32 Status;
            Byte SearchDone = 0;
            // Resets the bar so the polling loop below starts from 0 on each click.
            pBar_SearchModule.Value = 0;

            //要搜尋的Module數量
            Byte VxCAN_COMPortCount = 0;
            Byte[] VxCAN_COMPortList = new Byte[255];
            // Fills the list with the COM ports found and sets their count; the return value of
            // this call is not checked.
            VxCAN_DotNET.VxCAN_DotNET.VxCAN_GetCurrentCOMPorts(ref VxCAN_COMPortCount, VxCAN_COMPortList);

            uint[] VxCAN_COMPortBaudRateCount = new uint[] { 921600, 115200 };  // 搜尋COM Port支援的BaudRate
            uint[] VxCAN_BitsCount = new uint[] { 8 };              // 搜尋COM Port支援的Bits
            uint[] VxCAN_StopBitsCount = new uint[] { 1 };          // 搜尋COM Port支援的Stop Bits
            uint[] VxCAN_ParityCount = new uint[] { 0 };            // 搜尋COM Port支援的Parity
            uint[] VxCAN_FlowControlCount = new uint[] { 0, 1 };    // 搜尋COM Port支援的FlowControl

            Byte VxCAN_COMPortBaudRateTotal;
            Byte VxCAN_BitsTotal;
            Byte VxCAN_StopBitsTotal;
            Byte VxCAN_ParityTotal;
            Byte VxCAN_FlowControlTotal;

            // Each total is its array's length cast to Byte, e.g. 2 for the two baud rates and 2
            // for the flow-control array, and the search receives each count next to its array.
            VxCAN_COMPortBaudRateTotal = (Byte)VxCAN_COMPortBaudRateCount.Count();
            VxCAN_BitsTotal = (Byte)VxCAN_BitsCount.Count();
            VxCAN_StopBitsTotal = (Byte)VxCAN_StopBitsCount.Count();
            VxCAN_ParityTotal = (Byte)VxCAN_ParityCount.Count();
            VxCAN_FlowControlTotal = (Byte)VxCAN_FlowControlCount.Count();

            // Only a successful return from this call leads to the progress polling below.
            Status = VxCAN_DotNET.VxCAN_DotNET.VxCAN_SearchCANModuleExAll(
                VxCAN_COMPortCount,
                VxCAN_COMPortList,
                VxCAN_COMPortBaudRateTotal,
                VxCAN_COMPortBaudRateCount,
                VxCAN_BitsTotal,
                VxCAN_BitsCount,
                VxCAN_StopBitsTotal,
                VxCAN_StopBitsCount,
                VxCAN_ParityTotal,
                VxCAN_ParityCount,
                VxCAN_FlowControlTotal,
                VxCAN_FlowControlCount);

            if (Status == VxCAN_DotNET.VxCAN_DotNET.VXCAN_NO_ERR)
            {
                // Runs on the UI thread, so the form does not respond until the reported progress
                // reaches the bar's Maximum, which is 100 since the designer leaves it unset, or
                // the progress query fails.
                while(pBar_SearchModule.Value < pBar_SearchModule.Maximum && Status == VxCAN_DotNET.VxCAN_DotNET.VXCAN_NO_ERR)
                {
                    //讀搜尋進度PorgressBar
                    Status = VxCAN_DotNET.VxCAN_DotNET.VxCAN_IsSearchCANModuleOK(ref SearchDone);
                    // SearchDone is a Byte, so the bar receives 0 to 255; the loop stops once the
                    // value reaches the bar's Maximum.
                    pBar_SearchModule.Value = Convert.ToInt32(SearchDone);
                }

                if (Status == VxCAN_DotNET.VxCAN_DotNET.VXCAN_NO_ERR)
                    MessageBox.Show("Search Done!");
            }
        }

        private void Btn_GetModuleList_Click(object sender, EventArgs e)
        {
            //找到Module的數量
            Byte VxCANCount = 0;
            // Every per-module array has 50 slots, which caps how many modules this call can hold.
            Byte[] VxCAN_LocalPortID = new Byte[50];
            UInt32 VxCAN_TotalPortFind = 0;

            UInt32[] VxCAN_NameID = new UInt32[50];
            UInt32[] VxCAN_ID = new UInt32[50];
            UInt32[] VxCAN_COMPortBaudRate = new UInt32[50];
            String[] VxCAN_NameSTR = new String[50];
            String[] VxCAN_VerSTR = new String[50];
            
            // Clearing and refilling the grid raises SelectionChanged, and this flag makes that
            // handler return early until the rebuild below finishes.
            IsDataGridAdding = true;
            dataGridView1.Columns.Clear();
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Add("VxCANPort", "VxCANPort");
            dataGridView1.Columns.Add("VxCAN_NameIDList", "VxCAN_NameIDList");
            dataGridView1.Columns.Add("VxCAN_IDList", "VxCAN_IDList");
            dataGridView1.Columns.Add("VxCAN_COMPortBaudRate", "VxCAN_COMPortBaudRate");
            dataGridView1.Columns.Add("VxCAN_NameStr", "VxCAN_NameStr");
            dataGridView1.Columns.Add("VxCAN_VerStr", "VxCAN_VerStr");
            dataGridView1.Columns.Add("VxCAN_LocalPortIDList", "VxCAN_LocalPortIDList");

            // Gives every name and version slot a 50-character '\0' string before the call instead
            // of leaving it null.
            for (int i = 0; i < 50; i++)
            {
                VxCAN_NameSTR[i] = new string('\0', 50);
                VxCAN_VerSTR[i] = new string('\0', 50);
            }

            // Despite its name, the return value is a status checked against VXCAN_NO_ERR; the
            // module count comes back through VxCANCount.
            VxCAN_TotalPortFind = VxCAN_DotNET.VxCAN_DotNET.VxCAN_TotalCANPort(ref VxCANCount, VxCAN_NameID,  VxCAN_ID, VxCAN_COMPortBaudRate,VxCAN_NameSTR, VxCAN_VerSTR, VxCAN_LocalPortID);

            if (VxCAN_TotalPortFind == VxCAN_DotNET.VxCAN_DotNET.VXCAN_NO_ERR)
            {
                for (int i = 0; i < VxCANCount; i++)
                {
                    dataGridView1.Rows.Add();
                    // The VxCANPort column stores the row index i, not the local port ID. This is
                    // the number later parsed back into the VxCANPort field, so row 0 maps to port
                    // 0.
                    dataGridView1["VxCANPort", dataGridView1.Rows.Count - 1].Value = i;
                    dataGridView1["VxCAN_NameIDList", dataGridView1.Rows.Count - 1].Value = VxCAN_NameID[i];
                    dataGridView1["VxCAN_NameIDList", dataGridView1.Rows.Count - 1].Value = VxCAN_NameID[i];
                    dataGridView1["VxCAN_IDList", dataGridView1.Rows.Count - 1].Value = VxCAN_ID[i];
                    dataGridView1["VxCAN_COMPortBaudRate", dataGridView1.Rows.Count - 1].Value = VxCAN_COMPortBaudRate[i];
                    dataGridView1["VxCAN_NameStr", dataGridView1.Rows.Count - 1].Value = VxCAN_NameSTR[i];
                    dataGridView1["VxCAN_VerStr", dataGridView1.Rows.Count - 1].Value = VxCAN_VerSTR[i];
                    dataGridView1["VxCAN_LocalPortIDList", dataGridView1.Rows.Count - 1].Value = VxCAN_LocalPortID[i];
                }
            }
            // Selections made while rows were added are ignored, so VxCANPort keeps its previous
            // value until the user changes the selection or opens a port.
            IsDataGridAdding = false;
        }

        Boolean IsDataGridAdding = false;

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (IsDataGridAdding) return;

            // Under the grid's default selection mode, clicking a single cell instead of a row
            // header leaves SelectedRows empty and brings up this prompt.
            if (dataGridView1.SelectedRows.Count == 0)
            {
                MessageBox.Show("請選擇一整列");
            }
            else
                VxCANPort = Byte.Parse(dataGridView1.SelectedRows[0].Cells["VxCANPort"].Value.ToString());
        }

        private void Btn_OpenCAN_Click(object sender, EventArgs e)
        {
            UInt32 Status = 0;
            // The value 1000000 bit/s sits at the top of the 10k to 1000 kbps range given in the
            // comment.
            UInt32 VxCAN_CANRate = 1000000;    // CAN Baud Rate。(10k~1000kbps)

            // Open requires a whole row. The port is re-read from the current selection instead of
            // from the field, so it opens the row selected right now.
            if (dataGridView1.SelectedRows.Count == 0)
            {
                MessageBox.Show("請選擇一整列");
                return;
            }

            VxCANPort = Byte.Parse(dataGridView1.SelectedRows[0].Cells["VxCANPort"].Value.ToString());
            Status = VxCAN_DotNET.VxCAN_DotNET.VxCAN_OpenCAN(VxCANPort, VxCAN_CANRate);

            // Only success shows a message. A failed open still leaves VxCANPort set to the
            // selected row.
            if (Status == VxCAN_DotNET.VxCAN_DotNET.VXCAN_NO_ERR)
            {
                MessageBox.Show("Open CAN Port done!!");
            }
        }

        private void Btn_CloseCAN_Click(object sender, EventArgs e)
        {
            UInt32 Status = 0;

            // The receive and transmit buffers are cleared before the port is closed. Each call
            // overwrites Status, and none of the three results is checked or shown.
            Status = VxCAN_DotNET.VxCAN_DotNET.VxCAN_ClearRxBuffer(VxCANPort);
            Status = VxCAN_DotNET.VxCAN_DotNET.VxCAN_ClearTxBuffer(VxCANPort);
            Status = VxCAN_DotNET.VxCAN_DotNET.VxCAN_CloseCAN(VxCANPort);
        }

        private void Btn_ResetCAN_Click(object sender, EventArgs e)
        {
            UInt32 Status = 0;

            // Acts on the current VxCANPort value, and only success gives feedback.
            Status = VxCAN_DotNET.VxCAN_DotNET.VxCAN_ResetCAN(VxCANPort);
            if (Status == VxCAN_DotNET.VxCAN_DotNET.VXCAN_NO_ERR)
                MessageBox.Show("Reset CAN Port 0 done!");
        }

        private void Btn_SendCANMsg_Click(object sender, EventArgs e)
        {
            UInt32 Status = 0;

            Byte VxCAN_Mode = 0;        // Frame 格式 (0. Data, 1.Stand Remote)
            Byte VxCAN_RTR = 0;         // Frame 類別 (0. CAN 2.0A, 1. CAN 2.0B)
            Byte VxCAN_Len = 7;         // CAN Message 長度

            Byte[] VxCAN_Data = new Byte[8];       // CAN Message 資料內容
            // Both branches store 0xFF, so every one of the eight bytes is 0xFF whatever the
            // index.
            for (Int32 F = 0; F < VxCAN_Data.Length; F++)
            {
                if (F % 2 == 0)
                    VxCAN_Data[F] = 0xFF;
                else
                    VxCAN_Data[F] = 0xFF;
            }

            UInt32 VxCAN_ID = 0x465;    // CAN ID

            Status = VxCAN_DotNET.VxCAN_DotNET.VxCAN_Send(VxCANPort, VxCAN_ID, VxCAN_Mode, VxCAN_RTR, VxCAN_Len, VxCAN_Data);

            if (Status == VxCAN_DotNET.VxCAN_DotNET.VXCAN_NO_ERR)
            {
                // Example: ID 0x465 with X3 prints "465" and Len 7 with X2 prints "07". The loop
                // then appends all eight data bytes, each as "FF", separated by commas and ending
                // with a newline.
                textBox1.Text = "ID = " + VxCAN_ID.ToString("X3") + ", " +
                                "Mode = " + VxCAN_Mode.ToString("X1") + ", " +
                                "RTR = " + VxCAN_RTR.ToString("X1") + ", " +
                                "Len = " + VxCAN_Len.ToString("X2") + ", ";

                for (Int32 F = 0; F < VxCAN_Data.Length; F++)
                {
                    textBox1.Text += "Data[" + F.ToString("X1") + "] = " + VxCAN_Data[F].ToString("X2");
                    if (F != VxCAN_Data.Length - 1)
                        textBox1.Text += ", ";
                    else
                        textBox1.Text += System.Environment.NewLine;
                }
            }
        }

        private void Btn_ReceiveCANMsg_Click(object sender, EventArgs e)
        {
            UInt32 Status = 0;

            Byte VxCAN_Mode = 0;        // Frame 格式 (0. Data, 1.Stand Remote)
            Byte VxCAN_RTR = 0;         // Frame 類別 (0. CAN 2.0A, 1. CAN 2.0B)
            Byte VxCAN_Len = 0;         // CAN Message 長度
            Byte[] VxCAN_Data = new Byte[8];       // CAN Message 資料內容

            UInt16 VxCAN_MsgCount = 0;    // 目前收到幾則CAN Message
            UInt16 VxCAN_Loop;

            UInt32 VxCAN_ID = 0;    // CAN ID
            Double VxCAN_TimeStamps = 0;

            UInt32 Rec = 0;

            //清除dataGridView 內容
            dataGridView2.Columns.Clear();
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Add("ID", "ID");
            dataGridView2.Columns.Add("Mode", "Mode");
            dataGridView2.Columns.Add("RTR", "RTR");
            dataGridView2.Columns.Add("Len", "Len");
            dataGridView2.Columns.Add("Data", "Data");
            dataGridView2.Columns.Add("MsgTimeStamps", "MsgTimeStamps");

            // Polls up to 20000 times back to back on the UI thread. The first poll that reports
            // messages reads exactly that many and returns, so one click fills at most one batch.
            // A failed count query simply moves on to the next poll, and if no poll reports any
            // messages the grid keeps only its headers.
            for (Rec = 0; Rec < 20000; Rec++)
            {
                // 凡呼叫VxCAN_RxMsgCount所得到的可接收訊息數量，都要呼叫VxCAN_Receive讀出來，
                // 否則若收到的CAN訊息數量大於驅動程式內部CAN緩衝區能容納的訊息數，
                // 將會造成該緩衝區溢位「Rx Overrun」，那將使驅動程式無法繼續往緩衝區填資料。

                Status = VxCAN_DotNET.VxCAN_DotNET.VxCAN_RxMsgCount(VxCANPort, ref VxCAN_MsgCount);
                if (Status == VxCAN_DotNET.VxCAN_DotNET.VXCAN_NO_ERR)
                {
                    if (VxCAN_MsgCount > 0)
                    {
                        for (VxCAN_Loop = 0; VxCAN_Loop < VxCAN_MsgCount; VxCAN_Loop++)
                        {
                            // The same ID, mode, RTR, length and data variables are reused for
                            // every message in the batch. A failed Receive adds no row, but it
                            // still counts toward the batch.
                            Status = VxCAN_DotNET.VxCAN_DotNET.VxCAN_Receive(VxCANPort, ref VxCAN_ID, ref VxCAN_Mode, ref VxCAN_RTR, ref VxCAN_Len, VxCAN_Data, ref VxCAN_TimeStamps);
                            if (Status == VxCAN_DotNET.VxCAN_DotNET.VXCAN_NO_ERR)
                            {
                                dataGridView2.Rows.Add();
                                // X8 pads the ID to eight hex digits, e.g. 0x465 shows as
                                // 00000465.
                                dataGridView2["ID", dataGridView2.Rows.Count - 1].Value = VxCAN_ID.ToString("X8");
                                dataGridView2["Mode", dataGridView2.Rows.Count - 1].Value = VxCAN_Mode.ToString("X1");
                                dataGridView2["RTR", dataGridView2.Rows.Count - 1].Value = VxCAN_RTR.ToString("X1");
                                dataGridView2["Len", dataGridView2.Rows.Count - 1].Value = VxCAN_Len.ToString("X1");
                                // All eight bytes are shown whatever Len is, so bytes past Len
                                // show whatever the shared buffer holds after the call.
                                String s = VxCAN_Data[0].ToString("X2") + ", " +
                                        VxCAN_Data[1].ToString("X2") + ", " +
                                        VxCAN_Data[2].ToString("X2") + ", " +
                                        VxCAN_Data[3].ToString("X2") + ", " +
                                        VxCAN_Data[4].ToString("X2") + ", " +
                                        VxCAN_Data[5].ToString("X2") + ", " +
                                        VxCAN_Data[6].ToString("X2") + ", " +
                                        VxCAN_Data[7].ToString("X2");
                                dataGridView2["Data", dataGridView2.Rows.Count - 1].Value = s;
                                dataGridView2["MsgTimeStamps", dataGridView2.Rows.Count - 1].Value = VxCAN_TimeStamps.ToString();

                            }
                        }
                        // Returning here ends the polling after the first non-empty batch, so
                        // messages that arrive later wait for the next click.
                        return;
                    }
                }
            }
        }

        private void Btn_CANStatus_Click(object sender, EventArgs e)
        {
            UInt32 Status = 0;
            UInt32 VxCAN_ModuleStatus = 0;
            UInt32 VxCAN_CANChipStatus = 0;         // CAN控制芯片的CAN狀態

            // Both status values come back by ref and are shown in decimal in two message boxes,
            // one after the other.
            Status = VxCAN_DotNET.VxCAN_DotNET.VxCAN_CANStatus(VxCANPort, ref VxCAN_ModuleStatus, ref VxCAN_CANChipStatus);
            if (Status == VxCAN_DotNET.VxCAN_DotNET.VXCAN_NO_ERR)
            {
                MessageBox.Show("Module Status = " + VxCAN_ModuleStatus.ToString());
                MessageBox.Show("CAN Chip Status = " + VxCAN_CANChipStatus.ToString());
            }
        }

        private void Chk_EnableSysLog_CheckedChanged(object sender, EventArgs e)
        {
            UInt32 Status = 0;

            // Runs on every toggle, passing 1 when checked and 0 when cleared, for whatever port
            // VxCANPort holds at that moment.
            if (Chk_EnableSysLog.Checked)
            {
                Status = VxCAN_DotNET.VxCAN_DotNET.VxCAN_EnableSystemLog(VxCANPort, 1);
                if (Status == VxCAN_DotNET.VxCAN_DotNET.VXCAN_NO_ERR)
                    MessageBox.Show("Enable CAN Port 0 System Log done!");
            }
            else
            {
                Status = VxCAN_DotNET.VxCAN_DotNET.VxCAN_EnableSystemLog(VxCANPort, 0);
                if (Status == VxCAN_DotNET.VxCAN_DotNET.VXCAN_NO_ERR)
                    MessageBox.Show("Disable CAN Port 0 System Log done!");
            }
        }

        private void Btn_IPToInt_Click(object sender, EventArgs e)
        {
            UInt32 Status = 0;
            // 0xC0A8FF01 is 3232300801 in decimal, which is the number printed before the arrow.
            // The dotted text after it is P[0] to P[3] in array order, as the library filled them.
            UInt32 dwIP = 0xC0A8FF01;       // 192.168.255.1
            Byte[] P = new Byte[4];

            for (Int32 F = 0; F < P.Length; F++)
            {
                P[F] = 0;
            }

            //192.168.255.1 轉成 Byte[]
            Status = VxCAN_DotNET.VxCAN_DotNET.VxCAN_dwIPToBYTEArray(dwIP, P);
            if (Status == VxCAN_DotNET.VxCAN_DotNET.VXCAN_NO_ERR)
            {
                textBox2.Text = dwIP.ToString() + " => " + P[0].ToString() + "." + P[1].ToString() + "." + P[2].ToString() + "." + P[3].ToString();
            }
        }

        private void Btn_IntToIP_Click(object sender, EventArgs e)
        {
            UInt32 Status = 0;
            UInt32 dwIP = 0;
            Byte[] P = new Byte[4];
                        
            //192.168.255.1 轉成 Byte[]
            P[0] = 192;
            P[1] = 168;
            P[2] = 255;
            P[3] = 1;

            //Byte[] 轉成 dwIP
            Status = VxCAN_DotNET.VxCAN_DotNET.VxCAN_BYTEArrayTodwIP(P, ref dwIP);
            // dwIP is printed in decimal, so it can be compared with 3232300801, the value
            // Btn_IPToInt_Click starts from.
            if (Status == VxCAN_DotNET.VxCAN_DotNET.VXCAN_NO_ERR)
            {
                textBox3.Text = P[0].ToString() + "." + P[1].ToString() + "." + P[2].ToString() + "." + P[3].ToString() + " => " + dwIP.ToString();
            }
        }

        private void Btn_GetErrorString_Click(object sender, EventArgs e)
        {
            UInt32 Status;
            // Code 0 is looked up on every click. The whole 500-char buffer goes into textBox4,
            // including any '\0' tail the library leaves.
            UInt32 VxCAN_Error = 0;
            char[] ErrorString = new char[500];

            Status = VxCAN_DotNET.VxCAN_DotNET.VxCAN_GetErrorString(VxCAN_Error, ErrorString);
            if (Status == VxCAN_DotNET.VxCAN_DotNET.VXCAN_NO_ERR)
            {
                textBox4.Text = new string(ErrorString);
            }
        }
    }
}
