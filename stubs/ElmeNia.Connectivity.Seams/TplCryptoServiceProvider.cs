// Stand-in for the firmware server's public key that product-support files are signed with (the
// server is not here). Compiled into ElmeNia.Connectivity, next to the product-support reader.
using System;
using System.Security.Cryptography;

namespace ElmeNia.Connectivity.Castor.TplConfiguration
{
    internal static class TplCryptoServiceProvider
    {
        public static AsymmetricAlgorithm GetPublicKey()
        {
            throw new NotImplementedException("The server's public key comes with the product-support files.");
        }
    }
}
