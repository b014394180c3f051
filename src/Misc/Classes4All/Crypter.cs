using TelreNor.Handler;

namespace TelreNor.Misc.Classes4All
{
    public static class Crypter
    {
        // Entschlüsselt mit dem Verfahren des CryptHandler; ein leerer Text bleibt leer.
        public static string Decrypt(string cipher, string passPhrase)
        {
            return string.IsNullOrEmpty(cipher) ? "" : new CryptHandler(passPhrase).doDecrypt(cipher);
        }
    }
}
