/*
 * Exercises the Cryptographer's public calls on files in the temp folder: file digests, passphrase
 * strings, one- and two-key payload files, whole-file encryption, the simple key-and-IV file form,
 * raw AES payloads and BCrypt hashes. Most tests encrypt, read back with the right key, and then
 * try a wrong key and expect failure. Failures that go through MessageHandler leave text in its
 * shared ErrorMessage, which those tests clear afterwards; the simple-file calls report through
 * Cryptographer.ErrorMessage instead.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using ErrorHandler;
using Security;
using Xunit;

namespace SafePull.Tests
{
    /// <summary>
    /// The Security library's public calls.
    /// </summary>
    public class SecurityTests
    {
        // The payload passphrase that EncryptAndWriteToFile uses.
        private const string PayloadPassphrase = "PLACEHOLDER_SECRET_2";
        private static readonly byte[] Content = Encoding.UTF8.GetBytes("Cable pull record\r\nline two");

        private static string WriteContent()
        {
            string path = TestSupport.TempFile(".bin");
            File.WriteAllBytes(path, Content);
            return path;
        }

        [Fact]
        public void FileDigestsAndCreateMD5MatchKnownValues()
        {
            string path = TestSupport.TempFile(".txt");
            File.WriteAllText(path, "abc");

            // These are the standard digests of the three bytes "abc"; CreateMD5 hashes a string
            // rather than a file and gives upper-case hex.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Cryptographer.ComputeFileMD5(path));
            Assert.Equal("a9993e364706816aba3e25717850c26c9cd0d89d", Cryptographer.ComputeFileSHA1(path));
            Assert.Equal("ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad", Cryptographer.ComputeFileSHA256(path));
            Assert.Equal("ddaf35a193617abacc417349ae20413112e6fa4e89a97ea20a9eeee64b55d39a2192992a274fc1a836ba3c23a3feebbd454d4423643ce80e2a9ac94fa54ca49f", Cryptographer.ComputeFileSHA512(path));
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", Cryptographer.CreateMD5("abc"));
        }

        [Fact]
        public void SecureStringsDecodeOnlyWithTheirPassphrase()
        {
            Cryptographer cryptographer = new Cryptographer(4);
            // The same passphrase and version number must be passed again to decode.
            string secure = cryptographer.GenerateSecureString("settings text", "short key", 1);

            Assert.NotEqual("settings text", secure);
            Assert.Equal("settings text", cryptographer.DecodeSecureString(secure, "short key", 1));
            // DecodeSecureBuffer accepts the secure string's UTF-8 bytes and gives the same text
            // as DecodeSecureString.
            Assert.Equal("settings text", cryptographer.DecodeSecureBuffer(Encoding.UTF8.GetBytes(secure), "short key", 1));
            Assert.NotEqual("settings text", cryptographer.DecodeSecureString(secure, "other key", 1));
            MessageHandler.ClearErrorMessage();
        }

        [Theory]
        [InlineData(new object[] { new[] { "first" } })]
        [InlineData(new object[] { new[] { "first", "second" } })]
        public void PayloadFilesReadBackWithTheirKeysOnly(string[] keys)
        {
            Cryptographer cryptographer = new Cryptographer(4);
            string path = TestSupport.TempFile(".dat");
            // One key gives a single-key file and two keys give a two-factor file; the theory runs
            // both.
            Assert.True(cryptographer.EncryptAndWriteToFile(path, keys, "<records/>"));

            Assert.Equal(1, Cryptographer.GetFileVersion(path));
            Assert.Equal(keys.Length == 2, Cryptographer.FileUsesTwoFactor(path));
            byte[] output = null;
            Assert.True(cryptographer.DecryptFile(path, keys, ref output));
            // DecryptFile hands back the payload still in secure-buffer form, so it is decoded
            // with the payload passphrase and the file's own version number.
            Assert.Equal("<records/>", cryptographer.DecodeSecureBuffer(output, PayloadPassphrase, Cryptographer.GetFileVersion(path)));

            // Only the first key is replaced: ["wrong"] for the one-key case, ["wrong", "second"]
            // for the two-key case.
            Assert.False(cryptographer.DecryptFile(path, new[] { "wrong" }.Concat(keys.Skip(1)).ToArray(), ref output));
            Assert.Contains("Incorrect Decryption Key.", MessageHandler.ErrorMessage);
            MessageHandler.ClearErrorMessage();
        }

        [Fact]
        public void EncryptFileDecryptsToTheSameBytes()
        {
            Cryptographer cryptographer = new Cryptographer(4);
            string encrypted = TestSupport.TempFile(".enc");
            // A file may end in zero bytes, and they come back too.
            byte[] content = Content.Concat(new byte[2]).ToArray();
            string path = TestSupport.TempFile(".bin");
            File.WriteAllBytes(path, content);
            // EncryptFile takes a single passphrase, so the file it writes is not marked
            // two-factor.
            Assert.True(cryptographer.EncryptFile(path, encrypted, "pass phrase"));

            Assert.False(Cryptographer.FileUsesTwoFactor(encrypted));
            byte[] output = null;
            Assert.True(cryptographer.DecryptFile(encrypted, new[] { "pass phrase" }, ref output));
            // The two trailing zero bytes must come back too, so the output must match the input
            // byte for byte.
            Assert.Equal(content, output);
        }

        [Fact]
        public void TwoKeyFileWhoseInnerLayerEndsInAZeroByteReadsBack()
        {
            Cryptographer cryptographer = new Cryptographer(4);
            string[] keys = { "first", "second" };
            string path = TestSupport.TempFile(".dat");
            Assert.True(cryptographer.EncryptAndWriteToFile(path, keys, "<records/>"));

            // The first IV whose inner layer, the content under the first key, ends in a zero byte.
            byte[] iv = null, inner = null, outer = null;
            // The IV is 16 bytes: the 4 bytes of n followed by 12 zeros, so each n gives a new IV.
            // The loop stops at the first IV whose first-key encryption ends in byte 0. Decryption
            // must keep that zero for the inner layer to decrypt.
            for (int n = 0; inner == null || inner.Last() != 0; n++)
            {
                iv = BitConverter.GetBytes(n).Concat(new byte[12]).ToArray();
                Assert.True(cryptographer.EncryptPayload(Encoding.UTF8.GetBytes(keys[0]), ref iv, Content, ref inner, 1));
            }
            // The same IV encrypts the outer layer with the second key.
            Assert.True(cryptographer.EncryptPayload(Encoding.UTF8.GetBytes(keys[1]), ref iv, inner, ref outer, 1));
            // The file keeps its header (version, two factor flag, hash length, hash) and takes these IV and bytes.
            byte[] file = File.ReadAllBytes(path);
            // The 16-bit hash length is read at offset 2. The kept header is 4 bytes plus that
            // length: a length of 64 keeps the first 68 bytes. The new IV and ciphertext then
            // replace the rest.
            File.WriteAllBytes(path, file.Take(4 + BitConverter.ToInt16(file, 2)).Concat(iv).Concat(outer).ToArray());

            byte[] output = null;
            Assert.True(cryptographer.DecryptFile(path, keys, ref output));
            Assert.Equal(Content, output);
        }

        [Fact]
        public void SimpleEncryptFileHandsBackTheKeyThatDecryptsIt()
        {
            string encrypted = TestSupport.TempFile(".enc");
            // Both the key and the IV come back as Base64 strings.
            Assert.True(Cryptographer.SimpleEncryptFile(WriteContent(), encrypted, out string key, out string iv));

            Assert.NotEqual(Content, File.ReadAllBytes(encrypted));
            // SimpleDecryptFile takes the IV before the key, the reverse of the order in which
            // SimpleEncryptFile hands them out.
            Assert.True(Cryptographer.SimpleDecryptFile(encrypted, Convert.FromBase64String(iv), Convert.FromBase64String(key), out byte[] decrypted));
            Assert.Equal(Content, decrypted);
            // A missing source file makes the call return false and sets the static
            // Cryptographer.ErrorMessage.
            Assert.False(Cryptographer.SimpleEncryptFile(encrypted + ".missing", encrypted, out key, out iv));
            Assert.NotNull(Cryptographer.ErrorMessage);
        }

        [Fact]
        public void AESPayloadDecryptsWithItsKey()
        {
            // A new AesManaged object creates its own random key and IV, and both calls use that
            // same object.
            using (AesManaged aes = new AesManaged())
            {
                byte[] encrypted = Cryptographer.AES_EncryptPayload(aes, Content);

                // Only as many bytes as the content has are compared, because the encrypted form
                // can be longer.
                Assert.NotEqual(Content, encrypted.Take(Content.Length));
                Assert.Equal(Content, Cryptographer.AES_DecryptPayload(aes, encrypted));
            }
        }

        [Fact]
        public void BCryptHashVerifiesOnlyItsText()
        {
            string hash = Cryptographer.BCryptHash("pass phrase");

            Assert.True(Cryptographer.BCryptVerifyHash("pass phrase", hash));
            // Changing only the case of the last letter is enough to make verification fail.
            Assert.False(Cryptographer.BCryptVerifyHash("pass phrasE", hash));
        }

        [Fact]
        public void PassphraseLongerThanTheKeyIsRefused()
        {
            Cryptographer cryptographer = new Cryptographer(4);
            byte[] iv = null, output = null;

            // The 40-byte key is longer than the 32-byte limit, so the call refuses it and leaves
            // output null.
            Assert.False(cryptographer.EncryptPayload(Encoding.UTF8.GetBytes(new string('k', 40)), ref iv, Content, ref output, 1));
            Assert.Contains("The key length 40 cannot exceed 32 bytes.", MessageHandler.ErrorMessage);
            Assert.Null(output);
            MessageHandler.ClearErrorMessage();
        }
    }
}
