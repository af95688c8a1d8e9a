namespace SyraVex.Model
{
    /// <summary>
    /// Lead details sent to the CRM, shaped like Contact. leadStatus holds an id of LeadStatusMasterData.
    /// </summary>
    public class Lead
    {
        public long? userId { get; set; }
        public string deviceType { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string company { get; set; }
        public int leadStatus { get; set; }
        public string mobile { get; set; }
        public string phone { get; set; }
        public string emailId { get; set; }
    }
}
