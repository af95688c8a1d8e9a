using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;

namespace SyraVex.Util
{
    /// <summary>
    /// Session and master data shared across the add-in, with the helpers its views use.
    /// </summary>
    public static class CommonObject
    {
        public const string Error = "Error";
        public const string Info = "Info";

        #region Session
        public static string AccessToken = "";
        public static string RefreshToken = "";
        public static string DSMID = "";
        public static string EmailId = "";
        public static string FullName = "";
        public static string SenderEmailId = "";
        public static long? UserId;
        public static bool isAuthenticated;
        public static bool ContactModuleAccess;
        public static bool LeadModuleAccess;
        public static MailItem SelectedOutlookItem;
        #endregion

        #region Master data
        public static Dictionary<string, int> PriorityMasterData;
        public static Dictionary<string, int> SubjectMasterData;
        public static Dictionary<string, int> LeadStatusMasterData;
        #endregion

        /// <summary>
        /// Clears the session and the master data, so the next login starts clean.
        /// </summary>
        public static void onLogout()
        {
            AccessToken = "";
            RefreshToken = "";
            DSMID = "";
            EmailId = "";
            FullName = "";
            SenderEmailId = "";
            UserId = null;
            isAuthenticated = false;
            ContactModuleAccess = false;
            LeadModuleAccess = false;
            SelectedOutlookItem = null;
            PriorityMasterData = null;
            SubjectMasterData = null;
            LeadStatusMasterData = null;
        }

        /// <summary>
        /// Returns null for null, empty or unreadable text, and logs why.
        /// </summary>
        public static T GetObjectFromJSONString<T>(string json) where T : class
        {
            if (string.IsNullOrEmpty(json))
            {
                AppLogger.LogError("Empty response", null);
                return null;
            }
            try
            {
                return new System.Web.Script.Serialization.JavaScriptSerializer().Deserialize<T>(json);
            }
            catch (System.Exception ex)
            {
                AppLogger.LogError("Unreadable response: " + json, ex);
                return null;
            }
        }

        /// <summary>
        /// A record with no sharingPermission is the user's own; a shared one needs at least level.
        /// </summary>
        public static bool checkPermissions(int? sharingPermission, int level)
        {
            return sharingPermission == null || sharingPermission >= level;
        }

        public static Image ResizeImage(Image image, PictureBox pictureBox, bool keepProportions)
        {
            double width = pictureBox.Width;
            double height = pictureBox.Height;
            if (keepProportions)
            {
                double ratio = Math.Min(width / image.Width, height / image.Height);
                width = image.Width * ratio;
                height = image.Height * ratio;
            }
            return new Bitmap(image, Math.Max(1, (int)width), Math.Max(1, (int)height));
        }
    }
}
