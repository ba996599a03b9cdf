using ErrorHandler;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Security
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA5350:Do Not Use Weak Cryptographic Algorithms", Justification = "Rijndel is fine.")]

    /// <summary>
    /// this class uses Rijndael encryption and BCryptHash/Verify 
    /// to protect the content. 
    /// </summary>
    public class Cryptographer
    {
        #region Variables
        public static Encoding UTF8 = Encoding.UTF8;
        public const int CurrentVersion = 1;
        public enum HashEncoding
        {
            Hexadecimal,
            Base64
        }
        RijndaelManaged algorithm;
        public static HashEncoding HashEncode;
        public static string ErrorMessage;    
        public int IVLength { get; set; }
        public byte[] Key { get { return algorithm.Key; } }
        public byte[] IV { get { return algorithm.IV; } }
        public int KeyLength { get; set; }
        public int WorkFactor { get; set; }
        public System.Text.Encoding ByteEncoding { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// constructor :)
        /// </summary>
        /// <param name="workfactor">the BCrypt work factor</param>
        public Cryptographer(int workfactor)
        {
            WorkFactor = workfactor;
            HashEncode = HashEncoding.Hexadecimal;
            ByteEncoding = Encoding.UTF8;
            IVLength = 16;
            KeyLength = 32;
            algorithm = new RijndaelManaged();
            algorithm.Padding = PaddingMode.PKCS7;
            algorithm.Mode = CipherMode.CBC;
        }
        #endregion
        /// <summary>
        ///  Interpret and return the byte array
        /// </summary>
        /// <param name="hash">the byte array</param>
        /// <returns>the stringified array</returns>
        private static string EncodeHash(byte[] hash)
        {
            return HashEncode == HashEncoding.Hexadecimal ?
                BitConverter.ToString(hash).Replace("-", "") : System.Convert.ToBase64String(hash);
        }
        /// <summary>
        /// Computes an MD5 hash of a bytestream to compare to 
        /// an already existing MD5 hash
        /// </summary>
        /// <param name="path">the path in the filesystem.</param>
        /// <returns>the hash jumbled out to a string</returns>
        public static string ComputeFileMD5(string path)
        {           
            using (MD5 md5 = MD5.Create())
            {
                    return ComputeFileMD5(path, md5);
            }
        }
        /// <summary>
        /// create md5 hash from file, pass md5 to encoder.
        /// </summary>
        public static string ComputeFileMD5(string path, MD5 md5)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                byte[] hash = md5.ComputeHash(stream);
                return EncodeHash(hash).ToLowerInvariant();
            }
        }
        /// <summary>
        /// does what it says
        /// </summary>
        /// <param name="passphrase">the string to hash</param>
        /// <returns>the hash as an ASCII string</returns>
        public static string SHA256HashPassPhrase(string passphrase)
        {            
                return ASCIIEncoding.ASCII.GetString(
                    SHA256.Create().ComputeHash(
                    ASCIIEncoding.ASCII.GetBytes(passphrase)));        
        }
        /// <summary>
        /// create an sha1 hash from the file
        /// </summary>
        /// <param name="path">where's the file anyway?</param>
        /// <returns>return a stringified hash value</returns>
        public static string ComputeFileSHA1(string path)
        {            
            using (SHA1 sha1 = SHA1.Create())
            {
                    return ComputeFileSHA1(path, sha1);
            }
        }
        /// <summary>
        /// sha1 hash stream
        /// </summary>
        /// <param name="path">where the path is</param>
        /// <param name="sha1">the hash algorithm</param>
        /// <returns>creates the string</returns>
        public static string ComputeFileSHA1(string path, SHA1 sha1)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                byte[] hash = sha1.ComputeHash(stream);
                return EncodeHash(hash).ToLowerInvariant();
            }

        }
        /// <summary>
        /// compute sha256 of the file
        /// </summary>
        /// <param name="path">where da file is</param>
        /// <returns>the stringified 256 bit hash</returns>
        public static string ComputeFileSHA256(string path)
        {
            using (SHA256 sha256 = SHA256.Create())
            {
                    return ComputeFileSHA256(path, sha256);
            }
        }
        /// <summary>
        /// Comptue sha256 pass to hasher
        /// </summary>
        public static string ComputeFileSHA256(string path, SHA256 sha256)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                byte[] hash = sha256.ComputeHash(stream);
                return EncodeHash(hash).ToLowerInvariant();
            }
        }
        /// <summary>
        /// ComputeFileSHA512: create sha 512 hash
        /// </summary>
        public static string ComputeFileSHA512(string path)
        {
            using (SHA512 sha512 = SHA512.Create())
            {
                    return ComputeFileSHA512(path, sha512);
            }
        }
        /// <summary>
        /// pass the 512 hash to the encoder
        /// </summary>
        public static string ComputeFileSHA512(string path, SHA512 sha512)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                byte[] hash = sha512.ComputeHash(stream);
                return EncodeHash(hash).ToLowerInvariant();
            }
        }
        /// <summary>
        /// like ComputeFileMD5, but it takes in a string
        /// instead of a path
        /// </summary>
        /// <param name="input">the string to make an MD5 on</param>
        /// <returns>the MD5 hash as uppercase hexadecimal</returns>
        public static string CreateMD5(string input)
        {
         using   (MD5 md5 = MD5.Create())
            {
                byte[] inputBytes = Encoding.UTF8.GetBytes(input);
                byte[] hashBytes = md5.ComputeHash(inputBytes);
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hashBytes.Length; i++)
                {
                    sb.Append(hashBytes[i].ToString("X2"));
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// This is the real workhorse here.  passing in a string, outputs a reversable 
        /// base64 string of the IV followed by the encrypted bytes.
        /// </summary>
        /// <param name="unsecure">the string to make secure</param>
        /// <param name="passphrase">the passphrase to encrypt with</param>
        /// <param name="fileversion">file version here, but it should always been the latest</param>
        /// <returns>base64 encoded string, or null when the passphrase is longer than the key length</returns>
        public string GenerateSecureString(string unsecure, string passphrase, int fileversion)
        {
            byte[] key = ByteEncoding.GetBytes(passphrase);
            byte[] result = null;
            byte[] IV = null;
            if (!EncryptPayload(key, ref IV, ByteEncoding.GetBytes(unsecure), ref result, fileversion))
                return null;
            byte[] combined = new byte[IV.Length + result.Length];
            for (int i = 0; i < IV.Length; i++)
                combined[i] = IV[i];
            for (int i = 0; i < result.Length; i++)
                combined[IV.Length + i] = result[i];

            return Convert.ToBase64String(combined);
        }
        /// <summary>
        /// DecodeSecureBuffer() is useful if you read a file with conf settings and
        /// pass in a buffer containing letters 
        /// </summary>
        /// <param name="buf">byte array</param>
        /// <param name="passphrase">your encoder string</param>
        /// <param name="fileversion">file version</param>
        /// <returns>decoded string</returns>
        public string DecodeSecureBuffer(byte[] buf, string passphrase, int fileversion)
        {
            return DecodeSecureString(ByteEncoding.GetString(buf), passphrase, fileversion);
        }

        /// <summary>
        /// decodes the securestring from above
        /// </summary>
        /// <param name="secure">encoded string</param>
        /// <param name="passphrase">your encoding string</param>
        /// <param name="fileversion">what version of the file it is</param>
        /// <returns>your original string</returns>
        public string DecodeSecureString(string secure, string passphrase, int fileversion)
        {
            using (MemoryStream passstream = new MemoryStream(Convert.FromBase64String(secure)))
            {
                byte[] key = ByteEncoding.GetBytes(passphrase);
                byte[] IV = new byte[this.IVLength];
                byte[] encrypted = new byte[passstream.Length - IV.Length];
                passstream.Read(IV, 0, this.IVLength);
                passstream.Read(encrypted, 0, encrypted.Length);
                byte[] decrypted = null;
                DecryptPayload(encrypted, key, IV, ref decrypted, fileversion);
                TrimTrailingNullBytes(ref decrypted);
                return ByteEncoding.GetString(decrypted);
            }
        }

        /// <summary>
        /// This is the second workhorse of this library.  Setups up fields for use.
        /// </summary>
        /// <param name="key">the key to use</param>
        /// <param name="IV">the IV to use; a new one is generated and returned if null</param>
        private void SetRM(byte[] key, ref byte[] IV)
        {
            algorithm.BlockSize = IVLength * 8;
            algorithm.KeySize = KeyLength * 8;
            algorithm.Key = key;
            if (IV == null)
            {
                algorithm.GenerateIV();
                IV = algorithm.IV;
            } else
            {
                algorithm.IV = IV;
            }           

        }
        /// <summary>
        /// Verifies that thhe key is of acceptable length, and pads it if it is shorter.
        /// </summary>
        /// <param name="key">the key to check</param>
        /// <param name="version">the file version that picks the padding scheme</param>
        /// <returns>true or false, basically</returns>
        private bool CheckKeyLength(ref byte[] key, int version)
        {
            bool retValue = true;
            if (key.Length > KeyLength)
            {
                retValue = false;
                MessageHandler.AppendToErrorMessage("The key length " + key.Length.ToString() + " cannot exceed " + KeyLength.ToString() + " bytes.");
            }
            else if (key.Length < KeyLength)
            {
                AppendBytesToKey(ref key, KeyLength - key.Length, version);
            }
            return retValue;
        }
        //https://stackoverflow.com/a/5487743
        /// <summary>
        /// Fills 32 bytes via RNGCryptoServiceProvider ten times and returns the last fill.
        /// </summary>
        /// <returns>32 bytes of random numbers</returns>
        public static byte[] GenerateRandomSalt()
        {
            byte[] key = new byte[32];
            using (RNGCryptoServiceProvider service = new RNGCryptoServiceProvider())
            {
                for (int i = 0; i < 10; i++)
                {
                    service.GetBytes(key);
                }
            }
            return key;
        }
        /// <summary>
        /// return the value of the BCyrypt hash on that passpharse
        /// </summary>
        private string BCryptHashPassphrase(string passphrase)
        {
            return BCrypt.Net.BCrypt.HashPassword(passphrase, BCrypt.Net.BCrypt.GenerateSalt(this.WorkFactor));
        }
        /// <summary>
        /// This simple encryption scheme encrypts a file with a newly generated key and IV and
        /// hands both back as base64 strings.  Returns false and sets ErrorMessage if anything fails.
        /// </summary>
        /// <param name="inputFile">the file to encrypt</param>
        /// <param name="outputFile">where the encrypted file goes</param>
        /// <param name="securityKey">the generated key, base64 encoded</param>
        /// <param name="IV">the generated IV, base64 encoded</param>
        /// <returns>true if successful</returns>
        public static bool SimpleEncryptFile(string inputFile, string outputFile, out string securityKey, out string IV)
        {
            IV = null;
            securityKey = null;
            try
            {
                byte[] dataToEncrypt = File.ReadAllBytes(inputFile);
                using (FileStream fs = new FileStream(outputFile, FileMode.Create))
                {

                    using (RijndaelManaged rijAlg = new RijndaelManaged())
                    {
                        ICryptoTransform encryptor = rijAlg.CreateEncryptor();
                        using (MemoryStream ms = new MemoryStream())
                        {
                            using (CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                            {
                                cs.Write(dataToEncrypt, 0, dataToEncrypt.Length);
                            }

                            byte[] cipherText = ms.ToArray();
                            fs.Write(cipherText, 0, cipherText.Length);
                        }
                        securityKey = Convert.ToBase64String(rijAlg.Key);
                        IV = Convert.ToBase64String(rijAlg.IV);
                    }
                }

            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message + ": " + ex.StackTrace;
                return false;
            }
            return true;
        }
        /// <summary>
        /// decryption piece of the simple encryption scheme/algo. Pretty basic.  Returns false and
        /// sets ErrorMessage if anything fails.
        /// </summary>
        /// <param name="inputFile">the encrypted file</param>
        /// <param name="IV">the IV used for encryption</param>
        /// <param name="securitykey">the key used for encryption</param>
        /// <param name="decrypted">the decrypted bytes</param>
        /// <returns>true if successful</returns>
        public static bool SimpleDecryptFile(string inputFile, byte[] IV, byte[] securitykey, out byte[] decrypted)
        {
            decrypted = null;
            try
            {
                using (FileStream fileStream = new FileStream(inputFile, FileMode.Open))
                {
                    byte[] encrypted = new byte[fileStream.Length];
                    fileStream.Read(encrypted, 0, encrypted.Length);
                    using (MemoryStream m = new MemoryStream(encrypted))
                    {
                        using (RijndaelManaged r = new RijndaelManaged())
                        {
                            ICryptoTransform t = r.CreateDecryptor(securitykey, IV);
                            using (CryptoStream c = new CryptoStream(m, t, CryptoStreamMode.Read))
                            {
                                decrypted = new byte[encrypted.Length];
                                int length = 0, read;
                                while ((read = c.Read(decrypted, length, decrypted.Length - length)) > 0)
                                    length += read;
                                Array.Resize(ref decrypted, length);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message + ": " + ex.StackTrace;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Encrypts a file with a single passphrase and writes the file version, the protected
        /// BCrypt hash of the passphrase, the IV and the encrypted bytes to the output file.
        /// </summary>
        /// <param name="inFile">the file to encrypt</param>
        /// <param name="outFile">where the encrypted file goes</param>
        /// <param name="passphrase">the passphrase to encrypt with</param>
        /// <returns>true if successful</returns>
        public bool EncryptFile(string inFile, string outFile, string passphrase)
        {
            bool success = false;
            byte[] file = File.ReadAllBytes(inFile);
            byte[] encrypted = null;
            byte[] IV = null;
            byte[] hashedPassphrase = ByteEncoding.GetBytes(BCryptHashPassphrase(passphrase));
            string securedHashedPassphrase = GenerateSecureString(ByteEncoding.GetString(hashedPassphrase), 
                "PLACEHOLDER_SECRET_1", CurrentVersion);
            hashedPassphrase = ByteEncoding.GetBytes(securedHashedPassphrase);
            byte[] fileversion = new byte[] { Convert.ToByte(CurrentVersion) };
            byte[] onlyOnePassphrase = new byte[1];
            byte[] numberOfBytesForHash = BitConverter.GetBytes(Convert.ToInt16(hashedPassphrase.Length));
            if (EncryptPayload(ByteEncoding.GetBytes(passphrase), ref IV, file, ref encrypted, CurrentVersion))
            {
                try
                {
                    using (FileStream fwriter = new FileStream(outFile, FileMode.Create))
                    {
                        fwriter.Write(fileversion, 0, fileversion.Length);
                        fwriter.Write(onlyOnePassphrase, 0, onlyOnePassphrase.Length);
                        fwriter.Write(numberOfBytesForHash, 0, numberOfBytesForHash.Length);
                        fwriter.Write(hashedPassphrase, 0, hashedPassphrase.Length);
                        fwriter.Write(IV, 0, IV.Length);
                        fwriter.Write(encrypted, 0, encrypted.Length);
                    }
                    success = true;
                }
                catch (Exception ex)
                {
                    MessageHandler.AppendToErrorMessage(ex.Message);
                }
            }
            return success;
        }
        /// <summary>
        /// payload encrypt and write to file.  The payload is encrypted with the first key,
        /// and again with the second key if one is given.  The file version, the two factor flag,
        /// the protected BCrypt hash of the first key, the IV and the encrypted bytes are written.
        /// </summary>
        /// <param name="filepath">where the encrypted file goes</param>
        /// <param name="keys">one or two keys</param>
        /// <param name="payload">the text to encrypt</param>
        /// <returns>true if successful</returns>
        public bool EncryptAndWriteToFile(string filepath, string[] keys, string payload)
        {
            byte[] fileversion = new byte[] { Convert.ToByte(CurrentVersion) };
            byte[] encrypted = null;
            byte[] IV = null;
            byte[] hashedPassphrase = ByteEncoding.GetBytes(BCryptHashPassphrase(keys[0]));
            string securedHashedPassphrase = GenerateSecureString(ByteEncoding.GetString(hashedPassphrase), 
                "PLACEHOLDER_SECRET_1", CurrentVersion);           
            hashedPassphrase = ByteEncoding.GetBytes(securedHashedPassphrase);
            byte[] numberOfBytesForHash = BitConverter.GetBytes(Convert.ToInt16(hashedPassphrase.Length));
            payload = GenerateSecureString(payload, "PLACEHOLDER_SECRET_2", CurrentVersion);
            bool success = EncryptPayload(ByteEncoding.GetBytes(keys[0]), ref IV, ByteEncoding.GetBytes(payload), ref encrypted, CurrentVersion);
            byte[] twoFactorAuth = new byte[] { 0 };
            if (success && keys.Length > 1)
            {
                byte[] tmp = new byte[encrypted.Length];
                encrypted.CopyTo(tmp, 0);
                success = EncryptPayload(ByteEncoding.GetBytes(keys[1]), ref IV, tmp, ref encrypted, CurrentVersion);
                twoFactorAuth[0] = 1;
            }
            if (success)
            {
                try
                {
                    {
                        using (FileStream fwriter = new FileStream(filepath, FileMode.Create))
                        {
                            fwriter.Write(fileversion, 0, fileversion.Length);
                            fwriter.Write(twoFactorAuth, 0, twoFactorAuth.Length);
                            fwriter.Write(numberOfBytesForHash, 0, numberOfBytesForHash.Length);
                            fwriter.Write(hashedPassphrase, 0, hashedPassphrase.Length);
                            fwriter.Write(IV, 0, IV.Length);
                            fwriter.Write(encrypted, 0, encrypted.Length);
                         
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageHandler.AppendToErrorMessage(ex.Message);
                    success = false;
                }
            } else
            {
                success = false;

            }

            return success;
        }
        /// <summary>
        /// The workhorse actual encryptor for the payload data, returns true if successful.
        /// </summary>
        /// <param name="key">the key, padded if shorter than the key length</param>
        /// <param name="IV">the IV to use; a new one is generated and returned if null</param>
        /// <param name="payloadbytes">the bytes to encrypt</param>
        /// <param name="output">the encrypted bytes</param>
        /// <param name="fileversion">the file version that picks the key padding scheme</param>
        /// <returns>true if successful</returns>
        public bool EncryptPayload(byte[] key, ref byte[] IV, byte[] payloadbytes, ref byte[] output, int fileversion)
        {
            bool success = true;
            try
            {
                if (CheckKeyLength(ref key, fileversion))
                {
                    SetRM(key, ref IV);
                    ICryptoTransform enc = algorithm.CreateEncryptor();
                    using (MemoryStream m = new MemoryStream())
                    {
                        using (CryptoStream c = new CryptoStream(m, enc, CryptoStreamMode.Write))
                        {
                            c.Write(payloadbytes, 0, payloadbytes.Length);
                        }
                        output = m.ToArray();
                    }
                }
                else
                {
                    success = false;
                }
            }
            catch (Exception ex)
            {
                MessageHandler.AppendToErrorMessage(ex.Message);
                success = false;
            }

            return success;
        }
        /// <summary>
        /// determines if two factor is the thing we should be doing here
        /// </summary>
        /// <param name="filepath">the encrypted file</param>
        /// <returns>true if the file was encrypted with two keys</returns>
        public static bool FileUsesTwoFactor(string filepath)
        {
            bool ret = false;
            try
            {
                using (FileStream freader = new FileStream(filepath, FileMode.Open, FileAccess.Read))
                {
                    byte[] fv = new byte[1];
                    freader.Read(fv, 0, 1);
                    byte[] u2fa = new byte[1];
                    freader.Read(u2fa, 0, 1);
                    ret = (u2fa[0] == 1);
                }
            }
            catch (Exception)
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// decrypts the payload with the key and IV
        /// </summary>
        /// <param name="encrypted">the encrypted bytes</param>
        /// <param name="key">the key, padded if shorter than the key length</param>
        /// <param name="IV">the IV used for encryption</param>
        /// <param name="decrypted">the decrypted bytes</param>
        /// <param name="version">the file version that picks the key padding scheme</param>
        /// <returns>true if successful</returns>
        private bool DecryptPayload(byte[] encrypted, byte[] key, byte[] IV, ref byte[] decrypted, int version)
        {
            bool success = true;
            try
            {
                if (CheckKeyLength(ref key, version))
                {
                    SetRM(key, ref IV);
                    ICryptoTransform tfrm = algorithm.CreateDecryptor();
                    using (MemoryStream m = new MemoryStream(encrypted))
                    {
                        using (CryptoStream c = new CryptoStream(m, tfrm, CryptoStreamMode.Read))
                        {
                            decrypted = new byte[encrypted.Length];
                            int length = 0, read;
                            while ((read = c.Read(decrypted, length, decrypted.Length - length)) > 0)
                                length += read;
                            Array.Resize(ref decrypted, length);
                        }
                    }
                }
                else
                {
                    MessageHandler.AppendToErrorMessage("Key length exceeds maximum length for this algorithm.");
                    success = false;
                }
            }
            catch (Exception ex)
            {
                MessageHandler.AppendToErrorMessage(ex.Message);
                success = false;
            }
            return success;
        }
        /// <summary>
        /// reads the version byte at the start of the file; 1 if the file can't be read.
        /// </summary>
        /// <param name="filepath">the encrypted file</param>
        /// <returns>the version of the file.</returns>
        public static int GetFileVersion(string filepath)
        {
            int fileversion;
            try
            {
                using (FileStream freader = new FileStream(filepath, FileMode.Open, FileAccess.Read))
                {
                    byte[] fv = new byte[1];
                    freader.Read(fv, 0, 1);
                    fileversion = Convert.ToInt32(fv[0]);
                }
            }
            catch (Exception)
            {
                fileversion = 1;
            }
            return fileversion;
        }
        /// <summary>
        /// Decrypts a buffer with the key and IV of the given AES configuration.
        /// </summary>
        /// <param name="aes">configuration of the algo</param>
        /// <param name="encrypted">the encrypted buffer</param>
        /// <returns>decrypted byte array</returns>
        public static byte[] AES_DecryptPayload(AesManaged aes, byte[] encrypted)
        {
            byte[] decrypted = null;
            ICryptoTransform t = aes.CreateDecryptor(aes.Key, aes.IV);
            using (MemoryStream m = new MemoryStream(encrypted))
            {
                using (CryptoStream c = new CryptoStream(m, t, CryptoStreamMode.Read))
                {
                    decrypted = new byte[encrypted.Length];
                    int length = 0, read;
                    while ((read = c.Read(decrypted, length, decrypted.Length - length)) > 0)
                        length += read;
                    Array.Resize(ref decrypted, length);
                }
            }
            return decrypted;
        }
        /// <summary>
        /// For encrypting with the AES standard.
        /// </summary>
        /// <param name="aes">configuration of the algo</param>
        /// <param name="payload">bytes to encrypt</param>
        /// <returns>ecrypted byte array</returns>
        public static byte[] AES_EncryptPayload(AesManaged aes, byte[] payload)
        {
            byte[] encrypted = null;
            ICryptoTransform enc = aes.CreateEncryptor(aes.Key, aes.IV);
            using (MemoryStream m = new MemoryStream())
            {
                using (CryptoStream c = new CryptoStream(m, enc, CryptoStreamMode.Write))
                {
                    c.Write(payload, 0, payload.Length);
                }
                encrypted = m.ToArray();
            }
            return encrypted;
        }
        #region BCrypt
        /// <summary>
        /// Hashes the text with BCrypt using the library's default work factor.
        /// </summary>
        /// <param name="text">the text to hash</param>
        /// <returns>the BCrypt hash</returns>
        public static string BCryptHash(string text)
        {
            return BCrypt.Net.BCrypt.HashPassword(text);
        }
        /// <summary>
        /// BCrypt verifies the salt in one hash with a plaintext passphrase (the same one
        /// used in the hash creation, which is the only way this works) and returns true
        /// if they're both who they say, and false if not.
        /// </summary>
        /// <param name="text">the plaintext passphrase</param>
        /// <param name="hash">the BCrypt hash</param>
        /// <returns>true if they match</returns>
        public static bool BCryptVerifyHash(string text, string hash)
        {
            return BCrypt.Net.BCrypt.Verify(text, hash);
        }
        #endregion
        /// <summary>
        /// Workhorse for decryption scheme (lengthy but not complex!)
        /// </summary>
        /// <param name="filepath">the encrypted file</param>
        /// <param name="keys">one or two keys</param>
        /// <param name="output">the decrypted bytes</param>
        /// <returns>true if successful</returns>
        public bool DecryptFile(string filepath, string[] keys, ref byte[] output)
        {
            bool success = true;
            try
            {
                using (FileStream freader = new FileStream(filepath, FileMode.Open, FileAccess.Read))
                {
                    byte[] lversion = new byte[1];
                    freader.Read(lversion, 0, 1);
                    int fileversion = Convert.ToInt32(lversion[0]);
                    byte[] twoFactor = new byte[1];
                    freader.Read(twoFactor, 0, 1);
                    byte[] twoByte = new byte[2];
                    freader.Read(twoByte, 0, 2);
                    short bytesInHash = BitConverter.ToInt16(twoByte, 0);
                    byte[] passwordHash = new byte[bytesInHash];
                    freader.Read(passwordHash, 0, bytesInHash);
                    string unsecuredHash = DecodeSecureString(ByteEncoding.GetString(passwordHash), "PLACEHOLDER_SECRET_1", fileversion);
                    if (BCrypt.Net.BCrypt.Verify(keys[0], unsecuredHash))
                    {

                        byte[] IV = new byte[IVLength];
                        byte[] encrypted = new byte[freader.Length - (IV.Length + passwordHash.Length + twoByte.Length + 2)];
                        freader.Read(IV, 0, IVLength);
                        freader.Read(encrypted, 0, encrypted.Length);
                        if (keys.Length > 1)
                        {
                            success = DecryptPayload(encrypted, ByteEncoding.GetBytes(keys[1]), IV, ref output, fileversion);
                            encrypted = new byte[output.Length];
                            output.CopyTo(encrypted, 0);
                        }
                        if (success)
                        {
                            success = DecryptPayload(encrypted, ByteEncoding.GetBytes(keys[0]), IV, ref output, fileversion);
                        }
                        else
                        {
                            MessageHandler.AppendToErrorMessage("Incorrect Decryption Key.");
                        }

                    }
                    else
                    {
                        MessageHandler.AppendToErrorMessage("Incorrect Decryption Key.");
                        success = false;
                    }
                }
            }
            catch (Exception ex)
            {
                success = false;
                MessageHandler.AppendToErrorMessage(ex.Message);
            }
            return success;
        }
        #region support
        /// <summary>
        /// Pads the key up to the key length.  The padding scheme depends on the file version:
        /// version 0 repeats the key bytes, version 1 appends bit-flipped copies of earlier bytes.
        /// </summary>
        /// <param name="key">the key to pad</param>
        /// <param name="numberOfBytesToAppend">how many bytes to add</param>
        /// <param name="version">the file version</param> 
        private void AppendBytesToKey(ref byte[] key, int numberOfBytesToAppend, int version)
        { //this stretches keys of known length to 32 bytes.
            switch (version)
            {
                case 0:
                    byte[] tmpByte = new byte[key.Length + numberOfBytesToAppend];
                    for (int i = 0; i < key.Length; i++)
                    {
                        tmpByte[i] = key[i];
                    }
                    int n = 0;
                    for (int i = key.Length; i < tmpByte.Length; i++)
                    {
                        if (key.Length == 0)
                        {
                            tmpByte[i] = 1;
                        }
                        else
                        {
                            if (n == key.Length)
                            {
                                n = 0;
                            }
                            tmpByte[i] = key[n];
                            n++;
                        }
                    }
                    key = tmpByte;
                    break;
                case 1:
                    {
                        List<byte> extendedKey = new List<byte>(key);
                        int firstBit = 0;
                        int secondBit = numberOfBytesToAppend % 7;
                        for (int i = 0; i < numberOfBytesToAppend; i++)
                        {
                            BitArray bits = new BitArray(new byte[] { extendedKey[i] });
                            bits[firstBit] = !bits[firstBit];
                            bits[secondBit] = !bits[secondBit];
                            byte[] flipped = new byte[1];
                            bits.CopyTo(flipped, 0);
                            firstBit = firstBit == 7 ? 0 : firstBit + 1;
                            secondBit = secondBit == 0 ? 7 : secondBit - 1;
                            extendedKey.Add(flipped[0]);
                        }
                        key = extendedKey.ToArray();
                        break;
                    }


            }
        }
        /// <summary>
        /// Takes an output buffer of bytes, then strips off the trailing null bytes
        /// </summary>
        /// <param name="decrypted">the buffer to trim</param>
        private static void TrimTrailingNullBytes(ref byte[] decrypted)
        {
            int lastIndex = decrypted.Length - 1;
            while (lastIndex >= 0 && decrypted[lastIndex] == 0)
                lastIndex--;
            byte[] trimmed = new byte[lastIndex + 1];
            Array.Copy(decrypted, trimmed, trimmed.Length);
            decrypted = trimmed; //update original reference
        }
        #endregion
    }
}
