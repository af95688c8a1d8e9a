/*
 * Data shapes for contact and account-list payloads. Contact carries a user's names, phone
 * numbers, email and account identifiers. AccountListResponse wraps a success, message and status
 * envelope around a list of PickList entries, each pairing a numeric id with its display value.
 */
namespace SyraVex.Model
{
    using System.Collections.Generic;
    public class Contact
    {
        /// <summary>
        /// Nullable, so a contact can omit the user id, whereas accountId always holds a value and
        /// defaults to zero.
        /// </summary>
        public long? userId { get; set; }
        public string deviceType { get; set; }
        public string moduleType { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public long accountId { get; set; }
        public string mobile { get; set; }
        public string phone { get; set; }
        public string emailId { get; set; }

    }
    public class AccountListResponse
    {
        public string success
        {
            get;
            set;
        }

        public string message
        {
            get;
            set;
        }
        public string statusCode
        {
            get;
            set;
        }

        public IList<PickList> Data
        {
            get;
            set;
        }
    }
    public class PickList
    {
        public long pickListValId { get; set; }
        public string pickListVal { get; set; }
    }
}
