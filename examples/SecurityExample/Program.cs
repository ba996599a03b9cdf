/*
 * Takes a file and a passphrase from the command line, prints the file's MD5 and SHA-256, encrypts
 * it to a side file, decrypts that with the same passphrase and compares the bytes with the
 * original, then BCrypt-hashes the passphrase and verifies it against that hash.
 */
using System;
using System.IO;
using System.Linq;
using Security;

namespace SecurityExample
{
    /// <summary>
    /// Hashes a file, encrypts and decrypts it with a passphrase, and checks the passphrase
    /// against its BCrypt hash.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.WriteLine("usage: SecurityExample.exe <file> <passphrase>");
                return 2;
            }

            string file = args[0], passphrase = args[1];
            Console.WriteLine("MD5:     " + Cryptographer.ComputeFileMD5(file));
            Console.WriteLine("SHA-256: " + Cryptographer.ComputeFileSHA256(file));

            Cryptographer cryptographer = new Cryptographer(10);
            string encrypted = file + ".enc";
            byte[] decrypted = null;
            // The && chain short-circuits, so a failed encryption skips decryption, and the byte
            // comparison runs only when DecryptFile returned true.
            bool match = cryptographer.EncryptFile(file, encrypted, passphrase)
                      && cryptographer.DecryptFile(encrypted, new string[] { passphrase }, ref decrypted)
                      && decrypted.SequenceEqual(File.ReadAllBytes(file));
            File.Delete(encrypted);
            Console.WriteLine("Round trip: " + (match ? "match" : "mismatch"));

            string hash = Cryptographer.BCryptHash(passphrase);
            Console.WriteLine("BCrypt hash: " + hash);
            Console.WriteLine("Passphrase verifies: " + Cryptographer.BCryptVerifyHash(passphrase, hash));
            // Exit code 0 when the round trip matched, otherwise 1; wrong usage already returned
            // 2.
            return match ? 0 : 1;
        }
    }
}
