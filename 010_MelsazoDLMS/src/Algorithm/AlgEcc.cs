using System;
using System.Security.Cryptography;
using Org.BouncyCastle.Asn1.Sec;
using Org.BouncyCastle.Asn1.X9;
using Org.BouncyCastle.Crypto.Agreement;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Signers;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;

namespace Melsazo.DLMS.Algorithm
{
    /// <summary>Curve P-256 (NIST), keys as DLMS carries them: private 32 bytes, public X||Y 64 bytes.</summary>
    internal static class P256
    {
        internal static readonly X9ECParameters Curve = SecNamedCurves.GetByName("secp256r1");
        internal static readonly ECDomainParameters Domain = new ECDomainParameters(Curve.Curve, Curve.G, Curve.N, Curve.H);

        internal static ECPublicKeyParameters PublicKey(byte[] xy)
        {
            byte[] encoded = new byte[65];
            encoded[0] = 0x04;
            Array.Copy(xy, 0, encoded, 1, 64);
            return new ECPublicKeyParameters(Curve.Curve.DecodePoint(encoded), Domain);
        }

        internal static byte[] Fixed32(BigInteger value)
        {
            return Org.BouncyCastle.Utilities.BigIntegers.AsUnsignedByteArray(32, value);
        }
    }

    /// <summary>ECDSA with P-256 and SHA-256; signatures are r||s (64 bytes).</summary>
    public class AlgEcdsaP256WithSha256
    {
        private ECPrivateKeyParameters privateKey;
        private ECPublicKeyParameters publicKey;

        public void SetPrivateKey(byte[] key)
        {
            privateKey = new ECPrivateKeyParameters(new BigInteger(1, key), P256.Domain);
        }

        /// <summary>Public key as hex text of X||Y.</summary>
        public void SetPublicKey(string key)
        {
            publicKey = P256.PublicKey(UsefulFunction.OctetStringToByteArray(key));
        }

        public byte[] GenerateSignature(byte[] content)
        {
            ECDsaSigner signer = new ECDsaSigner(new HMacDsaKCalculator(new Org.BouncyCastle.Crypto.Digests.Sha256Digest()));
            signer.Init(true, privateKey);
            BigInteger[] rs = signer.GenerateSignature(Sha256(content));
            byte[] result = new byte[64];
            Array.Copy(P256.Fixed32(rs[0]), 0, result, 0, 32);
            Array.Copy(P256.Fixed32(rs[1]), 0, result, 32, 32);
            return result;
        }

        public byte[] GenerateSignatureRS(byte[] content)
        {
            return GenerateSignature(content);
        }

        public bool VerifySignature(byte[] content, byte[] signature)
        {
            if (signature == null || signature.Length != 64)
                return false;
            ECDsaSigner signer = new ECDsaSigner();
            signer.Init(false, publicKey);
            byte[] r = new byte[32], s = new byte[32];
            Array.Copy(signature, 0, r, 0, 32);
            Array.Copy(signature, 32, s, 0, 32);
            return signer.VerifySignature(Sha256(content), new BigInteger(1, r), new BigInteger(1, s));
        }

        private static byte[] Sha256(byte[] data)
        {
            using (SHA256 sha = SHA256.Create())
                return sha.ComputeHash(data);
        }
    }

    /// <summary>Makes a new P-256 key pair.</summary>
    public class AlgKeyPairWithEccP256
    {
        public void CreateKeyPair(ref byte[] publicKey, ref byte[] privateKey)
        {
            ECKeyPairGenerator generator = new ECKeyPairGenerator();
            generator.Init(new ECKeyGenerationParameters(P256.Domain, new SecureRandom()));
            var pair = generator.GenerateKeyPair();
            privateKey = P256.Fixed32(((ECPrivateKeyParameters)pair.Private).D);
            var q = ((ECPublicKeyParameters)pair.Public).Q.Normalize();
            publicKey = new byte[64];
            Array.Copy(P256.Fixed32(q.AffineXCoord.ToBigInteger()), 0, publicKey, 0, 32);
            Array.Copy(P256.Fixed32(q.AffineYCoord.ToBigInteger()), 0, publicKey, 32, 32);
        }
    }

    /// <summary>ECDH on P-256: the shared secret Z is the X coordinate (32 bytes).</summary>
    public static class AlgEcdh
    {
        public static byte[] CalculateShareZ_P256(byte[] privateKey, byte[] publicKey)
        {
            ECDHBasicAgreement agreement = new ECDHBasicAgreement();
            agreement.Init(new ECPrivateKeyParameters(new BigInteger(1, privateKey), P256.Domain));
            return P256.Fixed32(agreement.CalculateAgreement(P256.PublicKey(publicKey)));
        }
    }

    /// <summary>Concatenation KDF (NIST SP 800-56A) with SHA-256, as DLMS suite 1 uses it.</summary>
    public static class AlgKdf
    {
        /// <summary>SHA-256(counter || Z || otherInfo); without Z, the plain SHA-256 of otherInfo.</summary>
        public static byte[] CalculateKey_Sha256(byte[] z, byte[] otherInfo, int counter = 1)
        {
            using (SHA256 sha = SHA256.Create())
            {
                if (z == null)
                    return sha.ComputeHash(otherInfo);
                byte[] input = new byte[4 + z.Length + otherInfo.Length];
                input[0] = (byte)(counter >> 24); input[1] = (byte)(counter >> 16); input[2] = (byte)(counter >> 8); input[3] = (byte)counter;
                Array.Copy(z, 0, input, 4, z.Length);
                Array.Copy(otherInfo, 0, input, 4 + z.Length, otherInfo.Length);
                return sha.ComputeHash(input);
            }
        }

        /// <summary>
        /// Agrees Z from the client's private and the server's public key and derives the 128-bit key
        /// from OtherInfo = AlgorithmID || PartyUInfo || the middle part || PartyVInfo (all hex); returns hex.
        /// </summary>
        public static string CalculateKey_KDF(byte[] privateKey, byte[] publicKey, string algorithmId, string partyUInfo, string middle, string partyVInfo)
        {
            byte[] z = AlgEcdh.CalculateShareZ_P256(privateKey, publicKey);
            byte[] key = CalculateKey_Sha256(z, UsefulFunction.OctetStringToByteArray(algorithmId + partyUInfo + middle + partyVInfo));
            byte[] key128 = new byte[16];
            Array.Copy(key, key128, 16);
            return UsefulFunction.ByteArrayToOctetString(key128);
        }
    }

    /// <summary>CRC-16/X-25 (HDLC frame check sequence).</summary>
    public static class AlgCrc
    {
        /// <summary>The FCS with its bytes swapped, so that writing it high byte first gives the order on the line.</summary>
        public static ushort GetCRC16(byte[] data, int offset, int length)
        {
            ushort crc = Crc16(data, offset, length);
            return (ushort)((crc << 8) | (crc >> 8));
        }

        internal static ushort Crc16(byte[] data, int offset, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = offset; i < offset + length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0x8408) : (ushort)(crc >> 1);
            }
            return (ushort)~crc;
        }
    }
}

namespace Melsazo.DLMS
{
    /// <summary>CRC-16 of a whole buffer; GetCrc16 swaps the bytes for high-first writing, GetCrc16NotCB does not.</summary>
    public class CrcServiceProvider
    {
        public ushort GetCrc16(byte[] data)
        {
            return Algorithm.AlgCrc.GetCRC16(data, 0, data.Length);
        }

        public ushort GetCrc16NotCB(byte[] data)
        {
            return Algorithm.AlgCrc.Crc16(data, 0, data.Length);
        }
    }
}
