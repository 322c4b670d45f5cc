// Stands in for the RFC3394 library's KeyWrapAlgorithm: AES key wrap (RFC 3394), done by BouncyCastle.
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;

namespace RFC3394
{
    public class KeyWrapAlgorithm
    {
        private readonly byte[] kek;

        public KeyWrapAlgorithm(byte[] kek)
        {
            this.kek = kek;
        }

        public byte[] WrapKey(byte[] plaintext)
        {
            AesWrapEngine engine = new AesWrapEngine();
            engine.Init(true, new KeyParameter(kek));
            return engine.Wrap(plaintext, 0, plaintext.Length);
        }

        /// <summary>Throws when the integrity check fails (wrong key or damaged input).</summary>
        public byte[] UnwrapKey(byte[] ciphertext)
        {
            AesWrapEngine engine = new AesWrapEngine();
            engine.Init(false, new KeyParameter(kek));
            return engine.Unwrap(ciphertext, 0, ciphertext.Length);
        }
    }
}
