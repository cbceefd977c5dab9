/*
 * Converts an Intel HEX file into fixed-size blocks of hex text. LoadData runs three steps in
 * order. First, the file's data records are read into mSLOrgData, keyed by address. Next, they are
 * merged in key order into one stream, with FF bytes filling the gaps, and cut into 128-byte
 * records held in mSLTransData. Last, pairs of those records are joined into 256-byte strings
 * numbered from zero in the caller's list. Each step clears its own output first and turns any
 * exception into a logged false result.
 */
using System.Collections;
using System.IO;

namespace Class
{
    class CHexLoad
    {
        /// <summary>
        /// Raw data records keyed by their Addr string, filled by _readHexaFile and consumed by
        /// _transformationData.
        /// </summary>
        private SortedList mSLOrgData = new SortedList();
        /// <summary>
        /// Rebuilt 128-byte records keyed by their address string, filled by _transformationData
        /// and consumed by _SaveData.
        /// </summary>
        private SortedList mSLTransData = new SortedList();
        private string msHexaFName;
        /// <summary>
        /// Bytes per rebuilt record; each byte is two hex characters, so a record's text is twice
        /// this length.
        /// </summary>
        private int mLineDataLen = 128;

        public CHexLoad(string hexaFName)
        {
            this.msHexaFName = hexaFName;
        }

        /// <summary>
        /// Stops at the first step that fails. LWriteData is cleared and filled only in the last
        /// step, so a read or conversion failure leaves the caller's list untouched.
        /// </summary>
        public bool LoadData(ref SortedList LWriteData)
        {
           if(!this._readHexaFile())
           {
                return false;
           }
           if (!this._transformationData())
           {
               return false;
           }
           if (!this._SaveData(ref LWriteData))
           {
               return false;
           }

           return true;
        }

        private bool _readHexaFile()
        {
            try
            {
                this.mSLOrgData.Clear();

                using (StreamReader reader = new StreamReader(this.msHexaFName))
                {
                    string strBuf;
                    while ((strBuf = reader.ReadLine()) != null)
                    {
                        CIntelHex HexaRec = new CIntelHex(strBuf);
                        // Only data records (type 00) are kept; every other record type is
                        // skipped.
                        if (HexaRec.Type != "00")
                            continue;

                        // A later record with the same address overwrites the earlier one.
                        this.mSLOrgData[HexaRec.Addr] = HexaRec;
                    }
                }
            }
            catch (System.Exception Exp)
            {
                // The number of records kept so far is logged together with the exception.
                CLog.ERROUT("[읽기실패][Line :" + this.mSLOrgData.Count.ToString() + "]\r\n" + Exp.ToString());
                return false;
            }
            return true;
        }

