using System;
using System.Security.Cryptography;

namespace FinalProject.WebContent
{
    // Members' and guests' passwords are kept as a salted PBKDF2 hash ("salt:hash", Base64), never as typed.
    public static class PasswordHash
    {
        public static string Hash(string password)
        {
            using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, 16, 10000, HashAlgorithmName.SHA256))
                return Convert.ToBase64String(pbkdf2.Salt) + ":" + Convert.ToBase64String(pbkdf2.GetBytes(32));
        }

        // False where nothing was hashed, such as a member's post or comment, which keeps an empty password.
        public static bool Verify(string password, object stored)
        {
            string[] parts = stored.ToString().Split(':');
            if (parts.Length != 2)
                return false;
            using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, Convert.FromBase64String(parts[0]), 10000, HashAlgorithmName.SHA256))
                return Convert.ToBase64String(pbkdf2.GetBytes(32)) == parts[1];
        }
    }
}
