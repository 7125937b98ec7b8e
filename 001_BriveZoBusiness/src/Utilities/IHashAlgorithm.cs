namespace BriveZo.Business.Utilities {

    /// <summary>Interface describing a hash algorithm</summary>
    public interface IHashAlgorithm {

        /// <summary>Returns the value hashed from the string in parameter</summary>
        uint Hash(byte[] data);
    }
}
