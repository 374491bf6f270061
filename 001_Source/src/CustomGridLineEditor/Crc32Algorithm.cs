/*
 * Table-driven CRC-32 of the kind PNG uses for chunk checksums. The static constructor fills a
 * 256-entry lookup table once, and Compute folds a byte array through that table.
 */
namespace CustomGridLineEditor
{
    static class Crc32Algorithm
    {
        private static readonly uint[] table;
        static Crc32Algorithm()
        {
            // Each entry is the CRC of one byte value after eight bit steps with 0xEDB88320, the
            // reflected CRC-32 polynomial.
            table = new uint[256];

            unchecked
            {
                uint crc;

                for (uint i = 0; i < table.Length; i++)
                {
                    crc = i;
                    for (int j = 8; j > 0; j--)
                    {
                        if ((crc & 1) == 1)
                        {
                            crc = (crc >> 1) ^ 0xEDB88320;
                        }
                        else
                        {
                            crc >>= 1;
                        }
                    }

                    table[i] = crc;
                }
            }
        }

        public static uint Compute(byte[] bytes)
        {
            // Starts from all ones and complements the result at the end, so an empty array yields
            // 0.
            uint crc = 0xFFFFFFFF;

            unchecked
            {
                foreach (var b in bytes)
                {
                    // The low byte of the running value XOR the next input byte selects the table
                    // entry.
                    var index = (byte)((crc & 0xFF) ^ b);
                    crc = (crc >> 8) ^ table[index];
                }

                return ~crc;
            }
        }
    }
}
