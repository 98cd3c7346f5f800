/*
 * Holds the English captions and messages of the tool's windows, each a property with its default
 * text. BaseConfig<CT> gives one shared instance, made on first use through CT.Current, and
 * App.TranslateForms lists the open windows whose captions follow it.
 */
namespace Obsalin
{
    /// <summary>The captions and messages of the tool's windows, in English.</summary>
    public class CT : Sunny.UI.BaseConfig<CT>
    {
        public string Start { get; set; } = "Start";
        public string Stop { get; set; } = "Stop";
        public string GetDetail { get; set; } = "Get detail";
        public string WaitExtract { get; set; } = "The listing page did not show its details in time.";
        /// <summary>
        /// A composite format with two slots: string.Format(DuplicateData, 3, "X") gives "Step 3: X
        /// is already in the results."
        /// </summary>
        public string DuplicateData { get; set; } = "Step {0}: {1} is already in the results.";
        public string Completed { get; set; } = "Completed: every listing was processed.";
        public string LimitResults { get; set; } = "Limit results";
        public string Options { get; set; } = "Options";
        public string Filters { get; set; } = "Filters";
        public string Login { get; set; } = "Login";
        public string Username { get; set; } = "Username";
        public string Password { get; set; } = "Password";
        public string IsSaveOnlyHasPhone { get; set; } = "Save only listings with a phone";
        public string Interval { get; set; } = "Interval";
        public string GetList { get; set; } = "Get list";
        public string NextPage { get; set; } = "Next page";
        public string Seconds { get; set; } = "seconds";
        public string FilterBlockedUrls { get; set; } = "Blocked URLs";
        public string ResetDefault { get; set; } = "Reset to default";
        public string PhoneInitial { get; set; } = "Phone initial";
        public string Category { get; set; } = "Category";
        public string SaveToList { get; set; } = "Save to list";
        public string AddList { get; set; } = "Add list";
        public string RefreshList { get; set; } = "Refresh";
        public string Continue { get; set; } = "Continue";
        public string Actions { get; set; } = "Actions";
        public string ExportToExcel { get; set; } = "Export to Excel";
        /// <summary>
        /// A format with one slot, {0}, which string.Format fills with the value passed after the
        /// format.
        /// </summary>
        public string ExportDone { get; set; } = "The results were written to {0}";
    }
}