        private bool _transformationData()
        {
            try
            {
                string strBuf = "";
                int WantedLength = (this.mLineDataLen * 2);

                int LastByteAddress = -1;
                int LineAddress = -1;
                int CompareAddress = -1;
                this.mSLTransData.Clear();

                foreach(DictionaryEntry de in this.mSLOrgData)
                {                    
                    CIntelHex BufIntelHex = (CIntelHex)de.Value;
                    CompareAddress = System.Convert.ToInt32(BufIntelHex.Addr, 16);

                    // The first record in key order sets the start point, so no gap is filled
                    // before it and lines are counted from its address. For example, a first
                    // record at 0x0010 gives lines keyed 0x10, 0x90, 0x110.
                    if (LastByteAddress == -1)
                    {
                        LastByteAddress = CompareAddress - 1;
                        LineAddress = CompareAddress;
                    }

                    {
                        // LastByteAddress is the address of the last byte already in the buffer. A
                        // record that starts at or before it overlaps earlier data, so the whole
                        // conversion fails.
                        if((LastByteAddress+1) <= CompareAddress)
                        {
                            // Fill the gap with FF bytes. For example, a 16-byte record at 0x100
                            // leaves LastByteAddress at 0x10F, so a record at 0x120 first gets
                            // 0x120 - 0x110 = 16 FF bytes.
                            int GapSize = CompareAddress - (LastByteAddress + 1);
                            for (int j = 0; j < GapSize; j++)
                            {
                                strBuf += "FF";
                                LastByteAddress++;
                            }
                        }                        
                        else
                        {
                            return false;
                        }
                    }
                    
                    strBuf += BufIntelHex.Data;
                    // Moves the end marker by the record's byte count; for example, 32 hex
                    // characters advance it by 16 bytes.
                    LastByteAddress += (BufIntelHex.Data.Length /2);

                    // Cut off every full line now. Each one is keyed by LineAddress, which grows
                    // by 128 bytes per line.
                    while(strBuf.Length >= WantedLength)
                    {
                        CIntelHex IntelHex = new CIntelHex(
                                                                LineAddress,
                                                                "00",
                                                                strBuf.Substring(0, WantedLength));

                        this.mSLTransData[IntelHex.Addr] = IntelHex;

                        // Drops the 256 characters just stored and keeps the remainder for the
                        // next line.
                        strBuf = strBuf.Substring(WantedLength, (strBuf.Length - WantedLength));
                        LineAddress += (WantedLength/2);
                    }

                }

                // Pads the leftover text to a full line with FF bytes and stores it at the next
                // line address. For example, 20 leftover bytes get 108 FF bytes.
                if (strBuf.Length < WantedLength)
                {
                    for (int i = strBuf.Length; i < WantedLength; i += 2)
                    {
                        strBuf += "FF";
                        LastByteAddress++;
                    }
                    CIntelHex IntelHex = new CIntelHex(
                                                           LineAddress,
                                                           "00",
                                                           strBuf.Substring(0, WantedLength));
                    this.mSLTransData[IntelHex.Addr] = IntelHex;

                    // After padding, the buffer is exactly one line long, so this leaves it empty.
                    strBuf = strBuf.Substring(WantedLength, (strBuf.Length - WantedLength));
                    LineAddress += (WantedLength / 2);
                }
            }
            catch(System.Exception Exp)
            {
                CLog.ERROUT("[변환실패][Line :" + this.mSLTransData.Count.ToString() + "]\r\n" + Exp.ToString());
                return false;
            }
            return true;
        }

        private bool _SaveData(ref SortedList LWriteData)
        {
            try
            {
                int LineCnt = 0;
                int j = 0;
                LWriteData.Clear();

                string buffer = "";
                foreach (DictionaryEntry de in this.mSLTransData)
                {
                    CIntelHex BufIntelHex = (CIntelHex)de.Value;

                    // Even-numbered records start a pair and odd-numbered ones complete it, so
                    // output entry n holds records 2n and 2n+1 as 512 hex characters.
                    if ((j % 2) == 0)
                    {
                        buffer = BufIntelHex.Data;
                    }
                    else
                    {
                        buffer += BufIntelHex.Data;
                        LWriteData[LineCnt] = buffer;

                        buffer = "";
                        LineCnt++;
                    }
                    j++;
                }

                // An odd record count leaves one record unpaired, and it is completed with 128 FF
                // bytes. For example, three records give entries 0 and 1, and the second half of
                // entry 1 is all FF.
                if ((j % 2) == 1)
                {
                    string tempBuf = "";
                    for (int i = 0; i < this.mLineDataLen; i++)
                    {
                        tempBuf += "FF";
                    }
                    buffer += tempBuf;
                    LWriteData[LineCnt] = buffer;

                    buffer = "";
                    LineCnt++;
                }
            }
            catch (System.Exception Exp)
            {
                // Logs how many output entries were written before the exception.
                CLog.ERROUT("[데이터저장실패][Line :" + LWriteData.Count.ToString() + "]\r\n" + Exp.ToString());
                return false;
            }

            return true;
        }

    }
}
