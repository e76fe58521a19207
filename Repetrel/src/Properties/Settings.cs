namespace Repetrel.Properties
{
    /// <summary>
    /// The stored settings only the print panel uses: the colours of head 6, head 26 and the hot
    /// bed, and the saved Z stops and brush boxes. The last two read as null until something was
    /// saved in them (the loaders then leave the boxes as they are); Mono writes an unchanged
    /// setting back as empty text, which reads the same way.
    /// </summary>
    internal sealed partial class Settings
    {
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Orange")]
        public global::System.Drawing.Color Extruder6Color
        {
            get { return ((global::System.Drawing.Color)(this["Extruder6Color"])); }
            set { this["Extruder6Color"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Orange")]
        public global::System.Drawing.Color Extruder26Color
        {
            get { return ((global::System.Drawing.Color)(this["Extruder26Color"])); }
            set { this["Extruder26Color"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Red")]
        public global::System.Drawing.Color HotBedColor
        {
            get { return ((global::System.Drawing.Color)(this["HotBedColor"])); }
            set { this["HotBedColor"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public string Zoffsets
        {
            get { string value = (string)(this["Zoffsets"]); return string.IsNullOrWhiteSpace(value) ? null : value; }
            set { this["Zoffsets"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        public string PrintPanelNuds
        {
            get { string value = (string)(this["PrintPanelNuds"]); return string.IsNullOrWhiteSpace(value) ? null : value; }
            set { this["PrintPanelNuds"] = value; }
        }
    }
}
