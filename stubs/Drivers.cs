// Stand-ins for the USB (VCI_CAN_DotNET) and PC-board (PISOCAN_Net, pisocanfd_net) CAN driver libraries,
// with only the members the utility calls. The USB converters are the COM ports that the VxCAN stand-in
// reports; this machine has no PC boards, so activating one answers "no board".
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
            return NoBoard;
        }

        public static uint CANFD_GetBoardInf(byte BoardNo, ref ushort VenID, ref ushort DevID, ref ushort SubVenID, ref ushort SubDevID, ref ushort NoOfCanPort, ref ushort Version, ref byte StreamMode, ref byte BID)
        {
            return NoBoard;
        }

        public static uint CANFD_CloseBoard(byte BoardNo)
        {
            return NoBoard;
        }
    }
}
