using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ExpanderApp;
using Microsoft.Office.Tools;
using OutlookHost;
using SyraVex.Service;
using SyraVex.UserControls;
using SyraVex.Util;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SyraVex.Tests
{
    /// <summary>
    /// The add-in as the Outlook stand-in joins it: the CRM stand-in on a free local port, the sample
    /// mailbox, and ThisAddIn started on the one UI thread, its pane docked into a window of its own.
    /// </summary>
    public sealed class AddInSession : IDisposable
    {
        public readonly CrmServer.Server Crm;
        public readonly OutlookApplication Outlook;
        public ThisAddIn AddIn;
        public Ribbon Ribbon;
        private Form window;

        /// <summary>
        /// One UI thread for every session, as Outlook has one: each session's window lives on it.
        /// </summary>
        private static readonly Form Dispatcher = StartUiThread();

        private static Form StartUiThread()
        {
            Form dispatcher = null;
            var started = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                dispatcher = new Form();
                IntPtr handle = dispatcher.Handle;
                started.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            started.Wait();
            return dispatcher;
        }

        public AddInSession()
        {
            int port = FreePort();
            Crm = new CrmServer.Server(CrmServer.Server.DefaultDataFile, TimeSpan.FromMinutes(30));
            Crm.Start(port);
            OutlookAddinService.basePath = "http://127.0.0.1:" + port + "/mobileApi/V3/";
            CommonObject.onLogout();
            Outlook = OutlookApplication.Load(Mails);
            Ui(() =>
            {
                window = new Form { Width = 900, Height = 700 };
                window.Show();
                AddIn = new ThisAddIn(Outlook, new CustomTaskPaneCollection(window));
                AddIn.OnStartup();
                Ribbon = new Ribbon(AddIn.CreateRibbonExtensibilityObject());
            });
        }

        /// <summary>The Outlook stand-in's sample mailbox.</summary>
        public static readonly string Mails = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mails.json");

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public T Ui<T>(Func<T> call)
        {
            return (T)Dispatcher.Invoke(call);
        }

        public void Ui(Action call)
        {
            Dispatcher.Invoke(call);
        }

        public Panel BasePanel
        {
            get { return Ui(() => (Panel)AddIn.CustomTaskPanes[0].Control.Controls[0]); }
        }

        public LandingPageControl Landing
        {
            get { return (LandingPageControl)BasePanel.Controls[1]; }
        }

        /// <summary>The one view of the pane that shows.</summary>
        public Control View
        {
            get { return Ui(() => BasePanel.Controls.Cast<Control>().Single(c => c.Visible)); }
        }

        public Expander[] Expanders
        {
            get { return Ui(() => Landing.accordion.Controls.Cast<Expander>().ToArray()); }
        }

        public string Message
        {
            get { return Ui(() => Landing.lblMessage.Text); }
        }

        public void LogIn(string password = "anna-pass-1")
        {
            Ui(() =>
            {
                var login = (Sales.Outlook.Addin.LoginControl)BasePanel.Controls[0];
                login.txtEmail.Text = "anna.berg@syravex.example";
                login.txtPassword.Text = password;
                login.btnLogin.PerformClick();
            });
            WaitForSearch();
        }

        /// <summary>Selects the sample items at these indexes, as a click in the mail list does.</summary>
        public void Select(params int[] indexes)
        {
            Ui(() => Outlook.ActiveExplorer().Select(indexes.Select(i => Outlook.ActiveExplorer().Items[i]).ToArray()));
            WaitForSearch();
        }

        /// <summary>Waits until the landing page no longer shows "Loading...".</summary>
        public void WaitForSearch()
        {
            WaitFor(() => !(Landing.Visible && Landing.lblMessage.Text == "Loading..."));
        }

        /// <summary>Waits, for ten seconds at most, until a pane is there and the condition holds.</summary>
        public void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 200 && !Ui(() => AddIn.CustomTaskPanes.Count > 0 && condition()); i++)
            {
                Thread.Sleep(50);
            }
        }

        /// <summary>Clicks a control as the user does (a PictureBox has no PerformClick).</summary>
        public void Click(Control control)
        {
            Ui(() => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty }));
        }

        public void Dispose()
        {
            Ui(() =>
            {
                AddIn.OnShutdown();
                window.Close();
            });
            Crm.Stop();
        }
    }
}
