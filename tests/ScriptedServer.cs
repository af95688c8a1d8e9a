/*
 * Runs a local HTTP server whose replies are scripted by the test and records which operations
 * were called. A background thread takes each request, stores the last URL path segment as the
 * operation name, and asks the callback for a status and a body. Dispose closes the listener,
 * which makes the pending GetContext fail and ends the loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace SyraVex.Tests
{
    /// <summary>
    /// A local HTTP server that answers each operation as the test says: for replies the CRM
    /// stand-in never gives (an unreadable body, a failing refresh).
    /// </summary>
    public sealed class ScriptedServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        public readonly List<string> Operations = new List<string>();
        /// <summary>
        /// Set when the field is initialised, before the constructor adds it as the listener's
        /// prefix.
        /// </summary>
        public readonly string BaseUrl = "http://127.0.0.1:" + AddInSession.FreePort() + "/";

        public ScriptedServer(Func<string, Tuple<int, string>> answer)
        {
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            // A background thread, so it cannot keep the test process alive.
            new Thread(() =>
            {
                HttpListenerContext context;
                while ((context = Next()) != null)
                {
                    // For example, ".../refreshToken" is recorded as "refreshToken".
                    string operation = context.Request.Url.Segments.Last();
                    lock (Operations) Operations.Add(operation);
                    Tuple<int, string> reply = answer(operation);
                    byte[] body = Encoding.UTF8.GetBytes(reply.Item2);
                    context.Response.StatusCode = reply.Item1;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        private HttpListenerContext Next()
        {
            try
            {
                return listener.GetContext();
            }
            catch (Exception)
            {
                // Any failure, including the one caused by Close in Dispose, returns null and
                // stops the loop.
                return null;
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
