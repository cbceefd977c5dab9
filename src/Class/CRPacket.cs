/*
 * Turns text received from the serial port into packets. CRecvProc buffers incoming characters,
 * cuts out frames that begin with '$' and end with '#', and enqueues a CRPacket for each on the
 * shared CDefine.T_PKQue. CRPacket.Set reads the two-character head after the start character and
 * looks up its kind and class in the static dictionaries. Depending on the kind, it then extracts
 * a result flag, an operation mode or firmware fields. Heads not in the table keep their head and
 * data but are flagged as not a packet.
 */
using System;
using System.Collections.Generic;

using ZalteTo;

namespace Class
{
    class CRPacket
    {
        public enum PacketClass
        {
            PC_NONE = -1,
            PC_DL = 0,  // Download
            PC_HW = 1,  // Hardware Comm.
        }
        public enum PacketKind
        {
            PK_NONE = -1,
            /* Download Protocol */
            PK_DL_E = 0,    // Erase
            PK_DL_D = 1,    // Download
            PK_DL_V = 2,    // Verify
            /* HW Protocol */
            PK_HW_F = 3,    // F/W Info.
            PK_HW_M = 4,    // Making Star Command
            PK_HW_C = 5,    // Check Flag
        }
        /// <summary>
        /// Keyed by the first head character. Every key in m_dicPKKind starts with "D" or "H", so
        /// the class lookup in Set finds an entry for any known kind.
        /// </summary>
        public static Dictionary<string, PacketClass> m_dicPKClass = new Dictionary<string, PacketClass>() 
        {
            { "D", PacketClass.PC_DL },     // Download Protocol
            { "H", PacketClass.PC_HW },     // Hardware Comm. Protocol
        };
        public static Dictionary<string, PacketKind> m_dicPKKind = new Dictionary<string, PacketKind>() 
        {
            { "DE", PacketKind.PK_DL_E },   // Download (Erase)
            { "DD", PacketKind.PK_DL_D },   // Download (Download)
            { "DV", PacketKind.PK_DL_V },   // Download (Verify)
            { "HF", PacketKind.PK_HW_F },   // Hardware (FW Info.)
            { "HM", PacketKind.PK_HW_M },   // Hardware (Making Star Command)
            { "HC", PacketKind.PK_HW_C },   // Hardware (Check Operation Mode)
        };

        protected bool m_bIsPK;
        protected string m_sRecvData;
        protected PacketKind m_PKKind;
        protected PacketClass m_PKClass;
        protected string m_sHead;
        protected string m_sData;

        private bool m_bSucc;      // Packet 성공/실패 -> PacketKind가 Boolean Kind일 때, 사용됨.
        private string m_sVersion;      // Packet에 포함된 F/W Version 정보.
        private string m_sMKDate;       // Packet에 포함된 F/W 생성 날짜 정보.
        private string m_sFWDesc;       // Packet에 포함된 F/W 회사 용도 정보.
        private CDefine.OperationMode m_OprtMd; // Application/Bootloader 동작 모드 정보.

        public bool IsPacket     { get { return m_bIsPK; } }
        /// <summary>
        /// Setting this reparses the text through Set, replacing head, data, kind and class.
        /// </summary>
        public string RecvData   { get { return m_sRecvData; } set { Set(value); } }
        public PacketKind PKKind { get { return m_PKKind; } }
        public PacketClass PKClass      { get { return m_PKClass; } }
        public string PKHead { get { return m_sHead; } }
        public string PKData { get { return m_sData; } }

        public bool Succ { get { return m_bSucc; } }
        public string Version { get { return m_sVersion; } }
        public string MakeDate { get { return m_sMKDate; } }
        public string FWDesc { get { return m_sFWDesc; } }
        public CDefine.OperationMode OprtMD { get { return m_OprtMd; } }

        public CRPacket()
        {
            Clear();
        }
        /// <summary>
        /// Clear is not called here, so fields that the packet kind does not fill stay at their
        /// defaults (null strings) instead of "".
        /// </summary>
        public CRPacket(string recvdata)
        {
            Set(recvdata);
        }
        public CRPacket(CRPacket pk)
        {
            Set(pk);
        }

