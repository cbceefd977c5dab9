/*
 * Unit tests for the parsing and framing classes. They cover Intel HEX records, loading a HEX file
 * into 256-byte pages, request framing, reply parsing, and splitting a receive stream into the
 * shared packet queue. Pages land in a SortedList keyed by page number, each holding the page as
 * hex text. Inputs are built inline; the helpers make hex byte strings and temp files.
 */
using System.Collections;
using System.IO;
using System.Linq;
using Class;
using Xunit;

namespace ZalteTo.Tests
{
    public class ClassTests
    {
        [Fact]
        public void IntelHexRecordParsesFieldsAndBuildsItsChecksum()
        {
            // The record text splits into a two-digit length, a four-digit address, a two-digit
            // type, the data and a two-digit checksum, all kept as strings.
            CIntelHex rec = new CIntelHex(":10010000214601360121470136007EFE09D2190140");
            Assert.Equal(new[] { "10", "0100", "00", "214601360121470136007EFE09D21901", "40" },
                         new[] { rec.Length, rec.Addr, rec.Type, rec.Data, rec.Crc });

            Assert.Equal(":10010000214601360121470136007EFE09D2190140",
                         new CIntelHex(0x0100, "00", "214601360121470136007EFE09D21901").ToIntelHexFormat());
            // Worked checksum: 02+00+00+00+12+34 is 0x48, and its two's complement in one byte is
            // 0xB8. The address may be given as an int or as a string, and both come out as four
            // hex digits.
            Assert.Equal(":020000001234B8", new CIntelHex("0000", "00", "1234").ToIntelHexFormat());
        }

        static string Bytes(int from, int count)
        {
            // Hex text for consecutive byte values. Masking with 0xFF wraps past 255, so
            // Bytes(0x110, 2) gives "1011".
            return string.Concat(Enumerable.Range(from, count).Select(i => (i & 0xFF).ToString("X2")));
        }

        static string Ff(int count)
        {
            return string.Concat(Enumerable.Repeat("FF", count));
        }

