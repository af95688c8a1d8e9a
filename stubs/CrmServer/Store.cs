// Stand-in for the CRM's mobile REST API, which can't be had here: the data it holds.
// Seeded from crm-data.json; requests are bound to these classes too (JavaScriptSerializer,
// keys matched ignoring case, unknown keys ignored).
using System.Collections.Generic;

namespace CrmServer
{
    /// <summary>Everything the server knows. Lock on it to read it while the server runs.</summary>
    public class Store
    {
        public List<User> users = new List<User>();
        public List<Account> accounts = new List<Account>();
        public List<Person> contacts = new List<Person>();
        public List<Person> leads = new List<Person>();
        public List<Opportunity> opportunities = new List<Opportunity>();
        public List<MasterValue> masterData = new List<MasterValue>();
        public List<Activity> activities = new List<Activity>();

        public class User
        {
            public long id;
            public string firstName, lastName, emailId, password, dsmId;
            /// <summary>Module name (Contact, Lead, Opportunity) to access.</summary>
            public Dictionary<string, bool> moduleAccess = new Dictionary<string, bool>();
        }

        public class Account
        {
            public long id, ownerId;
            public string name;
        }

        /// <summary>A contact (accountId) or a lead (company, leadStatus).</summary>
        public class Person
        {
            public long id, ownerId, accountId;
            /// <summary>User id (as text) to sharingPermission; 0 = visible without rights.</summary>
            public Dictionary<string, int> sharedWith;
            public string firstName, lastName, emailId, phone, mobile, company, createdDate;
            public int leadStatus;
            public string Name { get { return firstName + " " + lastName; } }
        }

        /// <summary>Belongs to a contact and shares its visibility.</summary>
        public class Opportunity
        {
            public long id, contactId;
            public string name, stage, closingDate;
            public decimal amount;
        }

        public class MasterValue
        {
            public int masterDataId;
            public string masterDataValue, masterDataType;
        }

        /// <summary>An activity as the add-in sends it, plus what the server adds (id, loggedBy).</summary>
        public class Activity
        {
            public long id, loggedBy;
            public long? moduleId, userId, assignTo;
            public string isCompleted, sendReminderEmail, sendReminderSMS, hasReminder, moduleName, otherSubject;
            public string[] participantsList, emailListTo, emailListCC, emailListBCC;
            public string emailFrom, startDate, dueDate, completedDate, reminderTime, emailUniqueID, emailType, notes;
            public int subject, priority, noOfAttachment;
            public Dictionary<string, byte[]> emailAttachmentMap;
        }
    }
}
