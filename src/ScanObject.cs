namespace Confessor
{
    /// <summary>
    /// The investigation that a script is written for. An empty name leaves the name line out of
    /// the script; the ID also names the batch file.
    /// </summary>
    class ScanObject
    {
        public string InvestigationName { get; set; }
        public string InvestigationID { get; set; }
    } // Class
} // Namespace