        /// <summary>
        /// Writes the lines to a fresh temp file and returns whether LoadData succeeded; the
        /// caller's list is filled through ref.
        /// </summary>
        static bool Load(SortedList pages, params string[] lines)
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, lines);
            return new CHexLoad(path).LoadData(ref pages);
        }

        [Fact]
        public void HexFileTurnsInto256BytePagesWithGapsAndTailFilledWithFF()
        {
            // 0x000-0x0FF and 0x110-0x12B are data, 0x100-0x10F a gap: three 128-byte lines, the
            // odd one padded with a fourth line of FF.
            var recs = Enumerable.Range(0, 16).Select(i => new CIntelHex(i * 16, "00", Bytes(i * 16, 16)).ToIntelHexFormat())
                .Concat(new[] { ":020000040000FA", new CIntelHex(0x110, "00", Bytes(0x110, 28)).ToIntelHexFormat(), ":00000001FF" });
            SortedList pages = new SortedList();

            // The type-04 record sets the upper address to zero and the type-01 record ends the
            // file. Page 0 is full of data, so only page 1 needs padding.
            Assert.True(Load(pages, recs.ToArray()));
            Assert.Equal(2, pages.Count);
            Assert.Equal(Bytes(0, 256), pages[0]);
            // Page 1 worked out: 16 FF for the gap 0x100-0x10F, then 28 data bytes, then 84 FF to
            // reach 128, then 128 more FF.
            Assert.Equal(Ff(16) + Bytes(0x110, 28) + Ff(84) + Ff(128), pages[1]);
        }

        [Fact]
        public void HexFileWithOverlappingRecordsOrNotIntelHexFailsToLoad()
        {
            SortedList pages = new SortedList();
            // The second record's four bytes at 8-11 fall inside the first record's sixteen, so
            // the load is refused.
            Assert.False(Load(pages, new CIntelHex(0, "00", Bytes(0, 16)).ToIntelHexFormat(),
                                     new CIntelHex(8, "00", Bytes(8, 4)).ToIntelHexFormat()));
            // Lines without Intel HEX framing fail too; the same pages list is reused from the
            // call above.
            Assert.False(Load(pages, "this is", "not hex"));
        }

        [Fact]
        public void RequestsAreFramedWithTheirHeadAndData()
        {
            // A request is '@', two head letters, the number as four zero-padded decimal digits,
            // any data, then '#'. So 12 becomes 0012, not the hex 000C.
            Assert.Equal("@DE0012#", CSPacket.MakePacket(CRPacket.PacketKind.PK_DL_E, 12));
            Assert.Equal("@DD0003ABCD#", CSPacket.MakePacket(CRPacket.PacketKind.PK_DL_D, 3, "ABCD"));
            Assert.Equal("@DV0004EF#", CSPacket.MakePacket(CRPacket.PacketKind.PK_DL_V, 4, "EF"));
            // Hardware requests carry no number and no data.
            Assert.Equal("@HF#", CSPacket.MakePacket(CRPacket.PacketKind.PK_HW_F));
            Assert.Equal("@HM#", CSPacket.MakePacket(CRPacket.PacketKind.PK_HW_M));
            Assert.Equal("@HC#", CSPacket.MakePacket(CRPacket.PacketKind.PK_HW_C));
        }

        [Fact]
        public void RepliesAreParsedByKind()
        {
            // Replies start with '$' and end with '#'. The letter after the two head letters is O
            // for success and X for failure.
            CRPacket erase = new CRPacket("$DEO#");
            Assert.Equal(CRPacket.PacketKind.PK_DL_E, erase.PKKind);
            Assert.Equal(CRPacket.PacketClass.PC_DL, erase.PKClass);
            Assert.True(erase.Succ);
            Assert.False(new CRPacket("$DDX#").Succ);
            Assert.True(new CRPacket("$DVO#").Succ);

            // For the HC reply, the third letter gives the mode: B for bootloader, A for
            // application.
            Assert.Equal(CDefine.OperationMode.Bootloader, new CRPacket("$HCB#").OprtMD);
            Assert.Equal(CDefine.OperationMode.Application, new CRPacket("$HCA#").OprtMD);

            // The firmware reply splits into a five-character version, an eight-digit make date,
            // and the rest as the description.
            CRPacket info = new CRPacket("$HFV1.0020260801JIG#");
            Assert.Equal(CRPacket.PacketClass.PC_HW, info.PKClass);
            Assert.Equal(new[] { "V1.00", "20260801", "JIG" }, new[] { info.Version, info.MakeDate, info.FWDesc });

            // An unknown head is not a packet. A firmware reply too short for its fields, or a
            // reply with a single head letter, gives PK_NONE.
            Assert.False(new CRPacket("$ZZO#").IsPacket);
            Assert.Equal(CRPacket.PacketKind.PK_NONE, new CRPacket("$HF12#").PKKind);
            Assert.Equal(CRPacket.PacketKind.PK_NONE, new CRPacket("$H#").PKKind);
        }

        [Fact]
        public void ReceiveStreamIsSplitIntoPackets()
        {
            // T_PKQue is static and shared, so it is emptied before the test and again once its
            // contents are copied.
            CDefine.T_PKQue.Clear();
            CRecvProc proc = new CRecvProc();

            // Text before '$' is dropped, and the unfinished "$HC" is held for the next call.
            proc.SetData("noise$HC");
            Assert.Empty(CDefine.T_PKQue);

            // This chunk completes $HCB#, carries a whole $DEO#, and leaves $DV open until "X#"
            // arrives.
            proc.SetData("B#$DEO#$DV");
            proc.SetData("X#");
            // A reply whose start mark was lost is dropped, and the stream goes on.
            proc.SetData("HCA#");
            proc.SetData("$HCA#");
            var got = CDefine.T_PKQue.Select(p => p.RecvData).ToArray();
            CDefine.T_PKQue.Clear();
            Assert.Equal(new[] { "$HCB#", "$DEO#", "$DVX#", "$HCA#" }, got);
        }
    }
}
