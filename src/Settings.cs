namespace Dradario.Isupos.LabelPrint
{
    /// <summary>
    /// Plain settings holder for the label tool; it has no load or save logic itself, and all
    /// values may be null.
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// Addressen till ISUPOS:s Central.
        /// </summary>
        public string CentralUrl { get; set; }
        /// <summary>
        /// Användarnamn i ISUPOS SystemAPI.
        /// </summary>
        public string CentralUsername { get; set; }
        /// <summary>
        /// Lösenord i ISUPOS SystemAPI.
        /// </summary>
        public string CentralPassword { get; set; }
        /// <summary>
        /// Senast använd skrivare.
        /// </summary>
        public string LastPrinterName { get; set; }
        /// <summary>
        /// Senast använd etikettmall.
        /// </summary>
        public string LastTemplate { get; set; }
        
    }
}
