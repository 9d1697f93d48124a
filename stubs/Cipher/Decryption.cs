// Stand-in for the chart data owner's proprietary cipher, which cannot be had here: the members the callers use,
// as a plain transform of its own. It decodes no real licence, permit or chart; its values match nothing the
// owner's data holds, so no MAC, checksum or chart key made by the owner passes with it.
namespace ArcsForGis.Common.Cipher
{
    public class Decryption
    {
        /// <summary>Derives a 6-byte value from the first length bytes of input.</summary>
        public void Ahf(byte[] input, byte[] output, int length)
        {
            System.Array.Clear(output, 0, 6);
            for (int i = 0; i < length; i++)
            {
                output[i % 6] = (byte)(output[i % 6] * 7 + input[i] + i);
            }
        }

        /// <summary>Decodes a 6-byte block with a 6-byte key.</summary>
        public void Kda(byte[] input, byte[] output, byte[] key)
        {
            for (int i = 0; i < 6; i++)
            {
                output[i] = (byte)(input[i] ^ key[i]);
            }
        }

        /// <summary>Decodes length bytes of buffer from offset in place with the record key and the chart key.</summary>
        public void Cda(byte[] buffer, int offset, int length, byte[] key, byte[] chartKey, int mode)
        {
            for (int i = 0; i < length; i++)
            {
                buffer[offset + i] ^= (byte)(key[i % 6] ^ chartKey[i % 6]);
            }
        }
    }
}
