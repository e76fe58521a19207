/*
 * Writes values into WinForms controls and parses text into numbers, colors, fonts and points
 * without letting bad input throw to the caller. Most string overloads of Load convert the text
 * and hand off to the matching numeric overload, which clamps to the control's Minimum and Maximum
 * before assigning Value. Failures are handled in several ways: some go to the optional LogBox
 * through TryLogBoxAppendText, some go to the console or Trace, and some are dropped silently. The
 * Parse methods catch every exception and return a fallback value instead: int.MinValue,
 * Single.MinValue, Fuchsia, Arial 12, false or an empty Point. Callers that need to detect a
 * failure must compare the result against these values.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace PelvaVo
{
    public class SafeLoader
    {
        /// <summary>
        /// Optional destination for diagnostic text. Every write first checks it for null, so while
        /// it is null the messages are discarded.
        /// </summary>
        RichTextBox LogBox = null;

        /// <summary>
        /// Wrapper to Append text to richTextBoxLog only if non-null created
        /// </summary>
        /// <param name="stringToAppend"></param>
        public void TryLogBoxAppendText(string stringToAppend)
        {
            if (LogBox == null)
                return;
            LogBox.AppendText(stringToAppend);
        }
        public void Load(HScrollBar ObjectToLoad, string NewValuestring)
        {
            try
            {
                // Convert.ToInt32 returns 0 for a null string, so null loads 0, clamped to the
                // bar's range. Non-numeric text or text beyond Int32 throws and lands in the
                // catch, leaving Value unchanged.
                int NewValue = Convert.ToInt32(NewValuestring);
                Load(ObjectToLoad, NewValue);
            }
            catch (Exception E)
            {
                TryLogBoxAppendText("hscrollbar safe load failed " + ObjectToLoad.Name + " value=" + NewValuestring + "\n" + E.ToString());
            }
        }
        /// <summary>
        /// Clamps instead of assigning directly because setting a scroll bar's Value outside
        /// Minimum..Maximum throws. For example, with Minimum 0, Maximum 100 and NewValue 150,
        /// Value becomes 100. Neither clamp is logged here.
        /// </summary>
        public void Load(HScrollBar ObjectToLoad, int NewValue)
        {
            if (NewValue > ObjectToLoad.Maximum)
            {
                ObjectToLoad.Value = ObjectToLoad.Maximum;
            }
            else if (NewValue < ObjectToLoad.Minimum)
            {
                ObjectToLoad.Value = ObjectToLoad.Minimum;
            }
            else
                ObjectToLoad.Value = NewValue;
        }


        public void Load(VScrollBar ObjectToLoad, string NewValuestring)
        {
            try
            {
                int NewValue = Convert.ToInt32(NewValuestring);
                Load(ObjectToLoad, NewValue);
            }
            catch (Exception E)
            {
                if (LogBox == null)
                    return;
                LogBox.AppendText("vscrollbar safe load failed " + ObjectToLoad.Name + " value=" + NewValuestring + "\n" + E.ToString());
            }
        }
        /// <summary>
        /// Uses the same clamp as the horizontal overload, but only a value below Minimum is
        /// logged; a value above Maximum is clamped silently.
        /// </summary>
        public void Load(VScrollBar ObjectToLoad, int NewValue)
        {
            if (NewValue > ObjectToLoad.Maximum)
            {
                ObjectToLoad.Value = ObjectToLoad.Maximum;
            }
            else if (NewValue < ObjectToLoad.Minimum)
            {
                TryLogBoxAppendText("variable out of limits  " + ObjectToLoad.Name.ToString() + " Value=" + NewValue.ToString());
                ObjectToLoad.Value = ObjectToLoad.Minimum;
            }
            else
                ObjectToLoad.Value = NewValue;
        }

        /// <summary>
        /// The value is loaded first and ForeColor is set afterwards. Because the string overload
        /// catches its own errors, the color is applied even when the text fails to parse.
        /// </summary>
        public void Load(NumericUpDown ObjectToLoad, string NewValuestring, Color TextColor)
        {
            Load(ObjectToLoad, NewValuestring);
            ObjectToLoad.ForeColor = TextColor;
        }

        public void Load(NumericUpDown ObjectToLoad, string NewValuestring)
        {
            // Any parse failure reaches the empty catch below and is dropped without logging, so
            // Value keeps its previous setting.
            try
            {
                // Convert.ToDecimal uses the current culture, so the decimal separator in the text
                // must match it. Null parses as 0.
                decimal NewValue = Convert.ToDecimal(NewValuestring);
                if (NewValue > ObjectToLoad.Maximum)
                {
                    TryLogBoxAppendText("variable out of limits  " + ObjectToLoad.Name.ToString() + " Value=" + NewValue.ToString());
                    ObjectToLoad.Value = ObjectToLoad.Maximum;
                    return;
                }
                else if (NewValue < ObjectToLoad.Minimum)
                {
                    TryLogBoxAppendText("variable out of limits  " + ObjectToLoad.Name.ToString() + " Value=" + NewValue.ToString());
                    ObjectToLoad.Value = ObjectToLoad.Minimum;
                    return;
                }
                else
                    ObjectToLoad.Value = NewValue;

            }
            catch { }
        }

        /// <summary>
        /// Applies the same clamp-and-log rule as the string overload, without the parse step. For
        /// example, with Minimum 0, Maximum 10 and NewValue -3, the value is logged and 0 is
        /// loaded.
        /// </summary>
        public void Load(NumericUpDown ObjectToLoad, decimal NewValue)
        {
            if (NewValue > ObjectToLoad.Maximum)
            {
                TryLogBoxAppendText("variable out of limits  " + ObjectToLoad.Name.ToString() + " Value=" + NewValue.ToString());
                ObjectToLoad.Value = ObjectToLoad.Maximum;
                return;
            }

            else if (NewValue < ObjectToLoad.Minimum)
            {
                TryLogBoxAppendText("variable out of limits  " + ObjectToLoad.Name.ToString() + " Value=" + NewValue.ToString());
                ObjectToLoad.Value = ObjectToLoad.Minimum;
                return;
            }
            else
                ObjectToLoad.Value = NewValue;
        }

        #region Loading Trackbars
        public void Load(TrackBar ObjectToLoad, string NewValuestring)
        {
            try
            {
                int NewValue = Convert.ToInt32(NewValuestring);
                Load(ObjectToLoad, NewValue);
            }
            catch (Exception E)
            {
                TryLogBoxAppendText("rackBar safe load failed " + ObjectToLoad.Name + " value=" + NewValuestring + "\n" + E.ToString());
            }
        }

        /// <summary>
        /// Both out-of-range directions are logged before clamping, which the scroll bar overloads
        /// do not do.
        /// </summary>
        public void Load(TrackBar ObjectToLoad, int NewValue)
        {
            if (NewValue > ObjectToLoad.Maximum)
            {
                TryLogBoxAppendText("variable out of limits  " + ObjectToLoad.Name.ToString() + " Value=" + NewValue.ToString());
                ObjectToLoad.Value = ObjectToLoad.Maximum;
                return;
            }
            else if (NewValue < ObjectToLoad.Minimum)
            {
                TryLogBoxAppendText("variable out of limits  " + ObjectToLoad.Name.ToString() + " Value=" + NewValue.ToString());
                ObjectToLoad.Value = ObjectToLoad.Minimum;
                return;
            }
            else
                ObjectToLoad.Value = NewValue;


        }
        #endregion

        #region LoadColors
        public void Load(ColorButton colorButton, System.Drawing.Color color)
        {
            colorButton.CurrentColor = color;
        }
        public void Load(ColorButton colorButton, string colorString)
        {
            // Null or empty text means no stored color, so the button keeps its current color.
            if (colorString == null || colorString == "")
                return;
            UInt32 ColorInt = 0;
            try
            {
                // Parsing as UInt32 accepts 0 through 4294967295. Negative, non-numeric or larger
                // text returns early without touching the button.
                ColorInt = Convert.ToUInt32(colorString);
            }
            catch
            {
                return;
            }
            colorButton.CurrentColor = Utils.Convertion.ConvertInt32ToColor(ColorInt);
        }
        #endregion
        #region LoadComboboxes
        public void SetSelectedIndexByString(ComboBox ComboboxToSearch, string StringToMatch)
        {
            // A null string is logged and the current selection is left as it was.
            if (StringToMatch == null)
            {
                TryLogBoxAppendText("NullString Exception " + ComboboxToSearch.Name.ToString());
                return;
            }
            // The helper changes SelectedIndex only on a match, so the check below still sees the
            // previous selection when nothing matches. The fallback to item 0 and the log entry
            // therefore happen only if nothing was selected before, for example when SelectedIndex
            // is -1.
            findWholeStringInCombobox(StringToMatch, ComboboxToSearch);
            int index = ComboboxToSearch.SelectedIndex;
            if (index < 0)
            {
                ComboboxToSearch.SelectedIndex = 0;
                TryLogBoxAppendText(StringToMatch + " Not found in Combobox " + ComboboxToSearch.Name.ToString());
                return;
            }
        }

        public void Load(ComboBox ObjectToLoad, int index)
        {
            // An index of -1 counts as no stored selection: it is logged and the current selection
            // is kept, whereas assigning -1 would clear it.
            if (index == -1)
            {
                TryLogBoxAppendText("NullString Exception " + ObjectToLoad.Name.ToString());
                return;
            }
            ObjectToLoad.SelectedIndex = index;

        }


        /// <summary>
        /// Scans linearly, comparing each item's ToString() with case-sensitive string equality.
        /// The first match wins, and later duplicates are never selected. When nothing matches, the
        /// selection is not touched.
        /// </summary>
        public void findWholeStringInCombobox(string StringToFind, ComboBox BoxToSearch)
        {
            for (int i = 0; i < BoxToSearch.Items.Count; i++)
            {
                if (StringToFind == BoxToSearch.Items[i].ToString())
                {
                    BoxToSearch.SelectedIndex = i;
                    return;
                }
            }
        }
        public void Load(ComboBox ObjectToLoad, string ItemString)
        {
            int i = 0;
            if (ItemString == null)
                return;
            // FindStringExact ignores case, unlike findWholeStringInCombobox. It returns -1 when
            // the text is absent, and in that case the selection is left unchanged.
            i = ObjectToLoad.FindStringExact(ItemString);
            if (i == -1)
                return;
            ObjectToLoad.SelectedIndex = i;

        }
        #endregion

        #region Checkboxes
        public void Load(CheckBox ObjectToLoad, string Newstate)
        {
            if (Newstate == null)
            {
                TryLogBoxAppendText("NullString Exception " + ObjectToLoad.Name.ToString());
                return;
            }
            // Only the exact text "True", the form bool.ToString() produces, checks the box.
            // "true", "1" or any other text unchecks it.
            if (Newstate == "True")
            {
                ObjectToLoad.Checked = true;
            }
            else
                ObjectToLoad.Checked = false;
        }
        #endregion
        #region Radiobutton
        public void Load(RadioButton ObjectToLoad, bool Checked)
        {
            ObjectToLoad.Checked = Checked;
        }
        #endregion
        #region Split Control
        public void Load(SplitContainer ObjectToLoad, int NewDistance)
        {
            // Any exception, for instance from the SplitterDistance setter, is written only to the
            // console and not to LogBox, and the distance stays as it was.
            try
            {
                int distanceToLoad = NewDistance;
                if (NewDistance < ObjectToLoad.Panel1MinSize)
                {
                    distanceToLoad = ObjectToLoad.Panel1MinSize;
                }
                // Vertical orientation places the panels side by side, so the upper bound comes
                // from Width; horizontal orientation uses Height. For example, with Width 500,
                // Panel2MinSize 25 and NewDistance 490, the loaded distance is 475.
                if (ObjectToLoad.Orientation == Orientation.Vertical)
                {
                    // Compares the requested NewDistance, not the already raised distanceToLoad.
                    // When the container is smaller than both minimum sizes combined, the upper
                    // bound overrides the lower one.
                    if (NewDistance > ObjectToLoad.Width - ObjectToLoad.Panel2MinSize)
                    {
                        distanceToLoad = ObjectToLoad.Width - ObjectToLoad.Panel2MinSize;
                    }
                }
                else
                {
                    if (NewDistance > ObjectToLoad.Height - ObjectToLoad.Panel2MinSize)
                    {
                        distanceToLoad = ObjectToLoad.Height - ObjectToLoad.Panel2MinSize;
                    }
                }
                ObjectToLoad.SplitterDistance = distanceToLoad;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
        #endregion


        #region ToggleButton
        public void Load(ToggleButton ObjectToLoad, string Newstate)
        {
            if (Newstate == null)
            {
                TryLogBoxAppendText("NullString Exception " + ObjectToLoad.Name.ToString());
                return;
            }
            // As with checkboxes, only the exact text "True" sets STATE; any other non-null text
            // clears it.
            if (Newstate == "True")
            {
                ObjectToLoad.STATE = true;
            }
            else
                ObjectToLoad.STATE = false;
        }
        #endregion

        #region parsing functions

        /// <summary>
        /// Returns int.MinValue as the failure marker. Null parses to 0 without failing.
        /// </summary>
        public int ParseInt(string stringToParse)
        {
            try
            {
                int result = Convert.ToInt32(stringToParse);
                return result;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.ToString());
                return int.MinValue;
            }
        }
        /// <summary>
        /// Returns Single.MinValue on failure. The conversion uses the current culture's decimal
        /// separator.
        /// </summary>
        public float ParseSingle(string stringToParse)
        {
            try
            {
                float result = Convert.ToSingle(stringToParse);
                return result;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.ToString());
                return Single.MinValue;
            }
        }

        public Color ParseColor(string[] colorData)
        {
            try
            {
                // The array order is red, green, blue, alpha, while FromArgb takes alpha first. A
                // field that fails ParseInt becomes int.MinValue, which FromArgb rejects as
                // outside 0 to 255, so the catch returns Fuchsia. An array with fewer than four
                // elements also ends there.
                int red = ParseInt(colorData[0]);
                int green = ParseInt(colorData[1]);
                int blue = ParseInt(colorData[2]);
                int alpha = ParseInt(colorData[3]);
                return Color.FromArgb(alpha, red, green, blue);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.ToString());
                return Color.Fuchsia;
            }
        }

        public Font ParseFont(string[] fontData)
        {
            try
            {
                FontStyle style = FontStyle.Regular;
                // Only these four style names are recognized, and they match case-sensitively. Any
                // other text stays Regular, and combined styles cannot be produced.
                switch (fontData[2])
                {
                    case "Regular":
                        style = FontStyle.Regular;
                        break;
                    case "Bold":
                        style = FontStyle.Bold;
                        break;
                    case "Italic":
                        style = FontStyle.Italic;
                        break;
                    case "Underline":
                        style = FontStyle.Underline;
                        break;
                    default:
                        break;
                }
                // Drops the first six characters and the last one by taking Length - 7 characters
                // from index 6. A 20-character entry, for example, yields characters 6 through 18.
                // Entries shorter than seven characters throw and fall back to Arial 12.
                string fontfamilyName = fontData[0].Substring(6, fontData[0].Length - 2 - 5);
                // A family name that is not installed makes the FontFamily constructor throw,
                // which also leads to the fallback font.
                FontFamily family = new FontFamily(fontfamilyName);
                // If the size text fails, ParseSingle returns Single.MinValue, which the Font
                // constructor rejects as a size, so the fallback font is returned.
                return new Font(family, ParseSingle(fontData[1]), style);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.ToString());
                return new Font("Arial", 12);
            }

        }

        public Boolean ParseBoolean(string stringValue)
        {
            try
            {
                // Convert.ToBoolean accepts "True" or "False" in any case, surrounding whitespace
                // included, and returns false for null. Any other text throws and yields false.
                Boolean boolResult = Convert.ToBoolean(stringValue);
                return boolResult;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.ToString());
                return false;
            }
        }

        public Point ParsePoint(string p)
        {
            try
            {
                // Expects x and y separated by '|'; for example, "10|20" gives (10, 20). Extra
                // fields are ignored. A missing y or null input ends in the catch and returns (0,
                // 0). A non-numeric part becomes int.MinValue because ParseInt handles its own
                // failure.
                string[] intStrings = p.Split('|');
                int x = ParseInt(intStrings[0]);
                int y = ParseInt(intStrings[1]);
                return new Point(x, y);
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.ToString());
                return new Point();
            }
        }

        public float ParseFloat(string stringValue)
        {
            try
            {
                // Parses as double and then narrows to float, whereas ParseSingle calls
                // Convert.ToSingle directly. Failure here also returns Single.MinValue.
                float result = (float)Convert.ToDouble(stringValue);
                return result;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.ToString());
                return Single.MinValue;
            }
        }
        #endregion


    }
}
