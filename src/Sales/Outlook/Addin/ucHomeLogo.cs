namespace Sales.Outlook.Addin
{
    /// <summary>
    /// The view shown while no single e-mail is selected.
    /// </summary>
    public class ucHomeLogo : MessageView
    {
        public ucHomeLogo() : base("Select one e-mail to see the contacts and leads of its sender and recipients.")
        {
        }
    }
}
