using System.Linq;
using System.Text;
using brilavio.Util.Crypt;
using Protocol.Frame.Mux;
using Xunit;

namespace Tests.P005.Protocol
{
    public class PcsCollectorTests
    {
        static readonly byte[] File = Encoding.ASCII.GetBytes("123456789");
        const uint FileCrc = 0xCBF43926; // CRC-32 check value of "123456789"

        static PcsDataFrame Fragment(int ch, int from, int count, uint crc = FileCrc)
        {
            return PcsDataFrame.Create(ch, (uint)File.Length, crc, File.Skip(from).Take(count).ToArray());
        }

        [Fact]
        public void Put_JoinsFragmentsAndComputesTheFilesCrc()
        {
            var collector = new PcsCollector();
            var part = collector.Put(Fragment(1, 0, 4));
            Assert.Equal(4, part.Offset);
            // Another channel's file does not disturb this one.
            collector.Put(Fragment(0, 0, 2));
            var file = collector.Put(Fragment(1, 4, 5));
            Assert.Equal(File.Length, file.Offset);
            Assert.Equal(File, file.Buffer);
            Assert.Equal(1, file.ChIdx);
            Assert.Equal(FileCrc, file.Crc32);
        }

        [Fact]
        public void Put_RefusesFragmentsOutOfSequence()
        {
            var collector = new PcsCollector();
            collector.Put(Fragment(0, 0, 4));
            // A fragment of another file in the middle of this one.
            Assert.Null(collector.Put(Fragment(0, 4, 5, crc: 0x12345678)));
            // More data than the file holds.
            collector.Put(Fragment(0, 0, 4));
            Assert.Null(collector.Put(Fragment(0, 0, 9)));
            // After the refusal a new file starts cleanly.
            collector.Put(Fragment(0, 0, 4));
            Assert.Equal(FileCrc, collector.Put(Fragment(0, 4, 5)).Crc32);
        }

        [Fact]
        public void Put_DamagedDataGivesAnotherCrc()
        {
            var collector = new PcsCollector();
            collector.Put(Fragment(1, 0, 4));
            var bad = PcsDataFrame.Create(1, 9, FileCrc, Encoding.ASCII.GetBytes("56788"));
            var file = collector.Put(bad);
            Assert.Equal(100, file.Offset * 100 / file.Buffer.Length);
            Assert.NotEqual(bad.TotalChecksum, file.Crc32);
        }

        [Fact]
        public void Crc32_UploadSideMatchesAndStmVariant()
        {
            // As Form_Main's GetFilePcs runs it over the pieces of a file.
            uint crc = 0xFFFFFFFF;
            crc = CRC32._EDB88320.compute(crc, File, 0, 5);
            crc = CRC32._EDB88320.compute(crc, File, 5, 4);
            Assert.Equal(FileCrc, crc ^ 0xFFFFFFFF);
            Assert.Equal(0x0376E6E7u, CRC32.CRC_04C11DB7(File)); // CRC-32/MPEG-2 check value
        }
    }
}
