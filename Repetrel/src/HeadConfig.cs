namespace Repetrel
{
    using System;
    using Newtonsoft.Json;

    /// <summary>
    /// An item shown in a combo box.
    /// </summary>
    public class ComboBoxItem
    {
        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        /// <value>The text.</value>
        public string Text { get; set; }
        /// <summary>
        /// Gets or sets the tag.
        /// </summary>
        /// <value>The tag.</value>
        public object Tag { get; set; }

        /// <summary>
        /// Returns a string that represents this instance.
        /// </summary>
        /// <returns>A string that represents this instance.</returns>
        public override string ToString()
        {
            // A combo box with no DisplayMember lists items by ToString, so this is the shown text
            // while Tag carries the value.
            return this.Text;
        }
    }

    /// <summary>
    /// The HeadConfig class.
    /// </summary>
    public class HeadConfig
    {
        /// <summary>
        /// The control name.
        /// </summary>
        public string controlName;
        /// <summary>
        /// The ble name.
        /// </summary>
        public string bleName;
        /// <summary>
        /// The address.
        /// </summary>
        public string address;
        /// <summary>
        /// The automatic connect.
        /// </summary>
        public bool autoConnect;
        /// <summary>
        /// The transmit.
        /// </summary>
        public bool xmit;
        /// <summary>
        /// The receive.
        /// </summary>
        public bool recv;

        /// <summary>
        /// Serializes this instance.
        /// </summary>
        /// <returns>System.String.</returns>
        public string Serialize()
        {
            // Json.NET writes public fields by name, so renaming a field leaves older saved
            // strings without that value when read back.
            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// Deserializes the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>HeadConfig.</returns>
        public static HeadConfig Deserialize(string value)
        {
            HeadConfig config = null;

            // Any parse failure is swallowed on purpose, so a bad saved string never stops the
            // caller.
            try
            {
                config = JsonConvert.DeserializeObject<HeadConfig>(value);
            }
            catch (Exception)
            {
            }

            // Null means either a parse failure or nothing to parse, so callers must check for
            // null before use.
            return (config);
        }
    }
}
