// Stand-ins for the USB (VCI_CAN_DotNET) and PC-board (PISOCAN_Net, pisocanfd_net) CAN driver libraries,
// with only the members the utility calls. The USB converters are the COM ports that the VxCAN stand-in
// reports. This machine has no PC boards: a classic board answers "no board", and an FD board is there when the
// VxCAN stand-in lists a port of type 2011 (PISO-CAN200U-FD) or 2012 (PISO-CAN400U-FD) on its board number.
using System.Collections.Generic;

namespace VCI_CAN_DotNET
{
    public static class VCI_SDK
    {
        static readonly HashSet<byte> OpenPorts = new HashSet<byte>();

        /// <summary>0 when the COM port is one the VxCAN driver reports and is not open yet, else 1.</summary>
        public static int VCI_OpenCAN_NoStruct(byte DevPort, byte DevType, uint CAN1_Baud, uint CAN2_Baud)
        {
            byte Count = 0;
            byte[] COMPorts = new byte[255];
            VxCAN_DotNET.VxCAN_DotNET.VxCAN_GetCurrentCOMPorts(ref Count, COMPorts);
            if (OpenPorts.Contains(DevPort) || System.Array.IndexOf(COMPorts, DevPort, 0, Count) < 0)
                return 1;
            OpenPorts.Add(DevPort);
            return 0;
        }

        /// <summary>0 when the COM port was open, else 1.</summary>
        public static int VCI_CloseCAN(byte DevPort)
        {
            return OpenPorts.Remove(DevPort) ? 0 : 1;
        }
    }
}

namespace PISOCAN_Net
{
    public static class PISOCAN
    {
        public const uint NoBoard = 5;

        public static uint CAN_ActiveBoard(byte BoardNo)
        {
            return NoBoard;
        }

        public static uint CAN_GetBoardInf(byte BoardNo, out uint BID, out uint VenID, out uint DevID, out uint SubVenID, out uint SubDevID, out uint Rev)
        {
            BID = VenID = DevID = SubVenID = SubDevID = Rev = 0;
            return NoBoard;
        }

        public static uint CAN_CloseBoard(byte BoardNo)
        {
            return NoBoard;
        }
    }
}

namespace pisocanfd_net
{
    public static class PISOCANFD
    {
        public const uint NoBoard = 5;

        public static uint CANFD_ActiveBoard(byte BoardNo)
        {
            return BoardType(BoardNo) != 0 ? 0 : NoBoard;
        }

        /// <summary>StreamMode 0 is a PISO-CAN200U-FD (type 2011), 1 a PISO-CAN400U-FD (type 2012).</summary>
        public static uint CANFD_GetBoardInf(byte BoardNo, ref ushort VenID, ref ushort DevID, ref ushort SubVenID, ref ushort SubDevID, ref ushort NoOfCanPort, ref ushort Version, ref byte StreamMode, ref byte BID)
        {
            uint Type = BoardType(BoardNo);
            StreamMode = (byte)(Type == 2012 ? 1 : 0);
            return Type != 0 ? 0 : NoBoard;
        }

        public static uint CANFD_CloseBoard(byte BoardNo)
        {
            return BoardType(BoardNo) != 0 ? 0 : NoBoard;
        }

        /// <summary>The type of the FD board the VxCAN stand-in lists on this board number, or 0.</summary>
        static uint BoardType(byte BoardNo)
        {
            byte Count = 0;
            uint[] Types = new uint[50], Boards = new uint[50], Bauds = new uint[50];
            VxCAN_DotNET.VxCAN_DotNET.VxCAN_TotalCANPort(ref Count, Types, Boards, Bauds, new string[50], new string[50], new byte[50]);
            for (int i = 0; i < Count; i++)
                if ((Types[i] == 2011 || Types[i] == 2012) && Boards[i] == BoardNo)
                    return Types[i];
            return 0;
        }
    }
}
