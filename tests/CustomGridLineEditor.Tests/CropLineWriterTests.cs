/*
 * Checks that CropLineWriter.Write inserts a cuST chunk holding four big-endian Int32 values into
 * an existing PNG, and that ReadCustomChunk prints them back. Each test builds a small PNG in
 * memory with Png and WriteChunk, saves it to its own temp file, lets Write rewrite that file,
 * then splits the result with Chunks, which asserts the signature, every CRC and a final IEND. The
 * tests compare chunk order and the other chunks' bytes, and inflate the IDAT data to show the
 * pixels still decode.
 */
using System.Buffers.Binary;
using System.IO.Compression;
using System.IO.Hashing;
using System.Text;
using CustomGridLineEditor;
using Xunit;

namespace CustomGridLineEditor.Tests;

/// <summary>The crop frame is saved in a cuST chunk of the exported PNG.</summary>
public class CropLineWriterTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own file name, and Dispose
    /// deletes that file.
    /// </summary>
    private readonly string _path = Path.Combine(Path.GetTempPath(), $"cgl-{Guid.NewGuid():N}.png");

    public void Dispose() => File.Delete(_path);

    [Fact]
    public void Write_PutsCropChunkBeforeIdat_AndReadCustomChunkReadsItBack()
    {
        File.WriteAllBytes(_path, Png(idatCount: 1));

        CropLineWriter.Write(_path, 10, -20, 300, 400);

        var chunks = Chunks(File.ReadAllBytes(_path));
        // The cuST chunk must land after the existing tEXt and before the first IDAT.
        Assert.Equal(new[] { "IHDR", "tEXt", "cuST", "IDAT", "IEND" }, chunks.Select(c => c.Type));
        var data = chunks.Single(c => c.Type == "cuST").Data;
        // The negative Y must survive the big-endian round trip as a signed value.
        Assert.Equal(new[] { 10, -20, 300, 400 },
            Enumerable.Range(0, 4).Select(i => BinaryPrimitives.ReadInt32BigEndian(data.AsSpan(i * 4))));

        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        // ReadCustomChunk reports to the console, so output is captured and Console.Out is
        // restored in finally even if the call throws.
        try { CropLineWriter.ReadCustomChunk(_path); }
        finally { Console.SetOut(console); }
        Assert.Contains("(X: 10, Y: -20, width: 300, height: 400)", output.ToString());
    }

    [Fact]
    public void Write_SeveralIdatChunks_GetsTheChunkOnceBeforeTheFirst()
    {
        byte[] original = Png(idatCount: 3);
        File.WriteAllBytes(_path, original);

        CropLineWriter.Write(_path, 1, 2, 3, 4);

        var before = Chunks(original);
        var after = Chunks(File.ReadAllBytes(_path));
        Assert.Equal(new[] { "IHDR", "tEXt", "cuST", "IDAT", "IDAT", "IDAT", "IEND" }, after.Select(c => c.Type));
        // the image's own chunks pass through untouched, so it still decodes
        Assert.Equal(before.Select(c => Convert.ToHexString(c.Data)), after.Where(c => c.Type != "cuST").Select(c => Convert.ToHexString(c.Data)));
        // The IDAT payloads only form one valid zlib stream when they are joined in their original
        // order.
        using var inflated = new ZLibStream(new MemoryStream(after.Where(c => c.Type == "IDAT").SelectMany(c => c.Data).ToArray()), CompressionMode.Decompress);
        // 4 rows of 1 filter byte plus 4 pixels of 4 bytes each give 4 * 17 = 68 bytes.
        Assert.Equal(4 * (1 + 4 * 4), ReadAll(inflated).Length);
    }

    private record Chunk(string Type, byte[] Data);

    /// <summary>Splits a PNG into its chunks, checking the signature and every chunk's CRC.</summary>
    private static List<Chunk> Chunks(byte[] png)
    {
        Assert.Equal(Signature, png.Take(8));
        var chunks = new List<Chunk>();
        for (int pos = 8; pos < png.Length;)
        {
            int length = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(pos));
            var typeAndData = png.AsSpan(pos + 4, 4 + length);
            // The CRC covers the type and the data but not the length word.
            Assert.Equal(Crc32.HashToUInt32(typeAndData), BinaryPrimitives.ReadUInt32BigEndian(png.AsSpan(pos + 8 + length)));
            chunks.Add(new Chunk(Encoding.ASCII.GetString(typeAndData[..4]), typeAndData[4..].ToArray()));
            // Each chunk takes 4 length bytes, 4 type bytes and 4 CRC bytes on top of its data.
            pos += 12 + length;
        }
        Assert.Equal("IEND", chunks[^1].Type);
        return chunks;
    }

    private static readonly byte[] Signature = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };

    /// <summary>A 4x4 RGBA PNG whose compressed pixels are split over <paramref name="idatCount"/> IDAT chunks.</summary>
    private static byte[] Png(int idatCount)
    {
        var pixels = new MemoryStream();
        // leaveOpen keeps pixels usable after the zlib stream is disposed, and disposing it writes
        // the stream's trailer, so ToArray must follow the using block.
        using (var z = new ZLibStream(pixels, CompressionLevel.NoCompression, leaveOpen: true))
        {
            for (int row = 0; row < 4; row++)
            {
                // Each row starts with filter byte 0, followed by 16 bytes that all hold the row
                // number.
                z.WriteByte(0);
                z.Write(Enumerable.Repeat((byte)row, 16).ToArray());
            }
        }
        byte[] compressed = pixels.ToArray();
        var png = new MemoryStream();
        png.Write(Signature);
        WriteChunk(png, "IHDR", new byte[] { 0, 0, 0, 4, 0, 0, 0, 4, 8, 6, 0, 0, 0 });
        WriteChunk(png, "tEXt", Encoding.ASCII.GetBytes("Software\0test"));
        // Ceiling division: a 79-byte stream over 3 chunks gives part 27 and chunks of 27, 27 and
        // 25 bytes.
        int part = (compressed.Length + idatCount - 1) / idatCount;
        for (int i = 0; i < idatCount; i++)
        {
            WriteChunk(png, "IDAT", compressed.Skip(i * part).Take(part).ToArray());
        }
        WriteChunk(png, "IEND", Array.Empty<byte>());
        return png.ToArray();
    }

    private static void WriteChunk(Stream png, string type, byte[] data)
    {
        byte[] typeAndData = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
        var word = new byte[4];
        BinaryPrimitives.WriteInt32BigEndian(word, data.Length);
        png.Write(word);
        png.Write(typeAndData);
        BinaryPrimitives.WriteUInt32BigEndian(word, Crc32.HashToUInt32(typeAndData));
        png.Write(word);
    }

    private static byte[] ReadAll(Stream s)
    {
        var m = new MemoryStream();
        s.CopyTo(m);
        return m.ToArray();
    }
}
