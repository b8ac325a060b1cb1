/*
 * Compress and decompress strings and files in several formats, each written and read by its own
 * pair of methods: SharpZipLib gzip files, a one-entry SharpZipLib zip archive in base64, BZip2,
 * .NET GZipStream with a four-byte length prefix, zlib deflate, plain .NET gzip and SharpZipLib
 * gzip. Text is turned into bytes as UTF-8 on the compressing side, and most string methods carry
 * the compressed bytes as base64. Output from one pair should go back through its partner; the
 * BZip2 reader is the one that takes raw bytes rather than base64. All methods are static and
 * share no state.
 */
using System;
using UnityEngine;
using System.IO;
 
public class ZipAndUnzipFile
{
    #region Gzipј╝д
    public ZipAndUnzipFile()
    { }
    /// <summary>
    /// Gzipј╝д
    /// </summary>
    public static byte[] GZipFile1(string sourcefilename, string zipfilename)
    {
        // Stays empty if compression throws after both files are open; a failure opening the
        // source or creating the target propagates, with the source closed first in the latter
        // case.
        byte[] reslut = new byte[0];
        FileStream sourceFile = File.OpenRead(sourcefilename);
        FileStream zipFile;
        try { zipFile = File.Open(zipfilename, FileMode.Create); }
        catch { sourceFile.Close(); throw; }
        ICSharpCode.SharpZipLib.GZip.GZipOutputStream outStream = new ICSharpCode.SharpZipLib.GZip.GZipOutputStream(zipFile);
        try
        {
            // The whole source is read in one call into a buffer of its length, so the int cast
            // limits files to int.MaxValue bytes.
            byte[] buffer = new byte[sourceFile.Length];
            sourceFile.Read(buffer, 0, (int)sourceFile.Length);
            outStream.Write(buffer, 0, buffer.Length);
            // Finish writes the gzip trailer without closing zipFile, so the finished archive can
            // be read back from position 0 of the same stream.
            outStream.Finish();
            zipFile.Position = 0;
            byte[] buffer1 = new byte[(int)zipFile.Length];
            zipFile.Read(buffer1, 0, (int)zipFile.Length);
            reslut = buffer1;
        }
        catch (System.Exception ex)
        {
            System.Console.WriteLine(ex.Message);
        }
        sourceFile.Close();
        // outStream owns zipFile by default, so closing it also closes the target file.
        outStream.Close();
        return reslut;
    }
    /// <summary>
    /// Gzipј╝д
    /// </summary>
    /// <returns>TrueBG╝Йh╝</returns>
    public static bool GZipFile(string sourcefilename, string zipfilename)
    {
        FileStream sourceFile = File.OpenRead(sourcefilename);
        FileStream zipFile;
        try { zipFile = File.Open(zipfilename, FileMode.Create); }
        catch { sourceFile.Close(); throw; }
        ICSharpCode.SharpZipLib.GZip.GZipOutputStream stream = new ICSharpCode.SharpZipLib.GZip.GZipOutputStream(zipFile);
        try
        {
            // Same one-shot read as GZipFile1, but nothing is read back and true is returned as
            // soon as the data is written.
            byte[] buffer = new byte[sourceFile.Length];
            sourceFile.Read(buffer, 0, (int)sourceFile.Length);
            stream.Write(buffer, 0, buffer.Length);
            return true;
        }
        catch (System.Exception ex)
        {
            System.Console.WriteLine(ex.Message);
            return false;
        }
        finally
        {
            sourceFile.Close();
            // Closing stream writes the gzip trailer and closes zipFile, after the return value
            // has already been chosen.
            stream.Close();
        }
    }
    /// <summary>
    /// GzipжЯw
    /// </summary>
    /// <returns>TrueBG╝Йh╝</returns>
    public static bool UnGzipFile(string zipfilename, string unzipfilename)
    {
        // The source file is opened inside the constructor call, so closing zipStream is what
        // closes it.
        ICSharpCode.SharpZipLib.GZip.GZipInputStream zipStream = new ICSharpCode.SharpZipLib.GZip.GZipInputStream(File.OpenRead(zipfilename));
        FileStream streamWriter;
        try { streamWriter = File.Open(unzipfilename, FileMode.Create); }
        catch { zipStream.Close(); throw; }
        try
        {
            int size = 2048;
            byte[] data = new byte[size];
            // size doubles as the loop condition: a read of 0 at end of data ends the loop after a
            // zero-length write, and a short read also shrinks the next request to that count.
            while (size > 0)
            {
                size = zipStream.Read(data, 0, size);
                streamWriter.Write(data, 0, size);
            }
            return true;
        }
        catch (System.Exception ex)
        {
            System.Console.WriteLine(ex.Message);
            return false;
        }
        finally
        {
            streamWriter.Close();
            zipStream.Close();
        }
    }
    /// <summary>
    /// Gzipбts
    /// </summary>
    public static string GZipFile(string param)
    {
        // On failure the message goes to the console and empty text is returned.
        string result=string.Empty;
        byte[] tmp = System.Text.Encoding.UTF8.GetBytes(param);
        MemoryStream ms =new MemoryStream();
        ICSharpCode.SharpZipLib.Zip.ZipOutputStream compressedzipStream = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(ms);
        try
        {
            // One entry holds the text; Finish writes the archive's end before ms is read.
            compressedzipStream.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry("data"));
            compressedzipStream.Write(tmp, 0, tmp.Length);
            compressedzipStream.Finish();
            // ms.ToArray returns every byte written, whatever the stream's position.
            result=Convert.ToBase64String(ms.ToArray());
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.Message);
           
        }
        finally
        {
            ms.Close();
        }
      
        return result;
    }
    /// <summary>
    /// GZipжЯw
    /// </summary>
    public static string UnGzipFile(string param)
    {
        string result = string.Empty;
        // Text that isn't base64 throws here, before the try; errors while reading the entry give
        // empty text instead.
        byte[] tmp = System.Convert.FromBase64String(param);
        MemoryStream ms =new MemoryStream(tmp);
        ICSharpCode.SharpZipLib.Zip.ZipInputStream compressedzipStream = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(ms);
        StreamReader readerStream = new StreamReader(compressedzipStream, System.Text.Encoding.UTF8);
        try
        {
            // The text is the archive's first entry.
            compressedzipStream.GetNextEntry();
            result = readerStream.ReadToEnd();
        }
        catch (Exception ex)
        {
            string message = ex.Message;
            return result;
        }
        return result;
    }
    #endregion
    #region ICSharpCode.SharpZipLib.BZip2.BZip2
    /// <summary>
    /// ыnnыn
    /// </summary>
    public static string Compress(string param)
    {
        // The UTF-8 bytes are BZip2-compressed into ms and returned as base64.
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(param);
        MemoryStream ms = new MemoryStream();
        System.IO.Stream compress = new ICSharpCode.SharpZipLib.BZip2.BZip2OutputStream(ms);
        try
        {
            compress.Write(bytes, 0, bytes.Length);
        }
        finally
        {
            // Closing compress writes the last BZip2 block; ms.ToArray still works after ms is
            // closed, so the result is taken afterwards.
            compress.Close();
            ms.Close();
        }
        return Convert.ToBase64String(ms.ToArray());

    }
    /// <summary>
    /// ыnжЯw
    /// </summary>
    public static string DeCompress(byte[] data)
    {
        // Takes raw BZip2 bytes, not base64, so text from Compress must pass through
        // Convert.FromBase64String first; the output is read as UTF-8.
        string result = string.Empty;
        MemoryStream ms = new MemoryStream(data);
        System.IO.Stream cDestream = new ICSharpCode.SharpZipLib.BZip2.BZip2InputStream(ms);
        ICSharpCode.SharpZipLib.Zip.ZipInputStream zip = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(ms);
        StreamReader readerStream = new StreamReader(cDestream, System.Text.Encoding.UTF8);
        try
        {
            result = readerStream.ReadToEnd();
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            cDestream.Close();
            ms.Close();

        }
        return result;

    }
    #endregion
    #region хз│gйn
    /// <summary>
    /// хз│gйn
    /// </summary>
    public static string CompressStringToString(string toCompress)
    {
        if (!string.IsNullOrEmpty(toCompress))
        {
            // Output layout, before base64: four bytes holding the UTF-8 byte count in
            // BitConverter's machine byte order, then the gzip data; for "abc" the prefix holds 3.
            // Null or empty input gives empty text.
            var rawData = System.Text.Encoding.UTF8.GetBytes(toCompress);

            using (var ms = new MemoryStream())
            {
                // leaveOpen is true so ms survives disposing cps, which is what writes the gzip
                // trailer; ms is read only after the inner using ends.
                using (var cps = new System.IO.Compression.GZipStream(ms, System.IO.Compression.CompressionMode.Compress, true))
                {
                    cps.Write(rawData, 0, rawData.Length);
                }

                ms.Position = 0;

                var outData = new byte[ms.Length + 4];

                Buffer.BlockCopy(ms.ToArray(), 0, outData, 4, Convert.ToInt32(ms.Length));
                Buffer.BlockCopy(BitConverter.GetBytes(rawData.Length), 0, outData, 0, 4);

                return Convert.ToBase64String(outData);
            }
        }

        return string.Empty;
    }
    /// <summary>
    /// хз│hn
    /// </summary>
    public static string DecompressStringToString(string toDecompress)
    {
        if (!string.IsNullOrEmpty(toDecompress))
        {
            var rawData = Convert.FromBase64String(toDecompress);

            using (var ms = new MemoryStream())
            {
                // The four-byte prefix sizes the output buffer exactly; only the bytes after it go
                // to GZipStream, rewound to position 0.
                var rawLength = BitConverter.ToInt32(rawData, 0);

                ms.Write(rawData, 4, rawData.Length - 4);

                var buffer = new byte[rawLength];

                ms.Position = 0;

                using (var cps = new System.IO.Compression.GZipStream(ms, System.IO.Compression.CompressionMode.Decompress))
                {
                    // Read may return less than asked, so it is called until the buffer is full.
                    int offset = 0, size;
                    while (offset < buffer.Length && (size = cps.Read(buffer, offset, buffer.Length - offset)) > 0)
                    {
                        offset += size;
                    }
                }

                // If the gzip data ends before rawLength bytes, the rest of buffer stays zero and
                // decodes as NUL characters.
                return System.Text.Encoding.UTF8.GetString(buffer);
            }
        }

        return string.Empty;

    }
    #endregion

    #region ICSharpCode.SharpZipLib.Zip.Compression.Streams
    /// <summary>
    /// ICSharpCode.SharpZipLib.Zip.Compression.StreamsжЯw
    /// </summary>
    public static string J_Decompress(string param)
    {
        string result = string.Empty;
        byte[] bytes=System.Convert.FromBase64String(param);
        MemoryStream ms=new MemoryStream(bytes);
        // InflaterInputStream expects zlib-wrapped deflate, the form DeflaterOutputStream writes
        // by default; the text is decoded with Encoding.Default.
        System.IO.Stream compress=new ICSharpCode.SharpZipLib.Zip.Compression.Streams.InflaterInputStream(ms);
        StreamReader readerStream = new StreamReader(compress, System.Text.Encoding.Default);
        try
        {
            result = readerStream.ReadToEnd();
        }
        finally
        {
             compress.Close();
             ms.Close();
        }
       
        return result;
    }
    /// <summary>
    /// ICSharpCode.SharpZipLib.Zip.Compression.Streamsbts
    /// </summary>
    public static string Y_compress(string param)
    {
        string result = string.Empty;
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(param);
        MemoryStream ms = new MemoryStream();
        ICSharpCode.SharpZipLib.Zip.Compression.Streams.DeflaterOutputStream stream = 
            new ICSharpCode.SharpZipLib.Zip.Compression.Streams.DeflaterOutputStream(ms);
        try
        {
            byte[] buffer = new byte[(int)stream.Length];
            stream.Write(bytes, 0, bytes.Length);
            // Finish writes the rest of the deflate data; the result is base64, as J_Decompress reads it.
            stream.Finish();

            // Writing left ms at its end, so it is rewound and copied from the start.
            byte[] tmp = new byte[ms.Length];
            ms.Position = 0;
            ms.Read(tmp, 0, tmp.Length);
            result = Convert.ToBase64String(tmp);
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            stream.Close();
            ms.Close();
        }

        return result;
    }
	#endregion
    #region /ББ.Net C#/
    /// <summary>
    /// UTF-8 bytes go through Compress(byte[]) and the gzip result becomes base64; DecompressString
    /// runs the same steps in reverse order.
    /// </summary>
    public static string CompressString(string str)
    {
        string retStr = string.Empty;
        byte[] buffer = System.Text.Encoding.GetEncoding("UTF-8").GetBytes(str);
        byte[] compressed = Compress(buffer);
        retStr = Convert.ToBase64String(compressed);
        return retStr;
    }
    public static string DecompressString(string str)
    {
        string retStr = string.Empty;
        byte[] gzBuffer = Convert.FromBase64String(str);
        byte[] buffer = Decompress(gzBuffer);
        retStr = System.Text.Encoding.GetEncoding("UTF-8").GetString(buffer);
        return retStr;
    }
    public static byte[] Compress(byte[] data)
    {
        try
        {
            MemoryStream ms = new MemoryStream();
            // leaveOpen is true so ms stays readable after zipStream.Close writes the remaining
            // gzip data.
            System.IO.Compression.GZipStream zipStream = new System.IO.Compression.GZipStream(ms, System.IO.Compression.CompressionMode.Compress, true);
            zipStream.Write(data, 0, data.Length);
            zipStream.Close();
            byte[] compressed = new byte[ms.Length];
            ms.Position = 0;
            ms.Read(compressed, 0, compressed.Length);
            ms.Close();
            return compressed;
        }
        catch (Exception ex)
        {
            // Failures surface as a plain Exception carrying only the original message.
            throw new Exception(ex.Message);
        }
    }
    public static byte[] Decompress(byte[] data)
    {
        try
        {
            MemoryStream ms = new MemoryStream(data);
            System.IO.Compression.GZipStream zipStream = new System.IO.Compression.GZipStream(ms, System.IO.Compression.CompressionMode.Decompress, true);
            MemoryStream msreader = new MemoryStream();
            byte[] dataBuffer = new byte[4096];
            // Chunks of up to 4096 bytes are collected in msreader until Read returns 0, so the
            // output size need not be known in advance.
            while (true)
            {
                int size = zipStream.Read(dataBuffer, 0, dataBuffer.Length);
                if (size > 0)
                {
                    msreader.Write(dataBuffer, 0, size);
                }
                else
                {
                    break;
                }
            }
            zipStream.Close();
            ms.Close();
            msreader.Position = 0;
            dataBuffer = msreader.ToArray();
            msreader.Close();
            return dataBuffer;
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }
    #endregion
    #region ICSharpCode.SharpZipLib.GZip
    /// <summary>
    /// Close, not just a flush, puts the gzip trailer into ms before ToArray; the base64 result is
    /// the form jieya(string) reads.
    /// </summary>
    public static string yasuo(string compression)
    {
        MemoryStream ms = new MemoryStream();
        ICSharpCode.SharpZipLib.GZip.GZipOutputStream compressedzipStream = new ICSharpCode.SharpZipLib.GZip.GZipOutputStream(ms);
        // бк
        byte[] tmp = System.Text.Encoding.UTF8.GetBytes(compression);
        compressedzipStream.Write(tmp, 0, tmp.Length);
        compressedzipStream.Close();
        //учsыnОЯйZ
        byte[] compression2 = ms.ToArray();
        // сйЪhиёdzк
        return Convert.ToBase64String(compression2);

    }

    public static string jieya(string Uncompression)
    {
        // сйЪhиёdzк
        byte[] compression3 = Convert.FromBase64String(Uncompression);
        //ц░КыO3vbиоСbwcK ICSharpCode.SharpZipLib.GZip.GZipInputStreamжЯw
        ICSharpCode.SharpZipLib.GZip.GZipInputStream origstream = new ICSharpCode.SharpZipLib.GZip.GZipInputStream(new MemoryStream(compression3));
        //жЯw
        MemoryStream ms2 = new MemoryStream();
        int bitread = 0;
        byte[] tmp = new byte[4096];
        // Read returns 0 only at end of data, so every decompressed byte is copied in chunks of up
        // to 4096.
        while ((bitread = origstream.Read(tmp, 0, tmp.Length)) != 0)
        {
            ms2.Write(tmp, 0, bitread);
        }
        byte[] t2 = ms2.ToArray();
        return System.Text.Encoding.UTF8.GetString(t2);
    }
    /// <summary>
    /// Same as jieya(string) but takes raw gzip bytes, skipping the base64 step.
    /// </summary>
    public static string jieya(byte[] press)
    {
        ICSharpCode.SharpZipLib.GZip.GZipInputStream origstream = new ICSharpCode.SharpZipLib.GZip.GZipInputStream(new MemoryStream(press));
        MemoryStream ms2 = new MemoryStream();
        int bitread = 0;
        byte[] tmp = new byte[4096];
        while ((bitread = origstream.Read(tmp, 0, tmp.Length)) != 0)
        {
            ms2.Write(tmp, 0, bitread);
        }
        byte[] t2 = ms2.ToArray();
        return System.Text.Encoding.UTF8.GetString(t2);
    }

    #endregion
}
