namespace HardwareInfo {
    internal sealed partial class LicenseStore {
        public System.IO.MemoryStream Encrypt(System.IO.MemoryStream input, bool useSecondaryKey) {
            try {
                string keyText = PrimaryKeyHex;
                string ivText = IvHex;
                if (useSecondaryKey) {
                    keyText = SecondaryKeyHex;
                    ivText = FallbackIvHex;
                }
                byte[] key = new byte[StateHolder134.Invoke(keyText, StateHolder134.Slot03)];
                for (int index = 0; index < StateHolder134.Invoke(keyText, StateHolder134.Slot03); index++) {
                    key[index] = StateHolder31.Invoke(StateHolder78.Invoke(keyText, index, StateHolder78.Current), StateHolder31.Current);
                }
                byte[] iv = new byte[StateHolder134.Invoke(ivText, StateHolder134.Slot03)];
                for (int index = 0; index < StateHolder134.Invoke(ivText, StateHolder134.Slot03); index++) {
                    iv[index] = StateHolder31.Invoke(StateHolder78.Invoke(ivText, index, StateHolder78.Current), StateHolder31.Current);
                }
                System.Security.Cryptography.SymmetricAlgorithm algorithm = ResourceResolver.StringTable.CreateAlgorithm();
                StateHolder43.Invoke(algorithm, System.Security.Cryptography.CipherMode.CBC, StateHolder43.Current);
                System.Security.Cryptography.ICryptoTransform transform = StateHolder28.Invoke(algorithm, key, iv, StateHolder28.Secondary);
                System.IO.MemoryStream output = new System.IO.MemoryStream();
                System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(output, transform, System.Security.Cryptography.CryptoStreamMode.Write);
                byte[] data = StateHolder83.Invoke(input, StateHolder83.Secondary);
                StateHolder168.Invoke(cryptoStream, data, 0, data.Length, StateHolder168.Current);
                StateHolder55.Invoke(cryptoStream, StateHolder55.Slot01);
                StateHolder55.Invoke(output, StateHolder55.Slot03);
                StateHolder55.Invoke(cryptoStream, StateHolder55.Slot03);
                return output;
            } catch {
                return null;
            }
        }
    }
}
