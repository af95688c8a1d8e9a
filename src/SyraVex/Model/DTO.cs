/*
 * Plain data classes describe the result of a search by email and the CRM records it returns.
 * SearchEmailResponse wraps a status in strings plus an EmailResponse payload, which holds a list
 * of remaining email ids and arrays of contact and lead wrappers. Each wrapper carries basic
 * details, activities and opportunities, and every single value in those is a CommonResponse
 * holding owner and field ids, a field name and a default value. None of the classes has logic or
 * constructors, so every member starts as null, false or zero until something assigns it.
 */
#region Imports

using System.Collections.Generic;

#endregion

namespace SyraVex.Model
{
    /// <summary>
    /// success and statusCode are strings rather than bool or int, so a caller checking them
    /// compares text.
    /// </summary>
    public class SearchEmailResponse
    {
        public string success { get; set; }
        public string message { get; set; }
        public string statusCode { get; set; }
        public EmailResponse Data { get; set; }
    }

    public class EmailResponse
    {
        /// <summary>
        /// This is a List while the other two members are arrays, so only this collection can grow
        /// or shrink in place.
        /// </summary>
        public List<string> remainingEmailIds { get; set; }
        /// <summary>
        /// Left unset, either array stays null, so a reader must check for null before iterating.
        /// </summary>
        public ContactInfoWrapper[] contactList { get; set; }
        public LeadInfoWrapper[] leadList { get; set; }
    }

    /// <summary>
    /// ContactInfoWrapper has the same members as LeadInfoWrapper except for the type of
    /// basicDetails.
    /// </summary>
    public class ContactInfoWrapper
    {
        public ContactBasicDetails basicDetails { get; set; }
        public ActivityInfo[] activityList { get; set; }
        public OpportunityInfoWrapper[] opportunityList { get; set; }
        /// <summary>
        /// Being nullable, an absent value stays null and is kept apart from zero.
        /// </summary>
        public int? sharingPermission { get; set; }
        /// <summary>
        /// These three flags default to false when no value is assigned.
        /// </summary>
        public bool activityExistForContact { get; set; }
        public bool activityExistForAccount { get; set; }
        public bool activityExistForLead { get; set; }
    }

    public class LeadInfoWrapper
    {
        public LeadBasicDetails basicDetails { get; set; }
        public ActivityInfo[] activityList { get; set; }
        public OpportunityInfoWrapper[] opportunityList { get; set; }
        public int? sharingPermission { get; set; }
        public bool activityExistForLead { get; set; }
        public bool activityExistForContact { get; set; }
        public bool activityExistForAccount { get; set; }
    }

    /// <summary>
    /// Each member is a CommonResponse, so an activity's values carry field metadata rather than
    /// plain strings or dates.
    /// </summary>
    public class ActivityInfo
    {
        public CommonResponse otherSubject { get; set; }
        public CommonResponse completedDate { get; set; }
        public CommonResponse subject { get; set; }
        public CommonResponse activityID { get; set; }
    }

    public class OpportunityInfoWrapper
    {
        /// <summary>
        /// Both members here are public fields, not auto-properties like the rest of the file, so
        /// code that reflects over properties alone will not see them.
        /// </summary>
        public OpportunityInfo crmFieldVOMap;
        public int? sharingPermission;
    }

    /// <summary>
    /// Every member is a CommonResponse, including numeric and flag-like ones such as probability
    /// and activityExistForOpp, so none of them is typed as a number or bool.
    /// </summary>
    public class OpportunityInfo
    {
        public CommonResponse accountName { get; set; }
        public CommonResponse opportunityID { get; set; }
        public CommonResponse imageUrl { get; set; }
        public CommonResponse expectedRevenue { get; set; }
        public CommonResponse closingDate { get; set; }
        public CommonResponse ammount { get; set; }
        public CommonResponse opportunityName { get; set; }
        public CommonResponse probability { get; set; }
        public CommonResponse type { get; set; }
        public CommonResponse stage { get; set; }
        public CommonResponse createdDate { get; set; }
        public CommonResponse opportunityOwner { get; set; }
        public CommonResponse activityExistForOpp { get; set; }

    }

    /// <summary>
    /// ContactBasicDetails has every member of ContactInfo plus accountName.
    /// </summary>
    public class ContactBasicDetails
    {
        public CommonResponse contactSource { get; set; }
        public CommonResponse lastName { get; set; }
        public CommonResponse phone { get; set; }
        public CommonResponse accountId { get; set; }
        public CommonResponse accountName { get; set; }
        public CommonResponse department { get; set; }
        public CommonResponse imageUrl { get; set; }
        public CommonResponse contactOwner { get; set; }
        public CommonResponse contactID { get; set; }
        public CommonResponse email { get; set; }
        public CommonResponse role { get; set; }
        public CommonResponse firstName { get; set; }
        public CommonResponse createdDate { get; set; }
        public CommonResponse mobile { get; set; }
    }

    public class LeadBasicDetails
    {
        public CommonResponse countryId { get; set; }
        public CommonResponse lastName { get; set; }
        public CommonResponse phone { get; set; }
        public CommonResponse leadSource { get; set; }
        public CommonResponse department { get; set; }
        public CommonResponse imageUrl { get; set; }
        public CommonResponse leadOwner { get; set; }
        public CommonResponse leadID { get; set; }
        public CommonResponse street { get; set; }
        public CommonResponse city { get; set; }
        public CommonResponse email { get; set; }
        public CommonResponse stateId { get; set; }
        public CommonResponse zipCode { get; set; }
        public CommonResponse rating { get; set; }
        public CommonResponse leadStatus { get; set; }
        public CommonResponse company { get; set; }
        public CommonResponse role { get; set; }
        public CommonResponse firstName { get; set; }
        public CommonResponse createdDate { get; set; }
        public CommonResponse mobile { get; set; }
    }

    /// <summary>
    /// AccountInfo is not referenced by any other class shown here.
    /// </summary>
    public class AccountInfo
    {
        public CommonResponse accountID { get; set; }
        public CommonResponse accountName { get; set; }
        public CommonResponse phone { get; set; }
        public CommonResponse opportunityCount { get; set; }
        public CommonResponse email { get; set; }
        public CommonResponse imageUrl { get; set; }
        public CommonResponse contactCount { get; set; }
        public CommonResponse accountOwner { get; set; }
        public CommonResponse rating { get; set; }
        public CommonResponse industry { get; set; }
        public CommonResponse createdDate { get; set; }
    }

    /// <summary>
    /// ContactInfo lacks the accountName member that ContactBasicDetails has.
    /// </summary>
    public class ContactInfo
    {
        public CommonResponse contactSource { get; set; }
        public CommonResponse lastName { get; set; }
        public CommonResponse phone { get; set; }
        public CommonResponse accountId { get; set; }
        public CommonResponse department { get; set; }
        public CommonResponse imageUrl { get; set; }
        public CommonResponse contactOwner { get; set; }
        public CommonResponse contactID { get; set; }
        public CommonResponse email { get; set; }
        public CommonResponse role { get; set; }
        public CommonResponse firstName { get; set; }
        public CommonResponse createdDate { get; set; }
        public CommonResponse mobile { get; set; }
    }

    /// <summary>
    /// The two ids are nullable longs, so a missing id reads as null, not 0; fieldName and
    /// defaultValue are both plain strings.
    /// </summary>
    public class CommonResponse
    {
        public long? ownerID { get; set; }
        public long? crmFieldID { get; set; }
        public string fieldName { get; set; }
        public string defaultValue { get; set; }
    }
}
