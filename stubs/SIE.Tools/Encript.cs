// Stand-in for the SIE.Tools library, which no registry serves: only Encript.Encriptar,
// which turns a password into its stored form (a one-way SHA-256 hash, hex).
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace SIE.Tools
{
    public static class Encript
    {
        public static string Encriptar(string texto)
        {
            using (var sha = SHA256.Create())
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(texto)).Select(b => b.ToString("x2")));
        }
    }
}
