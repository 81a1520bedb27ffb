// Stand-in for the firmware server's public key that product-support files are signed with (the
// server is not here): the public key of the stand-in server's key pair, read from the file the
// ServerPublicKeyFile setting names. Compiled into ElmeNia.Connectivity, next to the product-support reader.
using System.IO;
using System.Security.Cryptography;

namespace ElmeNia.Connectivity.Castor.TplConfiguration
{
    internal static class TplCryptoServiceProvider
    {
        public static AsymmetricAlgorithm GetPublicKey()
        {
            RSA key = RSA.Create();
            key.FromXmlString(File.ReadAllText(ElmeNia.Settings.Properties.Settings.Default.ServerPublicKeyFile));
            return key;
        }
    }
}
