namespace BriveZo.Business.Utilities {

    /// <summary>MurmurHash2 (32 bits) of a byte array</summary>
    public class MurmurHash2Simple : ISeededHashAlgorithm {
        private const uint DefaultSeed = 0xc58f1a7b;
        private const uint M = 0x5bd1e995;
        private const int R = 24;

        /// <summary>Returns the value hashed from the data, using the default seed</summary>
        public uint Hash(byte[] data) {
            return Hash(data, DefaultSeed);
        }

        /// <summary>Returns the value hashed from the data, using the seed in parameter</summary>
        public uint Hash(byte[] data, uint seed) {
            int length = data.Length;
            uint h = seed ^ (uint)length;
            int index = 0;

            while (length >= 4) {
                uint k = (uint)(data[index] | data[index + 1] << 8 | data[index + 2] << 16 | data[index + 3] << 24);
                k *= M;
                k ^= k >> R;
                k *= M;
                h *= M;
                h ^= k;
                index += 4;
                length -= 4;
            }

            switch (length) {
                case 3:
                    h ^= (uint)(data[index] | data[index + 1] << 8);
                    h ^= (uint)data[index + 2] << 16;
                    h *= M;
                    break;
                case 2:
                    h ^= (uint)(data[index] | data[index + 1] << 8);
                    h *= M;
                    break;
                case 1:
                    h ^= data[index];
                    h *= M;
                    break;
            }

            h ^= h >> 13;
            h *= M;
            h ^= h >> 15;
            return h;
        }
    }
}
