/*
 * Static values shared across the program: version text, log output flag, selected serial port,
 * current operation mode and the receive queues. T_PKQue is filled by CRecvProc.SetData.
 */
using System.Collections.Generic;

namespace ZalteTo
{
    class CDefine
    {
        public enum OperationMode
        {
            None = 0,
            Bootloader = 1,
            Application = 2,
        }

        public static FormMain T_FM;

        public CDefine()
        {
        }

        public static string T_Version = "V1.00";
        public static Class.CLog.OUTFLAG T_LogFlag = Class.CLog.OUTFLAG.LogOnly;
        public static volatile string T_ComPort = "";
        public static volatile OperationMode T_OprtMD = OperationMode.None;
        public static volatile Queue<string> T_RecvDataQue = new Queue<string>();
        public static volatile Queue<Class.CRPacket> T_PKQue = new Queue<Class.CRPacket>();
    }
}
