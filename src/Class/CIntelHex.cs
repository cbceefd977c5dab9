/*
 * Holds one Intel HEX record as hex-text fields (length, address, type, data, checksum) and
 * converts between that text and the fields. A record is either sliced out of a ":LLAAAATT...CC"
 * line, keeping the checksum as written, or built from address, type and data, in which case the
 * length is derived and setCrc computes the checksum. ToIntelHexFormat, ToString and
 * ToStringFormat render the fields back out.
 */
using System;




namespace Class
{
    class CIntelHex
    {
        /// <summary>
        /// Ordinals are the numbers ToStringFormat reads: LEN 0, ADDR 1, TYPE 2, DATA 3, CRC 4.
        /// </summary>
        public enum DataVal
        {
            LEN,
            ADDR,
            TYPE,
            DATA,
            CRC
        }

        string msLength;
        string msAddr;
        string msType;
        string msData;
        string msCrc;

        public string Length { set { msLength = value; } get { return msLength; } }
        public string Addr { set { msAddr = value; } get { return msAddr; } }
        public string Type { set { msType = value; } get { return msType; } }
        public string Data { set { msData = value; } get { return msData; } }
        public string Crc { set { msCrc = value; } get { return msCrc; } }


        /// <summary>
        /// These defaults are the end-of-file record, so ToIntelHexFormat returns the same text as
        /// EndIntelHexFormat.
        /// </summary>
        public CIntelHex()
        {
            msLength = "00";
            msAddr = "0000";
            msType = "01";
            msData = "";
            msCrc = "FF";
        }

        /// <summary>
        /// Offsets are fixed after the colon, so the text must end at the checksum.
        /// ":0300300002337A1E" (17 chars) gives data Substring(9, 6) = "02337A" and CRC "1E".
        /// </summary>
        public CIntelHex(string argHexastr)
        {
            msLength = argHexastr.Substring(1, 2);
            msAddr = argHexastr.Substring(3, 4);
            msType = argHexastr.Substring(7, 2);
            msData = argHexastr.Substring(9, argHexastr.Length-(9+2));
            msCrc = argHexastr.Substring(argHexastr.Length-2, 2);
        }

        public CIntelHex(string argAddr, string argType, string argData)
        {
            // Two hex characters make one byte, so "0A0B0C" gives "03".
            msLength = String.Format("{0:X2}", argData.Length / 2);
            msAddr = argAddr;
            msType = argType;
            msData = argData;
            setCrc();
        }

        public CIntelHex(int argAddr, string argType, string argData)
        {
            msLength = String.Format("{0:X2}", argData.Length / 2);
            msAddr = String.Format("{0:X4}", argAddr);
            msType = argType;
            msData = argData;
            setCrc();
        }


        /// <summary>
        /// The checksum is taken from the text, not recomputed.
        /// </summary>
        public void SetRecord(string argHexastr)
        {
            msLength = argHexastr.Substring(1, 2);
            msAddr = argHexastr.Substring(3, 4);
            msType = argHexastr.Substring(7, 2);
            msData = argHexastr.Substring(9, argHexastr.Length - (9 + 2));
            msCrc = argHexastr.Substring(argHexastr.Length - 2, 2);
        }

        /// <summary>
        /// Sums the bytes of length, address, type and data modulo 256 and takes the two's
        /// complement, so every field needs an even number of hex digits. For
        /// "03","0030","00","02337A" the sum is 0xE2; ~0xE2 + 1 is -226 as an int, and the byte
        /// cast keeps 0x1E.
        /// </summary>
        public void setCrc()
        {
            string strDummy = msLength + msAddr + msType + msData;
            byte bResult = 0;
            int i;
            int iResult = 0;
            for (i = 0; i < strDummy.Length; i += 2)
            {
                bResult = (byte)(bResult + Convert.ToByte(strDummy.Substring(i, 2), 16));
            }
            iResult = (~bResult);
            bResult = (byte)(iResult + 1);
            msCrc = String.Format("{0:X2}", bResult);
        }

        public override string ToString()
        {
            return String.Format("[Length:{0}][Addr:{1}][Type:{2}][Data:{3}][CRC:{4}]", msLength, msAddr, msType, msData, msCrc);
        }

        public string ToIntelHexFormat()
        {
            return String.Format(":{0}{1}{2}{3}{4}", msLength, msAddr, msType, msData, msCrc);
        }

        /// <summary>
        /// format lists DataVal numbers separated by commas, and fields are output in that order:
        /// "1,3" gives address then data. Numbers outside 0..4 add nothing, and a non-numeric item
        /// makes Convert.ToInt16 throw.
        /// </summary>
        public string ToStringFormat(string format)
        {
            string strRet = "";

            foreach (string val in format.Split(','))
            {
                switch (Convert.ToInt16(val))
                {
                    case (int)DataVal.LEN:
                        strRet += msLength;
                        break;
                    case (int)DataVal.ADDR:
                        strRet += msAddr;
                        break;
                    case (int)DataVal.TYPE:
                        strRet += msType;
                        break;
                    case (int)DataVal.DATA:
                        strRet += msData;
                        break;
                    case (int)DataVal.CRC:
                        strRet += msCrc;
                        break;
                }
            }

            return strRet;
        }

        public string EndIntelHexFormat()
        {
            return ":00000001FF";
        }
    }

}
