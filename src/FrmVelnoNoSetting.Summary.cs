namespace Obsalin {
    using Sunny.UI;
    /// <summary>Settings for GaLoozap.com</summary>
    public partial class FrmVelnoNoSetting: UIEditForm {}
}
