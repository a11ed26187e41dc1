/*
 * Declares managed bindings to the native VxCAN.dll for CAN modules reached through serial ports,
 * network sockets or boards. The bindings cover module search, port open and close, classic and FD
 * frame send and receive, status and buffer control, logging and timed group sending. Every call
 * returns a uint status, which callers compare with the public code fields, zero meaning no error.
 * The caller allocates every array and buffer passed in, and `[In, Out]` copies native writes back
 * into them. VxCAN_TotalCANPort is the one method with managed logic: it moves text between caller
 * strings and StringBuilder buffers around a private native call.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;


namespace VxCAN_DotNET
{
    /// <summary>
    /// Holds no instance state: every member is static, so callers use it only through the type
    /// name.
    /// </summary>
    public class VxCAN_DotNET
    {
        /// <summary>
        /// Module identifiers are fixed numbers with gaps (no 1006, no 2013 to 2100), so test them
        /// by exact value rather than as a contiguous range.
        /// </summary>
        public enum CAN_MODULENAME
        {
            NAME_I7540D = 1000,
            NAME_I7530 = 1001,
            NAME_I7565 = 1002,
            NAME_I7565H1 = 1003,
            NAME_I7565H2 = 1004,
            NAME_tM7530 = 1005,
            NAME_tM7565 = 1007,
            NAME_I7565MHS = 1008,
            NAME_I7565MFD = 1009,
            NAME_ECAN240FD = 1010,
            NAME_ECAN200FD = 1011,
            NAME_tM7530A = 1012,

            NAME_PISOCAN200 = 2000,
            NAME_PISOCAN400 = 2001,
            NAME_PISOCAN100U = 2002,
            NAME_PISOCAN200U = 2003,
            NAME_PISOCAN400U = 2004,
            NAME_PISOCAN800U = 2005,
            NAME_PEXCAN200i = 2006,
            NAME_PEXCAN400i = 2007,
            NAME_PCMCAN200 = 2008,
            NAME_PCMCAN400 = 2009,
            NAME_PCMCAN100 = 2010,
            NAME_PISOCAN200UFD = 2011,
            NAME_PISOCAN400UFD = 2012,

            NAME_PISOCM200U = 2101,
        } ;
        /// <summary>
        /// Each value is the bitrate in bits per second, so casting BR_125K to uint gives 125000.
        /// </summary>
        public enum CAN_BaudRate
        {
            BR_10K = 10 * 1000,
            BR_20K = 20 * 1000,
            BR_50K = 50 * 1000,
            BR_100K = 100 * 1000,
            BR_125K = 125 * 1000,
            BR_250K = 250 * 1000,
            BR_500K = 500 * 1000,
            BR_800K = 800 * 1000,
            BR_1000K = 1000 * 1000,
        };

        //====Error Code定義===========
        //===System Error====
        public static uint VxCAN_NoError = 0;
        /// <summary>
        /// Static fields initialize in textual order, so this alias reads the value already
        /// assigned just above, 0.
        /// </summary>
        public static uint VXCAN_NO_ERR = VxCAN_NoError;
        /// <summary>
        /// Codes from here on are plain static fields, not constants, so they cannot appear as case
        /// labels in a switch; compare them with ==.
        /// </summary>
        public static uint ERR_CANIN_EMPTY = 1001;
        public static uint ERR_CANIN_FULL = 1002;
        public static uint ERR_CANOUT_EMPTY = 1003;
        public static uint ERR_CANOUT_FULL = 1004;
        public static uint ERR_InvalidSetting = 1005;
        public static uint ERR_VxCANPortError = 1006;

        public static uint HW_NOTSupported = 1000000; // not supportd for this hardware or function has called   Port# or Operation   
        public static uint SetGroupError = 1000001; // Set Group Error

        //===7530===   
        public static uint HW_UARTCAN_WaitConfig = 7530000;
        /// <summary>
        /// The serial-port codes count up from HW_UARTCAN_WaitConfig, with some numbers skipped
        /// (7530014, 7530016 to 7530024), so no code should be derived by adding an offset.
        /// </summary>
        public static uint HW_UARTCAN_COMPort_FunctionError = 7530001;
        public static uint HW_UARTCAN_COMPort_PortError = 7530002;
        public static uint HW_UARTCAN_COMPort_BaudRateError = 7530003;
        public static uint HW_UARTCAN_COMPort_DataError = 7530004;
        public static uint HW_UARTCAN_COMPort_StopError = 7530005;
        public static uint HW_UARTCAN_COMPort_ParityError = 7530006;
        public static uint HW_UARTCAN_COMPort_CheckSumError = 7530007;
        public static uint HW_UARTCAN_COMPort_ComPortNotOpen = 7530008;
        public static uint HW_UARTCAN_COMPort_SendThreadCreateError = 7530009;
        public static uint HW_UARTCAN_COMPort_SendCmdError = 7530010;
        public static uint HW_UARTCAN_COMPort_ReadComStatusError = 7530011;
        public static uint HW_UARTCAN_COMPort_ResultStrCheckError = 7530012;
        public static uint HW_UARTCAN_COMPort_CmdError = 7530013;
        public static uint HW_UARTCAN_COMPort_TimeOut = 7530015;
        public static uint HW_UARTCAN_COMPort_ComPortInUse = 7530025; // but not Open COM PORT!
        public static uint HW_UARTCAN_COMPort_OpenComError = 7530026;
        public static uint HW_UARTCAN_COMPort_SendSizeError = 7530027;
        public static uint HW_UARTCAN_ModuleNameError = 7530030;
        public static uint HW_UARTCAN_SendCMDFail = 7530031;
        public static uint HW_UARTCAN_ModuleNoResponse = 7530032;
        public static uint HW_UARTCAN_ModuleReplyError = 7530033;
        public static uint HW_UARTCAN_SetBaudRateError = 7530034;
      
        // CAN BUS  Status
        public static uint HW_UARTCAN_ACKError = 7530035;
        /// <summary>
        /// These CAN bus states come back as status codes, so a nonzero status can describe the bus
        /// rather than a failed call.
        /// </summary>
        public static uint HW_UARTCAN_FormError = 7530036;
        public static uint HW_UARTCAN_CRCError = 7530037;
        public static uint HW_UARTCAN_StuffError = 7530038;
        public static uint HW_UARTCAN_DataOverrunError = 7530039;
        public static uint HW_UARTCAN_ErrorPassiveMode = 7530040;
        public static uint HW_UARTCAN_CANBusOff = 7530041;
        // CAN IN BUFFER STATUS
        public static uint HW_UARTCAN_CANBusHasData = 7530050;
        //GROUP SEND ERROR
        public static uint HW_UARTCAN_GroupSendIsStart = 7530100;
        /// <summary>
        /// The group-send codes sit 100 above the base of their series, as they do in the network,
        /// 7565Hx and PISOCAN series.
        /// </summary>
        public static uint HW_UARTCAN_CoreThreaDontExit = 7530101;
        public static uint HW_UARTCAN_GroupThreaDontExit = 7530102;
        //SearchCANModuleEx
        public static uint HW_UARTCAN_SearchBaudRateError = 7530200;
        /// <summary>
        /// Each search error names the list from VxCAN_SearchCANModuleExAll whose entry was
        /// rejected.
        /// </summary>
        public static uint HW_UARTCAN_SearchDataBitError = 7530201;
        public static uint HW_UARTCAN_SearchStopBitError = 7530202;
        public static uint HW_UARTCAN_SearchParityError = 7530203;
        public static uint HW_UARTCAN_SearchChecksumError = 7530204;



        //===7540===   
        public static uint HW_7540_WaitConfig = 7540000;
        /// <summary>
        /// Codes in this series begin at 7540000 and cover socket setup, replies from the module
        /// and transmit state.
        /// </summary>
        public static uint HW_7540_OpenSocketFail = 7540001;
        public static uint HW_7540_ConnectFail = 7540002;

        public static uint HW_7540_SendCMDFail = 7540003;
        public static uint HW_7540_ModuleNoResponse = 7540004;
        public static uint HW_7540_ModuleReplyError = 7540005;
        public static uint HW_7540_SetBaudRateError = 7540006;
        public static uint HW_7540_TransmitBufferLocked = 7540007;
        public static uint HW_7540_TransmissionIncomplete = 7540008;

        /// <summary>
        /// Bus-off is reported by each hardware series under its own number, so a check for it must
        /// cover each series in use.
        /// </summary>
        public static uint HW_7540_CANBusOff = 7540009;
        //GROUP SEND ERROR
        public static uint HW_7540_GroupSendIsStart = 7540100;
        public static uint HW_7540_CoreThreaDontExit = 7540101;
        public static uint HW_7540_GroupThreaDontExit = 7540102;

        //===7565Hx===   
        public static uint HW_I7565Hx_WaitConfig = 7565000;
        /// <summary>
        /// Codes in this series begin at 7565000; HW_I7565Hx_CANPortNoError and the other NoError
        /// names are error codes here, not success values.
        /// </summary>
        public static uint HW_I7565Hx_ModuleNameError = 7565001;
        public static uint HW_I7565Hx_ModuleNotExist = 7565002;
        public static uint HW_I7565Hx_COMPortNotExist = 7565003;
        public static uint HW_I7565Hx_COMPortInUse = 7565004;

        /// <summary>
        /// Port opening and configuration codes follow the lookup codes above.
        /// </summary>
        public static uint HW_I7565Hx_COMPortNotOpen = 7565005;
        public static uint HW_I7565Hx_CANConfigFail = 7565006;

        /// <summary>
        /// Hardware, timeout and buffer codes for the CAN side of the module continue the same
        /// numbering.
        /// </summary>
        public static uint HW_I7565Hx_CANHARDWAREError = 7565007;
        public static uint HW_I7565Hx_CANPortNoError = 7565008;
        public static uint HW_I7565Hx_CANFIDLengthError = 7565009;
        public static uint HW_I7565Hx_CANDevDisconnect = 7565010;
        public static uint HW_I7565Hx_CANTimeOut = 7565011;
        public static uint HW_I7565Hx_CANConfigCmdError = 7565012;
        public static uint HW_I7565Hx_CANConfigBusy = 7565013;
        public static uint HW_I7565Hx_CANRxBufEmpty = 7565014;
        public static uint HW_I7565Hx_CANTxBufFull = 7565015;
        public static uint HW_I7565Hx_CANUserDefISRNoError = 7565016;
        public static uint HW_I7565Hx_CANHWSendTimerNoError = 7565017;

        // CAN BUS  Status
        public static uint HW_I7565Hx_ACKError = 7565030;
        /// <summary>
        /// These bus errors have different numbers from the HW_UARTCAN ones with the same names.
        /// </summary>
        public static uint HW_I7565Hx_FormError = 7565031;
        public static uint HW_I7565Hx_CRCError = 7565032;
        public static uint HW_I7565Hx_StuffError = 7565033;
        public static uint HW_I7565Hx_DataOverrunError = 7565034;

        public static uint HW_I7565Hx_ErrorPassiveMode = 7565035;
        public static uint HW_I7565Hx_CANBusOff = 7565036;

        /// <summary>
        /// This code sits apart from the bus codes at 7565040.
        /// </summary>
        public static uint HW_I7565Hx_LoadDLLError = 7565040;

        //GROUP SEND ERROR
        public static uint HW_7565Hx_GroupSendIsStart = 7565100;
        /// <summary>
        /// Group-send codes for this series keep the usual offset of 100 from its base.
        /// </summary>
        public static uint HW_7565Hx_CoreThreaDontExit = 7565101;
        public static uint HW_7565Hx_GroupThreaDontExit = 7565102;



        //===PISOCAN===   
        public static uint HW_PISOCAN_WaitConfig = 9030000;
        /// <summary>
        /// Board codes begin at 9030000 and cover driver, board and port selection, setup,
        /// interrupts and transfers.
        /// </summary>
        public static uint HW_PISOCAN_DriverError = 9030001;
        public static uint HW_PISOCAN_ActiveBoardError = 9030002;
        public static uint HW_PISOCAN_BoardNumberError = 9030003;
        public static uint HW_PISOCAN_PortNumberError = 9030004;
        public static uint HW_PISOCAN_ResetError = 9030005;
        public static uint HW_PISOCAN_SoftResetError = 9030006;
        public static uint HW_PISOCAN_InitError = 9030007;
        public static uint HW_PISOCAN_ConfigError = 9030008;
        public static uint HW_PISOCAN_SetACRError = 9030009;
        public static uint HW_PISOCAN_SetAMRError = 9030010;
        public static uint HW_PISOCAN_SetBaudRateError = 9030011;
        public static uint HW_PISOCAN_EnableRxIrqFailure = 9030012;
        public static uint HW_PISOCAN_DisableRxIrqFailure = 9030013;
        public static uint HW_PISOCAN_InstallIrqFailure = 9030014;
        public static uint HW_PISOCAN_RemoveIrqFailure = 9030015;
        public static uint HW_PISOCAN_TransmitBufferLocked = 9030016;
        public static uint HW_PISOCAN_TransmitIncomplete = 9030017;
        public static uint HW_PISOCAN_ReceiveBufferEmpty = 9030018;
        public static uint HW_PISOCAN_DataOverrun = 9030019;
        public static uint HW_PISOCAN_ReceiveError = 9030020;
        public static uint HW_PISOCAN_SoftBufferIsEmpty = 9030021;
        public static uint HW_PISOCAN_SoftBufferIsFull = 9030022;
        public static uint HW_PISOCAN_TimeOut = 9030023;
        public static uint HW_PISOCAN_InstallIsrError = 9030024;
        public static uint HW_PISOCAN_CANBusOff = 9030030;
        public static uint HW_PISOCAN_CANError = 9030031;

        //GROUP SEND ERROR
        public static uint HW_PISOCAN_GroupSendIsStart = 9030100;
        /// <summary>
        /// The PISOCAN series ends with the same three group-send codes as the other series.
        /// </summary>
        public static uint HW_PISOCAN_CoreThreaDontExit = 9030101;
        public static uint HW_PISOCAN_GroupThreaDontExit = 9030102;




        /// <summary>
        /// VerInfo must be a buffer the caller has allocated; the native side writes the version
        /// text into it.
        /// </summary>
        [DllImport("VxCAN.dll")]
        public static extern uint VxCAN_DLL_Ver([In, Out] char[] VerInfo);

        /// <summary>
        /// Takes no arguments; the ports it finds are read afterward through VxCAN_TotalCANPort or
        /// VxCAN_TotalCANPortEx.
        /// </summary>
        [DllImport("VxCAN.dll")]
        public static extern uint VxCAN_SearchCANModule();
        /// <summary>
        /// Each count is passed as a separate byte, so a list holds at most 255 entries, and each
        /// count should match the length of its array.
        /// </summary>
        [DllImport("VxCAN.dll")]
        public static extern uint VxCAN_SearchCANModuleEx(Byte COMPortListCount, [In, Out] Byte[] COMPortList,
                                              Byte BaudRateListCount, [In, Out] uint[] BaudRateList);
        /// <summary>
        /// COMPortListCount is passed by ref, so the native side can write back how many entries of
        /// COMPortList it filled.
        /// </summary>
        [DllImport("VxCAN.dll")]
        public static extern uint VxCAN_GetCurrentCOMPorts(ref Byte COMPortListCount, [In, Out] Byte[] COMPortList);
        /// <summary>
        /// Takes one count and one array for each serial setting: baud rate, data bits, stop bits,
        /// parity and checksum.
        /// </summary>
        [DllImport("VxCAN.dll")]
        public static extern uint VxCAN_SearchCANModuleExAll(Byte COMPortListCount, [In, Out] Byte[] COMPortList,
                                              Byte BaudRateListCount, [In, Out] uint[] BaudRateList,
                                              Byte DataBitsListCount, [In, Out] uint[] DataBitsList,
                                              Byte StopBitsListCount, [In, Out] uint[] StopBitsList,
                                              Byte ParityListCount, [In, Out] uint[] ParityList,
                                              Byte CheckSumListCount, [In, Out] uint[] CheckSumList);
        /// <summary>
        /// Takes only a status return and no arguments.
        /// </summary>
        [DllImport("VxCAN.dll")]
        public static extern uint VxCAN_StopSearch();
        /// <summary>
        /// Percentage is written through ref, so pass a variable and read its value after each
        /// call.
        /// </summary>
        [DllImport("VxCAN.dll")]
        public static extern uint VxCAN_IsSearchCANModuleOK(ref byte Percentage);

        /// <summary>
        /// This private declaration takes StringBuilder arrays and is reached only through the
        /// public overload below with string arrays, which has a different signature.
        /// </summary>
        [DllImport("VxCAN.dll", EntryPoint = "VxCAN_TotalCANPort")]
        static extern uint VxCAN_TotalCANPort(ref Byte TotalVxCANPort, [In, Out] uint[] VxCAN_NameIDList, [In, Out] uint[] VxCAN_IDList, [In, Out] uint[] VxCAN_COMPortBaudRate, [In, Out]StringBuilder[] VxCAN_NameStr, [In, Out]StringBuilder[] VxCAN_VerStr, [In, Out]byte[] VxCAN_LocalPortIDList);

        /// <summary>
        /// The names and versions travel as StringBuilder buffers, which are copied back after the
        /// call on every runtime, and are then handed back in the caller's string arrays.
        /// </summary>
        public static uint VxCAN_TotalCANPort(ref Byte TotalVxCANPort, uint[] VxCAN_NameIDList, uint[] VxCAN_IDList, uint[] VxCAN_COMPortBaudRate, string[] VxCAN_NameStr, string[] VxCAN_VerStr, byte[] VxCAN_LocalPortIDList)
        {
            // Each builder array is made the same length as the caller's string array, so the
            // caller chooses how many entries can come back; a null array throws here, before any
            // native call.
            StringBuilder[] NameStr = new StringBuilder[VxCAN_NameStr.Length];
            StringBuilder[] VerStr = new StringBuilder[VxCAN_VerStr.Length];
            // Each slot gets a 256-character buffer, and the native side writes a name or version
            // into it.
            for (int i = 0; i < NameStr.Length; i++) NameStr[i] = new StringBuilder(256);
            for (int i = 0; i < VerStr.Length; i++) VerStr[i] = new StringBuilder(256);
            // The call resolves to the private extern because NameStr and VerStr are StringBuilder
            // arrays.
            uint Status = VxCAN_TotalCANPort(ref TotalVxCANPort, VxCAN_NameIDList, VxCAN_IDList, VxCAN_COMPortBaudRate, NameStr, VerStr, VxCAN_LocalPortIDList);
            // Strings are copied back whatever Status holds, so after a failure the caller's
            // arrays may contain empty text.
            for (int i = 0; i < NameStr.Length; i++) VxCAN_NameStr[i] = NameStr[i].ToString();
            for (int i = 0; i < VerStr.Length; i++) VxCAN_VerStr[i] = VerStr[i].ToString();
            // The native status is returned unchanged, and the count arrives through the ref
            // TotalVxCANPort.
            return Status;
        }
        
        /// <summary>
        /// Unlike VxCAN_TotalCANPort, names and versions are passed as string arrays directly, and
        /// the serial data bits, stop bits, parity and checksum of each port come back in byte
        /// arrays.
        /// </summary>
        [DllImport("VxCAN.dll")]
        public static extern uint VxCAN_TotalCANPortEx(ref Byte TotalVxCANPort, [In, Out]uint[] VxCAN_NameIDList, [In, Out] uint[] VxCAN_IDList, [In, Out]uint[] VxCAN_COMPortBaudRate, [In, Out]byte[] VxCAN_COMPortDataBits, [In, Out]byte[] VxCAN_COMPortStopBits, [In, Out]byte[] VxCAN_COMPortParity, [In, Out]byte[] VxCAN_COMPortChecksum, [In, Out]string[] VxCAN_NameStr, [In, Out] string[] VxCAN_VerStr, [In, Out]byte[] VxCAN_LocalPortIDList);

        /// <summary>
        /// VxCANPort is a byte port index, and the baud rate is a bitrate such as a CAN_BaudRate
        /// value cast to uint.
        /// </summary>
        [DllImport("VxCAN.dll")]
        public static extern uint VxCAN_OpenCAN(Byte VxCANPort, uint _dwBaudRate);

        /// <summary>
        /// Opens a CAN FD port with one bitrate for the arbitration phase and one for the data phase.
        /// </summary>
        [DllImport("VxCAN.dll")]
        public static extern uint VxCAN_OpenCAN_And_FD(Byte VxCANPort, uint i_dwArbitrBR, uint i_dwDataBR);

        /// <summary>
        /// Takes the same byte port index that was opened.
        /// </summary>
        [DllImport("VxCAN.dll")]
        public static extern uint VxCAN_CloseCAN(Byte VxCANPort);

        /// <summary>
        /// Data is passed without [In, Out], so it goes in only and the native side's writes are
        /// not copied back.
        /// </summary>
        [DllImport("VxCAN.dll")]
        public static extern uint VxCAN_Send(Byte VxCANPort, uint ID, Byte Mode, Byte RTR, Byte Len, byte[] Data);

        /// <summary>
        /// The log path is a plain string parameter, which DllImport marshals with its default ANSI
        /// character set.
        /// </summary>
        [DllImport("VxCAN.dll")]
        public static extern uint VxCAN_Send_And_Log(Byte VxCANPort, uint ID, Byte Mode, Byte RTR, Byte Len, byte[] Data, string TxTLogFilePath);


        /// <summary>
        /// ID, Mode, RTR and Len arrive by ref; Data must be allocated before the call and is
        /// copied back, and the timestamp comes back as a double.
        /// </summary>
        [DllImport("VxCAN.dll")]
        public static extern uint VxCAN_Receive(Byte VxCANPort, ref uint ID, ref Byte Mode, ref Byte RTR, ref Byte Len, [In, Out]byte[] Data, ref double MsgTimeStamps);

        /// <summary>
        /// FDF set sends a CAN FD frame of up to 64 bytes; Data must hold at least Len bytes.
        /// </summary>
        [DllImport("VxCAN.dll")]
        public static extern uint VxCAN_SendCAN_And_FD(Byte VxCANPort, uint ID, Byte Mode, Byte RTR, Byte FDF, Byte Len, byte[] Data);

        /// <summary>
        /// Data must hold 64 bytes, the longest CAN FD frame.
        /// </summary>
        [DllImport("VxCAN.dll")]
        public static extern uint VxCAN_ReceiveCAN_And_FD(Byte VxCANPort, ref uint ID, ref Byte Mode, ref Byte RTR, ref Byte FDF, ref Byte Len, [In, Out]byte[] Data, ref double MsgTimeStamps);

        /// <summary>
        /// Works like VxCAN_Receive with an extra log file path.
        /// </summary>
        [DllImport("VxCAN.dll")]
        public static extern uint VxCAN_Receive_And_Log(Byte VxCANPort, ref uint ID, ref Byte Mode, ref Byte RTR, ref Byte Len, [In, Out]byte[] Data, ref double MsgTimeStamps, string RxTLogFilePath);

        /// <summary>
        /// The count is a UInt16, so its range is 0 to 65535.
        /// </summary>
        [DllImport("VxCAN.dll")]
        public static extern uint VxCAN_RxMsgCount(Byte VxCANPort, ref UInt16 MsgCount);

        /// <summary>
        /// Takes only a byte port index.
        /// </summary>
        [DllImport("VxCAN.dll")]
        public static extern uint VxCAN_ResetCAN(Byte VxCANPort);

        /// <summary>
        /// Returns two separate values, a module status and a CAN chip status, through ref.
        /// </summary>
        [DllImport("VxCAN.dll")]
        public static extern uint VxCAN_CANStatus(Byte VxCANPort, ref uint ModuleStatus, ref uint CANChipStatus);

        /// <summary>
        /// Acts on the receive side only; VxCAN_ClearTxBuffer below acts on the transmit side.
        /// </summary>
        [DllImport("VxCAN.dll")]
        public static extern uint VxCAN_ClearRxBuffer(Byte VxCANPort);

        /// <summary>
        /// Takes only a byte port index.
        /// </summary>
        [DllImport("VxCAN.dll")]
        public static extern uint VxCAN_ClearTxBuffer(Byte VxCANPort);

        /// <summary>
        /// IsEnable is a byte flag rather than a bool.
        /// </summary>
        [DllImport("VxCAN.dll")]
        public static extern uint VxCAN_EnableSystemLog(Byte VxCANPort, Byte IsEnable);

        /// <summary>
        /// IPArray must be allocated by the caller and is filled through [In, Out].
        /// </summary>
        [DllImport("VxCAN.dll")]
        public static extern uint VxCAN_dwIPToBYTEArray(uint dwIP, [In, Out]byte[] IPArray);

        /// <summary>
        /// Does the reverse of VxCAN_dwIPToBYTEArray and returns the packed value through ref dwIP.
        /// </summary>
        [DllImport("VxCAN.dll")]
        public static extern uint VxCAN_BYTEArrayTodwIP([In, Out]byte[] IPArray, ref uint dwIP);

        /// <summary>
        /// ErrorDescriptionStr is a char buffer the caller allocates; pass any status code returned
        /// by these calls.
        /// </summary>
        [DllImport("VxCAN.dll")]
        public static extern uint VxCAN_GetErrorString(uint ErrorCode, [In, Out] char[] ErrorDescriptionStr);

        //===GroupSend======
        [DllImport("VxCAN.dll")]
        public static extern uint VxCAN_GroupSendStart(Byte VxCANPort, Byte GroupID);

        /// <summary>
        /// Stops the group chosen by port and GroupID, matching the arguments given to
        /// VxCAN_GroupSendStart.
        /// </summary>
        [DllImport("VxCAN.dll")]
        public static extern uint VxCAN_GroupSendStop(Byte VxCANPort, Byte GroupID);

        /// <summary>
        /// Reports progress through four ref values: a message index and total message count, and a
        /// cycle index and total cycle count.
        /// </summary>
        [DllImport("VxCAN.dll")]
        public static extern uint VxCAN_GroupSendIsTerminal(Byte VxCANPort, Byte GroupID,
            ref Byte SCANIndex, ref Byte TotCANCount,
            ref uint SCyclicIndex, ref uint TotCyclicCount);

        /// <summary>
        /// CAN_Msg is a rectangular byte array, laid out in memory row after row, so each row holds
        /// one message and TotMsg says how many rows to read.
        /// </summary>
        [DllImport("VxCAN.dll")]
        public static extern uint VxCAN_SetGroupMsg(Byte VxCANPort, Byte GroupID,
                                                    Byte TotMsg,
                                                    [In, Out] Byte[,] CAN_Msg,
                                                    [In, Out] uint[] Interval,
                                                    [In, Out] uint[] Times,
                                                    [In, Out] uint[] Terminal_Interval);
        /// <summary>
        /// NameStr and VerStr are byte buffers the caller allocates, unlike the string and
        /// StringBuilder forms used by the port listing calls.
        /// </summary>
        [DllImport("VxCAN.dll")]
        public static extern uint VxCAN_GetCANPortInfo(Byte VxCANPort, ref uint ID, [In, Out] Byte[] NameStr, [In, Out] Byte[] VerStr);



    }
}