        public void Clear()
        {
            m_bIsPK = false;
            m_PKKind = PacketKind.PK_NONE;
            m_PKClass = PacketClass.PC_NONE;
            m_sRecvData = "";
            m_sHead = "";
            m_sData = "";
            m_bSucc = false;
            m_sVersion = "";
            m_sMKDate = "";
            m_sFWDesc = "";
            m_OprtMd = CDefine.OperationMode.None;
        }
        /// <summary>
        /// Kind-specific fields (Succ, operation mode, firmware fields) are written only for their
        /// own kind. On a reused object, values from an earlier packet survive.
        /// </summary>
        public virtual void Set(string recvdata)
        {
            // Packet Kind 결정 및 Data 추출.
            try
            {
                m_sRecvData = recvdata;
                m_sHead = m_sRecvData.Substring(1, 2);
                // Data is everything between the start character plus head and the single end
                // character: "$DEO#" (length 5) gives head "DE" and data Substring(3, 1) = "O".
                // Text shorter than 4 characters throws and lands in the catch.
                m_sData = m_sRecvData.Substring(3, m_sRecvData.Length - 2 - 2);
                if (m_dicPKKind.ContainsKey(m_sHead))
                {
                    m_PKKind = m_dicPKKind[m_sHead];
                    m_PKClass = m_dicPKClass[m_sHead.Substring(0, 1)];      // 첫번째 문자만 Target.
                    m_bIsPK = true;                                         // Request Protocol Packet.
                }
                else
                {
                    m_PKKind = PacketKind.PK_NONE;
                    m_PKClass = PacketClass.PC_NONE;
                    m_bIsPK = false;                                        // Not Request Protocol PK.

                }

                switch (m_PKKind)
                {
                    case PacketKind.PK_DL_E:
                    case PacketKind.PK_DL_D:
                    case PacketKind.PK_DL_V:
                        // Any data other than exactly "O" counts as failure.
                        m_bSucc = (m_sData == "O");      // O/X 형태의 Return이 필요한 패킷.
                        break;
                    case PacketKind.PK_HW_C:
                        // Only "B" means bootloader; any other data, including empty, means
                        // application.
                        m_OprtMd = (m_sData == "B") ? CDefine.OperationMode.Bootloader : CDefine.OperationMode.Application;   // OperationMode
                        break;
                    case PacketKind.PK_HW_F:
                        // Data is 5 characters of version, 8 of build date, then the description.
                        // Data shorter than 13 characters throws in these substrings and goes to
                        // the catch.
                        m_sVersion = m_sData.Substring(0, 5);
                        m_sMKDate  = m_sData.Substring(5, 8);
                        m_sFWDesc  = m_sData.Substring(13);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                // Only Kind, Class and the packet flag are reset here; fields set before the
                // exception keep their values.
                m_bIsPK = false;
                m_PKKind = PacketKind.PK_NONE;
                m_PKClass = PacketClass.PC_NONE;
                CLog.ERROUT("[CPacket ERROR][Set(string) Fail !!]");
                CLog.ERROUT("[CPacket ERROR]" + e.ToString());
            }
        }
        /// <summary>
        /// Copies every field, so the result matches pk without parsing again.
        /// </summary>
        public virtual void Set(CRPacket pk)
        {
            m_bIsPK = pk.m_bIsPK;
            m_PKKind = pk.m_PKKind;
            m_PKClass = pk.m_PKClass;
            m_sRecvData = pk.m_sRecvData;
            m_sHead = pk.m_sHead;
            m_sData = pk.m_sData;
            m_bSucc = pk.m_bSucc;
            m_sVersion = pk.m_sVersion;
            m_sMKDate = pk.m_sMKDate;
            m_sFWDesc = pk.m_sFWDesc;
            m_OprtMd = pk.m_OprtMd;
        }

    }
    /// <summary>
    /// Keeps the unframed remainder between SetData calls, so a packet split across serial reads is
    /// joined before it is parsed.
    /// </summary>
    class CRecvProc
    {
        private string m_sRData = "";

        public CRecvProc()
        {
            Clear();
        }
        public void Clear()
        {
            m_sRData = "";
        }

        /* Serial Port에서 Receive된 Data를 Packet 단위로 분리. */
        public void SetData(string readdata)
        {
            // Loops until no complete frame remains. For "xx$DEO#$HC", one packet "$DEO#" is
            // queued and "$HC" waits in the buffer for its '#'.
            m_sRData += readdata;
            while (m_sRData.Length > 0)
            {
                string strPK = _data_divide();
                if (strPK == "") return;

                CRPacket recvpacket = new CRPacket(strPK);
                CDefine.T_PKQue.Enqueue(recvpacket);
            }
        }

        private string _data_divide()
        {
            string strPK = "";
            
            // Text before the first '$' is discarded, all of it when there is no '$' yet.
            int startidx = m_sRData.IndexOf('$');
            if (startidx == -1)
            {
                m_sRData = "";
                return strPK;
            }
            if (startidx > 0)
            {
                m_sRData = m_sRData.Substring(startidx);
                startidx = 0;
            }

            // Without a '#', the partial frame stays buffered and the empty return stops SetData's
            // loop.
            int endidx = m_sRData.IndexOf('#');
            if (endidx == -1) return strPK;

            strPK = m_sRData.Substring(startidx, (endidx + 1));

            // A second '$' before the '#' means an earlier frame never ended, so only the text
            // from the last '$' is kept: "$DE$DDO#" yields "$DDO#".
            int lastStartIdx = strPK.LastIndexOf('$');
            if (lastStartIdx != 0)
            {
                strPK = strPK.Substring(lastStartIdx);
            }

            // Drops the consumed frame, leaving whatever followed the '#'.
            m_sRData = m_sRData.Substring(endidx +1 );
            return strPK;
        }
    }
}
