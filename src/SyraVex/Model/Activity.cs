/*
 * A plain data holder for one activity record with no logic of its own. It groups header values,
 * participant and email address lists, dates, reminder settings, attachment contents and free-text
 * notes.
 */
using System;
using System.Collections.Generic;

namespace SyraVex.Model
{
    public class Activity
    {
        #region Activity Header
        public Nullable<long> moduleId { get; set; }
        public Nullable<long> userId { get; set; }
        public Nullable<long> assignTo { get; set; }
        /// <summary>
        /// isCompleted and the three reminder flags are strings, not bools, so they hold whatever
        /// text is set; nothing here restricts their values.
        /// </summary>
        public string isCompleted { get; set; }
        public string sendReminderEmail { get; set; }
        public string sendReminderSMS { get; set; }
        public string hasReminder { get; set; }
        public string[] participantsList { get; set; }
        public string moduleName { get; set; }
        public int subject { get; set; }
        public string otherSubject { get; set; }
        #endregion


        #region Match New Contact
        public string[] emailListTo { get; set; }
        public string[] emailListCC { get; set; }
        public string[] emailListBCC { get; set; }
        public string emailFrom { get; set; }
        #endregion

        /// <summary>
        /// The dates and reminderTime are kept as plain strings; no format is parsed or checked
        /// here.
        /// </summary>
        public string startDate { get; set; }
        public string dueDate { get; set; }
        public string completedDate { get; set; }

        public string reminderTime { get; set; }
        /// <summary>
        /// Maps a string key to raw attachment bytes; noOfAttachment is a separate count, and
        /// nothing here keeps it equal to the map's size.
        /// </summary>
        public Dictionary<string, byte[]> emailAttachmentMap { get; set; }

        public int noOfAttachment { get; set; }
        public string emailUniqueID { get; set; }
        public string emailType { get; set; }

        public int priority { get; set; }

        public string notes { get; set; }
    }
}
