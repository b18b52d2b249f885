/*
 * Hashes a string with SHA-256 over its UTF-8 bytes and returns the 32-byte digest as 64 lowercase
 * hex characters; this class shadows the framework SHA256, so the framework type is written fully
 * qualified.
 */
using System.Security.Cryptography;

namespace CORE.Library.Cryptography
{
    public class SHA256
    {
        public static string GetSHA256Hash(string input)
        {
            // Create a SHA256
            using (System.Security.Cryptography.SHA256 sha256Hash = System.Security.Cryptography.SHA256.Create())
            {
                // ComputeHash - returns byte array
                byte[] bytes = sha256Hash.ComputeHash(System.Text.Encoding.UTF8.GetBytes(input));

                // Convert byte array to a string
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                for (int i = 0; i < bytes.Length; i++)
                {
                    // Each byte becomes exactly two digits, e.g. 255 gives ff and 5 gives 05.
                    builder.Append(bytes[i].ToString("x2"));
                }
                return builder.ToString();
            }
        }
    }
}
