/*
 * Declares the native entry points of VxCAN.dll for finding CAN modules on serial ports, opening
 * and resetting ports, sending and receiving classic and FD frames (optionally logged to a file),
 * and running grouped transmissions. Every call uses stdcall and returns a uint status that
 * nothing here checks, so callers must check it. Results come back through ref parameters or
 * caller-allocated arrays. Port-level calls take the port as a byte. VxCAN_TotalCANPort is the
 * only member that runs managed code.
 */
namespace DraneLix_Demo.Properties
{
    using System.Runtime.InteropServices;
    internal static class VxCAN_DLL
    {
        /// <summary>
        /// With CharSet.Ansi the library writes ANSI bytes, which the marshaler turns back into
        /// chars. The caller must allocate the array first, because its length is not passed.
        /// </summary>
        [DllImport("VxCAN.dll", EntryPoint = "VxCAN_DLL_Ver", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public static extern uint VxCAN_DLL_Ver([Out] char[] VerInfo);

        /// <summary>
        /// The byte array is blittable, so the library writes straight into it. Only the count
        /// travels by ref, so the array must already be large enough for whatever is written.
        /// </summary>
        [DllImport("VxCAN.dll", EntryPoint = "VxCAN_GetCurrentCOMPorts", CallingConvention = CallingConvention.StdCall)]
        public static extern uint VxCAN_GetCurrentCOMPorts(ref byte ComPortListCount, byte[] ComPortList);

        /// <summary>
        /// Each list is passed with its own byte count, so no list can describe more than 255
        /// entries. The library sees only a pointer, so a count larger than the array's length
        /// would read past its end.
        /// </summary>
        [DllImport("VxCAN.dll", EntryPoint = "VxCAN_SearchCANModuleExAll", CallingConvention = CallingConvention.StdCall)]
        public static extern uint VxCAN_SearchCANModuleExAll(byte COMPortListCount, byte[] COMPortList, byte BaudRateListCount, uint[] BaudRateList, byte DataBitsListCount, uint[] DataBitsList, byte StopBitsListCount, uint[] StopBitsList, byte ParityListCount, uint[] ParityList, byte CheckSumListCount, uint[] CheckSumList);

        /// <summary>
        /// Percentage is written through ref on each call, which lets a caller poll the progress of
        /// the search started above.
        /// </summary>
        [DllImport("VxCAN.dll", EntryPoint = "VxCAN_IsSearchCANModuleOK", CallingConvention = CallingConvention.StdCall)]
        public static extern uint VxCAN_IsSearchCANModuleOK(ref byte Percentage);

        /// <summary>
        /// A string array would only be marshalled in the input direction, so the names and
        /// versions are filled through the library's wrapper, which copies them back. Every list
        /// is indexed by the same port position.
        /// </summary>
        public static uint VxCAN_TotalCANPort(ref byte TotalVxCANPort, uint[] VxCAN_NameIDList, uint[] VxCAN_IDList, uint[] VxCAN_COMPortBaudRate, string[] VxCAN_NameStr, string[] VxCAN_VerStr, byte[] VxCAN_LocalPortIDList)
        {
            // The arguments pass through unchanged, and the wrapper's status is returned as it is.
            return VxCAN_DotNET.VxCAN_DotNET.VxCAN_TotalCANPort(ref TotalVxCANPort, VxCAN_NameIDList, VxCAN_IDList, VxCAN_COMPortBaudRate, VxCAN_NameStr, VxCAN_VerStr, VxCAN_LocalPortIDList);
        }

        [DllImport("VxCAN.dll", EntryPoint = "VxCAN_OpenCAN", CallingConvention = CallingConvention.StdCall)]
        public static extern uint VxCAN_OpenCAN(byte VxCANPort, uint CANBaudRate);

        /// <summary>
        /// CAN FD uses separate bit rates for the arbitration phase and the data phase, so both are
        /// given here instead of the single rate VxCAN_OpenCAN takes.
        /// </summary>
        [DllImport("VxCAN.dll", EntryPoint = "VxCAN_OpenCAN_And_FD", CallingConvention = CallingConvention.StdCall)]
        public static extern uint VxCAN_OpenCAN_And_FD(byte VxCANPort, uint i_dwArbitrBR, uint i_dwDataBR);

        [DllImport("VxCAN.dll", EntryPoint = "VxCAN_ClearRxBuffer", CallingConvention = CallingConvention.StdCall)]
        public static extern uint VxCAN_ClearRxBuffer(byte VxCANPort);

        [DllImport("VxCAN.dll", EntryPoint = "VxCAN_ClearTxBuffer", CallingConvention = CallingConvention.StdCall)]
        public static extern uint VxCAN_ClearTxBuffer(byte VxCANPort);

        [DllImport("VxCAN.dll", EntryPoint = "VxCAN_CloseCAN", CallingConvention = CallingConvention.StdCall)]
        public static extern uint VxCAN_CloseCAN(byte VxCANPort);

        [DllImport("VxCAN.dll", EntryPoint = "VxCAN_ResetCAN", CallingConvention = CallingConvention.StdCall)]
        public static extern uint VxCAN_ResetCAN(byte VxCANPort);

        [DllImport("VxCAN.dll", EntryPoint = "VxCAN_CANStatus", CallingConvention = CallingConvention.StdCall)]
        public static extern uint VxCAN_CANStatus(byte VxCANPort, ref uint ModuleStatus, ref uint CANChipStatus);

        /// <summary>
        /// Len is a byte, and Data must hold at least Len bytes, because the library reads through
        /// the pointer without knowing the array's length.
        /// </summary>
        [DllImport("VxCAN.dll", EntryPoint = "VxCAN_Send", CallingConvention = CallingConvention.StdCall)]
        public static extern uint VxCAN_Send(byte VxCANPort, uint ID, byte Mode, byte RTR, byte Len, byte[] Data);

        [DllImport("VxCAN.dll", EntryPoint = "VxCAN_SendCAN_And_FD", CallingConvention = CallingConvention.StdCall)]
        public static extern uint VxCAN_SendCAN_And_FD(byte VxCANPort, uint ID, byte Mode, byte RTR, byte FDF, byte Len, byte[] Data);

        /// <summary>
        /// The log path is passed as raw bytes rather than a string. The marshaler does no
        /// conversion, so encoding the path is the caller's job.
        /// </summary>
        [DllImport("VxCAN.dll", EntryPoint = "VxCAN_Send_And_Log", CallingConvention = CallingConvention.StdCall)]
        public static extern uint VxCAN_Send_And_Log(byte VxCANPort, uint ID, byte Mode, byte RTR, byte Len, byte[] Data, byte[] TxTLogFilePath);

        [DllImport("VxCAN.dll", EntryPoint = "VxCAN_SendCAN_And_FD_Log", CallingConvention = CallingConvention.StdCall)]
        public static extern uint VxCAN_SendCAN_And_FD_Log(byte VxCANPort, uint ID, byte Mode, byte RTR, byte FDF, byte Len, byte[] Data, byte[] TxTLogFilePath);

        /// <summary>
        /// Every frame field comes back through ref. Data must be allocated beforehand and large
        /// enough for the longest frame the port can deliver.
        /// </summary>
        [DllImport("VxCAN.dll", EntryPoint = "VxCAN_Receive", CallingConvention = CallingConvention.StdCall)]
        public static extern uint VxCAN_Receive(byte VxCANPort, ref uint ID, ref byte Mode, ref byte RTR, ref byte Len, byte[] Data, ref double MsgTimeStamps);

        [DllImport("VxCAN.dll", EntryPoint = "VxCAN_ReceiveCAN_And_FD", CallingConvention = CallingConvention.StdCall)]
        public static extern uint VxCAN_ReceiveCAN_And_FD(byte VxCANPort, ref uint ID, ref byte Mode, ref byte RTR, ref byte FDF, ref byte Len, byte[] Data, ref double MsgTimeStamps);

        /// <summary>
        /// The count is a ushort, so it cannot report more than 65535 pending messages.
        /// </summary>
        [DllImport("VxCAN.dll", EntryPoint = "VxCAN_RxMsgCount", CallingConvention = CallingConvention.StdCall)]
        public static extern uint VxCAN_RxMsgCount(byte VxCANPort, ref ushort MsgCount);

        [DllImport("VxCAN.dll", EntryPoint = "VxCAN_Receive_And_Log", CallingConvention = CallingConvention.StdCall)]
        public static extern uint VxCAN_Receive_And_Log(byte VxCANPort, ref uint ID, ref byte Mode, ref byte RTR, ref byte Len, byte[] Data, ref double MsgTimeStamps, byte[] TxTLogFilePath);

        [DllImport("VxCAN.dll", EntryPoint = "VxCAN_ReceiveCAN_And_FD_Log", CallingConvention = CallingConvention.StdCall)]
        public static extern uint VxCAN_ReceiveCAN_And_FD_Log(byte VxCANPort, ref uint ID, ref byte Mode, ref byte RTR, ref byte FDF, ref byte Len, byte[] Data, ref double MsgTimeStamps, byte[] TxTLogFilePath);

        /// <summary>
        /// A rectangular byte[,] is marshalled as one contiguous row-major block. TotMsg is a byte,
        /// so one group cannot describe more than 255 messages.
        /// </summary>
        [DllImport("VxCAN.dll", EntryPoint = "VxCAN_SetGroupMsg", CallingConvention = CallingConvention.StdCall)]
        public static extern uint VxCAN_SetGroupMsg(byte VxCANPort, byte GroupID, byte TotMsg, byte[,] CAN_Msg, uint[] Interval, uint[] Times, uint[] Terminal_Interval);

        /// <summary>
        /// GroupID selects a group that was loaded earlier with VxCAN_SetGroupMsg on the same port.
        /// </summary>
        [DllImport("VxCAN.dll", EntryPoint = "VxCAN_GroupSendStart", CallingConvention = CallingConvention.StdCall)]
        public static extern uint VxCAN_GroupSendStart(byte VxCANPort, byte GroupID);

        [DllImport("VxCAN.dll", EntryPoint = "VxCAN_GroupSendStop", CallingConvention = CallingConvention.StdCall)]
        public static extern uint VxCAN_GroupSendStop(byte VxCANPort, byte GroupID);

        /// <summary>
        /// The current message and cycle positions, along with their totals, are written through
        /// ref, which lets a caller follow a running group.
        /// </summary>
        [DllImport("VxCAN.dll", EntryPoint = "VxCAN_GroupSendIsTerminal", CallingConvention = CallingConvention.StdCall)]
        public static extern uint VxCAN_GroupSendIsTerminal(byte VxCANPort, byte GroupID, ref byte SCANIndex, ref byte TotCANCount, ref uint SCyclicIndex, ref uint TotCyclicCount);
    }
}
