using System.Security.Cryptography;

namespace CarManagerV3.Util
{
    /// <summary>
    /// Short random ids for cars. An id that starts with a letter is never all digits, so Car
    /// keeps it when the file is read again.
    /// </summary>
    internal class CUID
    {
        private const string Letters = "abcdefghijklmnopqrstuvwxyz";
        private const string Alphabet = Letters + "0123456789";

        public static string NewCUID(int length, bool startWithLetter)
        {
            byte[] bytes = new byte[length];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }

            char[] id = new char[length];
            for (int i = 0; i < length; i++)
            {
                string pool = (i == 0 && startWithLetter) ? Letters : Alphabet;
                id[i] = pool[bytes[i] % pool.Length];
            }
            return new string(id);
        }
    }
}
