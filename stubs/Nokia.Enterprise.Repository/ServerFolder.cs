// Stand-in for the firmware server itself: a local folder named by the repository URL of the
// selected configuration (a path, absolute or relative to the current folder, or a file: URI).
// Every server stand-in reaches it through here. Layout: README, "The stand-in firmware server".
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Authentication;
using System.Threading;
using Nokia.CareSuite.FiRe;

namespace Nokia.Enterprise.Repository
{
    internal static class ServerFolder
    {
        /// <summary>
        /// The server folder's full path. Throws WebException when no server is configured or the
        /// folder does not exist, and AuthenticationException when the configuration requires
        /// authentication and the credential is not a "name:password" line of the folder's users.txt.
        /// </summary>
        public static string Open(ServerAccessProperties access)
        {
            if (access == null || string.IsNullOrEmpty(access.RepositoryUrl))
            {
                throw new WebException("No firmware server is configured.");
            }

            string url = access.RepositoryUrl;
            string root = Path.GetFullPath(url.StartsWith("file:", StringComparison.OrdinalIgnoreCase) ? new Uri(url).LocalPath : url);
            if (!Directory.Exists(root))
            {
                throw new WebException("The firmware server '" + url + "' cannot be reached.", WebExceptionStatus.ConnectFailure);
            }

            if (access.AuthenticationRequired)
            {
                Credential credential = access.Credential ?? Credential.Empty;
                string users = Path.Combine(root, "users.txt");
                string wanted = credential.UserName + ":" + credential.Password;
                if (credential.UserName.Length == 0 || !File.Exists(users) || !File.ReadAllLines(users).Any(line => line == wanted))
                {
                    throw new AuthenticationException("The firmware server refused the credentials of user '" + credential.UserName + "'.");
                }
            }

            return root;
        }

        /// <summary>The subfolders of a folder by name, none when it does not exist.</summary>
        public static string[] Names(string folder)
        {
            return Directory.Exists(folder) ? Directory.GetDirectories(folder).Select(Path.GetFileName).ToArray() : new string[0];
        }
    }

    /// <summary>A server request run on the thread pool, for the Begin/End pairs of the repositories.</summary>
    internal sealed class ServerCall : IAsyncResult
    {
        private readonly ManualResetEvent done = new ManualResetEvent(false);
        private object result;
        private Exception error;

        private ServerCall(object state)
        {
            AsyncState = state;
        }

        public object AsyncState { get; private set; }

        public WaitHandle AsyncWaitHandle
        {
            get { return done; }
        }

        public bool CompletedSynchronously
        {
            get { return false; }
        }

        public bool IsCompleted { get; private set; }

        public static IAsyncResult Start(Func<object> request, AsyncCallback callback, object state)
        {
            var call = new ServerCall(state);
            ThreadPool.QueueUserWorkItem(unused =>
            {
                try
                {
                    call.result = request();
                }
                catch (Exception e)
                {
                    call.error = e;
                }

                call.IsCompleted = true;
                call.done.Set();
                if (callback != null)
                {
                    callback(call);
                }
            });
            return call;
        }

        /// <summary>The request's answer; its failure is thrown here.</summary>
        public static T End<T>(IAsyncResult asyncResult)
        {
            var call = (ServerCall)asyncResult;
            call.done.WaitOne();
            if (call.error != null)
            {
                throw call.error;
            }

            return (T)call.result;
        }
    }
}
