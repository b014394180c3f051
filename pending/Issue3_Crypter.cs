// Bare declaration, owned by issue 2. Not done.
using System;

namespace TelreNor.Misc.Classes4All
{
    public static class Crypter
    {
        public static string Decrypt(string cipher, string passPhrase) { throw new NotImplementedException(); }
    }
}
