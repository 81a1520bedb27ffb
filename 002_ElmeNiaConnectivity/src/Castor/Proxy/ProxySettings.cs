/*
 * Holds a proxy mode with its address, port and credentials, and compares two settings field by
 * field.
 */
using Nokia.CareSuite.Net.SelectedProxy;

namespace ElmeNia.Connectivity.Castor.Proxy
{
    public sealed class ProxySettings : System.IEquatable<ProxySettings>
    {
        public ProxySettings(ProxyMode proxyMode, string address, string port, string userName, string password)
        {
            ProxyMode = proxyMode;
            Address = address;
            Port = port;
            UserName = userName;
            Password = password;
        }

        public ProxyMode ProxyMode { get; private set; }
        public string Address { get; private set; }
        public string Port { get; private set; }
        public string UserName { get; private set; }
        public string Password { get; private set; }

        /// <summary>
        /// String equality is ordinal and case-sensitive, so ports "080" and "80", or addresses
        /// that differ only in case, count as different.
        /// </summary>
        public bool Equals(ProxySettings other)
        {
            // Null equals no settings. GetHashCode is not overridden, so hashed collections do not
            // use this equality.
            return other != null && (ProxyMode == other.ProxyMode && Address == other.Address && Port == other.Port && UserName == other.UserName && Password == other.Password);
        }

        /// <summary>
        /// Joins the fields with commas but writes only the password's length, so the password text
        /// itself never appears in the output.
        /// </summary>
        public override string ToString()
        {
            return ProxyMode + "," + Address + "," + Port + "," + UserName + "," + Password.Length;
        }
    }
}
