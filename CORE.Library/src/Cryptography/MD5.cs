/*
 * Hashes a string with MD5 over its UTF-8 bytes and returns the 16-byte digest as 32 lowercase hex
 * characters; a null input throws when it is encoded.
 */
namespace CORE.Library.Cryptography
{
    public class MD5
    {
        public static string GetMd5Hash(string input)
        {
            // MD5
            using (System.Security.Cryptography.MD5 md5Hash = System.Security.Cryptography.MD5.Create())
            {
                // ComputeHash - returns byte array
                byte[] bytes = md5Hash.ComputeHash(System.Text.Encoding.UTF8.GetBytes(input));
                
                // Convert byte array to a string
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                for (int i = 0; i < bytes.Length; i++)
                {
                    // x2 pads each byte to two lowercase digits, e.g. 10 becomes 0a, so the length
                    // stays fixed.
                    builder.Append(bytes[i].ToString("x2"));
                }
                return builder.ToString();
            }
        }
    }
}
