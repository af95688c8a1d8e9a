namespace Sales.Outlook.Addin
{
    /// <summary>
    /// The view shown when the selected item is not an e-mail, or its search finds nothing.
    /// </summary>
    public class NoEmailFoundControl : MessageView
    {
        public NoEmailFoundControl() : base("No contacts or leads were found for this e-mail.")
        {
        }
    }
}
