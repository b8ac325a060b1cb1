/*
 * Round-trip tests for ZipAndUnzipFile: each test sends a string through one compress method and
 * its paired decompress method, then checks that the exact original text comes back.
 */
using System.Text;
using Xunit;

namespace BlackJack.Tests
{
    /// <summary>
    /// Each string compressor gives back the text through its matching decompressor.
    /// </summary>
    public class ZipAndUnzipFileTests
    {
        [Fact]
        public void ZipStringComesBackThroughUnGzipFile()
        {
            Assert.Equal("blackjack", ZipAndUnzipFile.UnGzipFile(ZipAndUnzipFile.GZipFile("blackjack")));
        }

        [Fact]
        public void DeflateStringComesBackThroughJDecompress()
        {
            Assert.Equal("blackjack", ZipAndUnzipFile.J_Decompress(ZipAndUnzipFile.Y_compress("blackjack")));
        }

        [Fact]
        public void LongStringComesBackWhole()
        {
            StringBuilder text = new StringBuilder();
            // Builds "0,1,2,…,19999,", which is 88,890 digits plus 20,000 commas, or 108,890
            // characters, so the round trip must handle a large input.
            for (int i = 0; i < 20000; i++)
                text.Append(i).Append(',');
            // The text is built once and compared by value, so any lost or reordered character
            // fails the test.
            Assert.Equal(text.ToString(), ZipAndUnzipFile.DecompressStringToString(ZipAndUnzipFile.CompressStringToString(text.ToString())));
        }
    }
}
