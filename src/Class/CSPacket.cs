/*
 * Builds outgoing command strings as "@" + two-character head + data + "#". The head comes from
 * m_dicPKKindStr, which maps kinds back to the same heads CRPacket reads.
 */
using System;
using System.Collections.Generic;

namespace Class
{
    class CSPacket
    {
        public const string C_PK_PREFIX = "@";
        public const string C_PK_SUFFIX = "#";

        /* Packet String */
        public static Dictionary<CRPacket.PacketKind, string> m_dicPKKindStr = new Dictionary<CRPacket.PacketKind,string>()
        {     
            { CRPacket.PacketKind.PK_DL_E, "DE" },
            { CRPacket.PacketKind.PK_DL_D, "DD" },
            { CRPacket.PacketKind.PK_DL_V, "DV" },
            { CRPacket.PacketKind.PK_HW_F, "HF" },   // Hardware (FW Info.)
            { CRPacket.PacketKind.PK_HW_M, "HM" },   // Hardware (Making Star Command)
            { CRPacket.PacketKind.PK_HW_C, "HC" },   // Hardware (Check Operation Mode);
        };

        private static string m_sPKStr = "";
        public string PKStr { get { return m_sPKStr; } }

        public static string MakePacket(params object[] args)
        {
            // Target/Subject 정보 구함.
            CRPacket.PacketKind ePKind = (CRPacket.PacketKind)args[0];
            string sHead = m_dicPKKindStr[ePKind];

            // Data 정보 구함.
            string strData = "";

            switch (ePKind)
            {
                case CRPacket.PacketKind.PK_DL_E:
                    strData = ((Int32)args[1]).ToString("D04");
                    break;
                case CRPacket.PacketKind.PK_DL_D:
                case CRPacket.PacketKind.PK_DL_V:
                    strData = ((Int32)args[1]).ToString("D04");
                    strData += (string)args[2];
                    break;
                case CRPacket.PacketKind.PK_HW_F:
                case CRPacket.PacketKind.PK_HW_M:
                case CRPacket.PacketKind.PK_HW_C:
                    strData = "";
                    break;
            }

            return C_PK_PREFIX + sHead + strData + C_PK_SUFFIX;
        }

        public CSPacket()
        {
        }
    }
}
