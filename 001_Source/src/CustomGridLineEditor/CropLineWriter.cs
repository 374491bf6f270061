/*
 * Stores a crop rectangle inside a PNG file as a private cuST chunk, and reads it back for
 * display. Write rebuilds the file through a temporary copy: it keeps the 8-byte signature, copies
 * each chunk byte for byte, inserts the new chunk just before the first IDAT chunk, then replaces
 * the original. ReadCustomChunk walks the same chunk layout and prints the decoded values to the
 * console. Both use big-endian integers as PNG does, and Write relies on Crc32Algorithm for the
 * chunk checksum.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace CustomGridLineEditor
{
    class CropLineWriter
    {
        /// <summary>
        /// Private constructor, so the class is used only through its static methods.
        /// </summary>
        private CropLineWriter()
        {
        }

        /// <summary>
        /// Insert a custom cuST chunk before the first IDAT chunk
        /// [4 bytes data length][cuST][4 bytes each for X, Y, width, height][CRC data]
        /// </summary>
        /// <param name="targetFilePath">Path for PNG file</param>
        /// <param name="x">Crop Line Coordinate X</param>
        /// <param name="y">Crop Line Coordinate Y</param>
        /// <param name="width">Crop Line Coordinate width</param>
        /// <param name="height">Crop Line Coordinate height</param>
        public static void Write(string targetFilePath, int x, int y, int width, int height)
        {
            // GetTempFileName creates an empty file, which is later overwritten through
            // FileMode.Create.
            string tempFilePath = Path.GetTempFileName();

            // The signature is copied through unchanged, without being checked.
            byte[] signature = new byte[8];
            using (FileStream originalStream = new FileStream(targetFilePath, FileMode.Open, FileAccess.Read))
            {
                originalStream.Read(signature, 0, 8);
            }

            // Under PNG chunk naming, the lowercase first letter marks the chunk as ancillary, so
            // decoders that do not know it may skip it.
            byte[] chunkType = Encoding.ASCII.GetBytes("cuST");
            byte[] xBytes = BitConverter.GetBytes(x);
            byte[] yBytes = BitConverter.GetBytes(y);
            byte[] widthBytes = BitConverter.GetBytes(width);
            byte[] heightBytes = BitConverter.GetBytes(height);

            // PNG stores integers big-endian. For example, x = 10 comes out of BitConverter as 0A
            // 00 00 00 on a little-endian machine and is written as 00 00 00 0A.
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(xBytes);
                Array.Reverse(yBytes);
                Array.Reverse(widthBytes);
                Array.Reverse(heightBytes);
            }

            // The payload is 16 bytes: X, Y, width and height at offsets 0, 4, 8 and 12.
            byte[] chunkData = new byte[xBytes.Length + yBytes.Length + widthBytes.Length + heightBytes.Length];
            Array.Copy(xBytes, 0, chunkData, 0, xBytes.Length);
            Array.Copy(yBytes, 0, chunkData, xBytes.Length, yBytes.Length);
            Array.Copy(widthBytes, 0, chunkData, xBytes.Length + yBytes.Length, widthBytes.Length);
            Array.Copy(heightBytes, 0, chunkData, xBytes.Length + yBytes.Length + widthBytes.Length, heightBytes.Length);

            // The length field counts only the payload, not the type or the CRC, so it holds 16,
            // written as 00 00 00 10.
            byte[] chunkLength = BitConverter.GetBytes(chunkData.Length);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(chunkLength);
            }

            byte[] customChunk = new byte[4 + 4 + chunkData.Length];
            Array.Copy(chunkLength, 0, customChunk, 0, 4);
            Array.Copy(chunkType, 0, customChunk, 4, 4);
            Array.Copy(chunkData, 0, customChunk, 8, chunkData.Length);

            // The CRC covers the chunk type and the payload but not the length field, as PNG
            // requires. The finished chunk is 4 + 4 + 16 + 4 = 28 bytes.
            using (MemoryStream crcStream = new MemoryStream())
            {
                crcStream.Write(chunkType, 0, chunkType.Length);
                crcStream.Write(chunkData, 0, chunkData.Length);

                byte[] crcBytes = BitConverter.GetBytes(Crc32Algorithm.Compute(crcStream.ToArray()));
                if (BitConverter.IsLittleEndian)
                {
                    Array.Reverse(crcBytes);
                }

                byte[] customChunkWithCrc = new byte[customChunk.Length + 4];
                Array.Copy(customChunk, 0, customChunkWithCrc, 0, customChunk.Length);
                Array.Copy(crcBytes, 0, customChunkWithCrc, customChunk.Length, 4);
                // Keeps the chunk from going in more than once when the image has several IDAT
                // chunks. A file with no IDAT chunk gets no cuST chunk at all.
                bool IsWritten = false;

                using (FileStream outputStream = new FileStream(tempFilePath, FileMode.Create, FileAccess.Write))
                {
                    outputStream.Write(signature, 0, signature.Length);

                    using (FileStream originalStream = new FileStream(targetFilePath, FileMode.Open, FileAccess.Read))
                    {
                        // Skips the signature, which has already been written.
                        originalStream.Position = 8;
                        byte[] chunkHeader = new byte[8];
                        byte[] lengthBuffer = new byte[4];
                        // Each pass copies one whole chunk. The loop stops when fewer than 8
                        // header bytes can be read, which is at the end of the file.
                        while (originalStream.Read(chunkHeader, 0, 8) == 8)
                        {

                            Array.Copy(chunkHeader, 0, lengthBuffer, 0, 4);
                            // The length is big-endian in the file. Reversing it gives the byte
                            // order ToInt32 reads on a little-endian host.
                            Array.Reverse(lengthBuffer, 0, 4);
                            int length = BitConverter.ToInt32(lengthBuffer, 0);
                            string type = Encoding.ASCII.GetString(chunkHeader, 4, 4);

                            // The four extra bytes hold the chunk's CRC, so the data and the CRC
                            // are copied together.
                            byte[] data = new byte[length + 4];
                            originalStream.Read(data, 0, length + 4);

                            // Insert custom chunk before the first IDAT chunk
                            if (!IsWritten && type == "IDAT")
                            {
                                outputStream.Write(customChunkWithCrc, 0, customChunkWithCrc.Length);
                                IsWritten = true;
                            }
                            // Every existing chunk, including any earlier cuST chunk, is copied
                            // unchanged, so each Write adds its chunk alongside any from before.
                            outputStream.Write(chunkHeader, 0, 8);
                            outputStream.Write(data, 0, data.Length);
                        }
                    }
                }

                // The delete comes first because File.Move does not overwrite an existing
                // destination.
                File.Delete(targetFilePath);
                File.Move(tempFilePath, targetFilePath);
            }
        }

        /// <summary>
        /// Read custom cuST chunk
        /// </summary>
        /// <param name="filePath">PNG file path</param>
        public static void ReadCustomChunk(string filePath)
        {
            byte[] signature = new byte[8];

            using (FileStream fileStream = new FileStream(filePath,FileMode.Open, FileAccess.Read))
            {
                fileStream.Read(signature, 0, 8);

                // Each pass consumes a whole chunk (length, type, data and CRC), so the next read
                // starts on the next chunk header.
                while (fileStream.Position < fileStream.Length)
                {
                    byte[] lengthBytes = new byte[4];
                    fileStream.Read(lengthBytes, 0, 4);
                    Array.Reverse(lengthBytes);
                    int length = BitConverter.ToInt32(lengthBytes, 0);

                    byte[] typeBytes = new byte[4];
                    fileStream.Read(typeBytes, 0, 4);
                    string type = Encoding.ASCII.GetString(typeBytes);

                    byte[] data = new byte[length];
                    fileStream.Read(data, 0, length);

                    byte[] crcBytes = new byte[4];
                    // The CRC bytes are read only to move past them; they are not compared.
                    fileStream.Read(crcBytes, 0, 4);

                    if (type == "cuST")
                    {
                        // Only a 16-byte payload is decoded; any other length prints a notice
                        // instead.
                        if (length == 16)
                        {
                            byte[] xBytes = new byte[4];
                            byte[] yBytes = new byte[4];
                            byte[] widthBytes = new byte[4];
                            byte[] heightBytes = new byte[4];

                            Array.Copy(data, 0, xBytes, 0, 4);
                            Array.Copy(data, 4, yBytes, 0, 4);
                            Array.Copy(data, 8, widthBytes, 0, 4);
                            Array.Copy(data, 12, heightBytes, 0, 4);

                            if (BitConverter.IsLittleEndian)
                            {
                                Array.Reverse(xBytes);
                                Array.Reverse(yBytes);
                                Array.Reverse(widthBytes);
                                Array.Reverse(heightBytes);
                            }

                            int x = BitConverter.ToInt32(xBytes, 0);
                            int y = BitConverter.ToInt32(yBytes, 0);
                            int width = BitConverter.ToInt32(widthBytes, 0);
                            int height = BitConverter.ToInt32(heightBytes, 0);

                            // The decoded values go only to the console; the method returns
                            // nothing.
                            Console.WriteLine($"Found 'cuST' chunk with coordinates: (X: {x}, Y: {y}, width: {width}, height: {height})");
                        }
                        else
                        {
                            Console.WriteLine("Invalid 'cuST' chunk data length.");
                        }
                    }
                }
            }
        }
    }
}
