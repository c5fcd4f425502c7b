/*
 * Holds the texts the forms show, one string property per caption, each defaulting to English;
 * BaseConfig gives a single shared instance through Current, which the dialog tests read.
 */
namespace Obsalin
{
    /// <summary>The translation set: the texts the forms show.</summary>
    public class CT : Sunny.UI.BaseConfig<CT>
    {
        public string Options { get; set; } = "Options";
        public string Filters { get; set; } = "Filters";
        public string Login { get; set; } = "Login";
        public string Username { get; set; } = "Username";
        public string Password { get; set; } = "Password";
        public string IsSaveOnlyHasPhone { get; set; } = "Save only leads with a phone number";
        public string Interval { get; set; } = "Interval";
        public string GetList { get; set; } = "Get list";
        public string GetDetail { get; set; } = "Get detail";
        public string NextPage { get; set; } = "Next page";
        public string Seconds { get; set; } = "seconds";
        public string FilterBlockedUrls { get; set; } = "Blocked URLs (one per line)";
        public string ResetDefault { get; set; } = "Reset to default";
        /// <summary>
        /// The dialog tests expect this text after a blank line at the end of the phone-initial
        /// preview label.
        /// </summary>
        public string PhoneInitial { get; set; } = "Only numbers starting with these initials are saved.";
    }
}
