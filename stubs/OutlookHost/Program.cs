// Stand-in for Outlook starting up with the add-in installed (no Outlook here).
using System;
using System.IO;
using System.Windows.Forms;
using SyraVex.Service;

namespace OutlookHost
{
    public static class Program
    {
        /// <summary>OutlookHost.exe CRM_BASE_URL, e.g. http://127.0.0.1:8080/mobileApi/V3/</summary>
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: mono OutlookHost.exe CRM_BASE_URL (e.g. http://127.0.0.1:8080/mobileApi/V3/)");
                return 2;
            }
            OutlookAddinService.basePath = args[0];
            OutlookApplication outlook = OutlookApplication.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mails.json"));
            Application.EnableVisualStyles();
            Application.Run(new HostForm(outlook));
            return 0;
        }
    }
}
