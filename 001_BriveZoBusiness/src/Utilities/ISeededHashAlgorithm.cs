namespace BriveZo.Business.Utilities {

    /// <summary>Interface describing a seeded hash algorithm</summary>
    public interface ISeededHashAlgorithm : IHashAlgorithm {

        /// <summary>Returns the value hashed from the string in parameter, using the seed in parameter</summary>
        uint Hash(byte[] data, uint seed);
    }
}
