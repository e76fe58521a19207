// Stand-in for the third-party control HtmlRichText.HtmlRichTextBox (no registry serves it).
// Written from its callers (PelvaVo.LogMasterRichTextBox and the print panel): a RichTextBox that
// adds HTML-formatted text, exports its content as HTML, marks super/subscript, and carries the
// logging properties the designers set (coloured log lines, optionally written to a daily file).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace HtmlRichText
{
	public class HtmlRichTextBox : RichTextBox
	{
		// Character runs shown raised (+1) or lowered (-1), each {start, length, kind}. They are kept
		// here because Mono ignores SelectionCharOffset; on Windows the offset is set as well.
		private readonly List<int[]> scriptRuns = new List<int[]>();
		private string lastText = "";
		private bool internalUpdating;

		/// <summary>True while the control itself is changing its text or selection.</summary>
		public bool InternalUpdating { get { return internalUpdating; } }

		public string[] Csv_Column_NAMES { get; set; } = new string[0];
		public int CSV_Columns_Count { get; set; }
		public string DEFAULT_FILENAME { get; set; } = "";
		public string DEFAULT_FILETYPE { get; set; } = "";
		public string LOG_Directory { get; set; } = "";
		public bool LOG_ERRORS { get; set; }
		public bool LOG_EVENT_DATA { get; set; }
		public bool LOG_EVENTS { get; set; }
		public bool LOG_RAW_DATA { get; set; }
		public bool SHOW_ERRORS { get; set; } = true;
		public bool SHOW_EVENT_DATA { get; set; } = true;
		public bool SHOW_EVENTS { get; set; } = true;
		public bool SHOW_RAW_DATA { get; set; } = true;
		public bool WORD_WRAP { get { return WordWrap; } set { WordWrap = value; } }

		// Mono's RichTextBox throws from these getters with the caret at the end of appended text,
		// where the control's own font and colour apply.
		public new Font SelectionFont
		{
			get { try { return base.SelectionFont; } catch (NullReferenceException) { return Font; } }
			set { base.SelectionFont = value; }
		}

		// Mono's setter also breaks its text store when the selection starts at the line break
		// that ends a line with text; a line break shows no colour, so the selection skips it.
		public new Color SelectionColor
		{
			get { try { return base.SelectionColor; } catch (NullReferenceException) { return ForeColor; } }
			set
			{
				int start = SelectionStart, length = SelectionLength;
				string text = length > 0 && start > 0 ? Text : "";
				bool skip = text.Length > start && text[start] == '\n' && text[start - 1] != '\n', was = internalUpdating;
				if (skip)
				{
					internalUpdating = true;
					Select(start + 1, length - 1);
				}
				base.SelectionColor = value;
				if (skip)
				{
					Select(start, length);
					internalUpdating = was;
				}
			}
		}

		#region logging
		/// <summary>Appends the text at the end in the given colour.</summary>
		public void addColorText(string textToAdd, Color textColor)
		{
			int start = TextLength;
			AppendText(textToAdd);
			Select(start, TextLength - start);
			SelectionColor = textColor;
			Select(TextLength, 0);
		}

		public void addErrorLog(string errorMessage)
		{
			if (SHOW_ERRORS)
				addColorText("\n" + errorMessage + "\n", Color.Fuchsia);
			if (LOG_ERRORS)
				WriteToLogFile(errorMessage);
		}

		public void addWhiteData(string dataToAdd)
		{
			if (SHOW_RAW_DATA)
				addColorText(dataToAdd, Color.White);
			if (LOG_RAW_DATA)
				WriteToLogFile(dataToAdd);
		}

		// One file per day in LOG_Directory, e.g. 2024-03-07.txt.
		private void WriteToLogFile(string text)
		{
			Directory.CreateDirectory(LOG_Directory);
			File.AppendAllText(Path.Combine(LOG_Directory, DateTime.Now.ToString("yyyy-MM-dd") + ".txt"), text + Environment.NewLine);
		}
		#endregion

		#region super/subscript
		public void SetSuperScript(bool on) { SetScript(1, on); }
		public void SetSubScript(bool on) { SetScript(-1, on); }
		public bool IsSuperScript() { return SelectionIs(1); }
		public bool IsSubScript() { return SelectionIs(-1); }

		private void SetScript(int kind, bool on)
		{
			int start = SelectionStart, length = SelectionLength;
			if (length == 0)
				return;
			RemoveRuns(start, length, kind);
			if (on)
			{
				RemoveRuns(start, length, -kind);
				scriptRuns.Add(new[] { start, length, kind });
				lastText = Text;
			}
			SelectionCharOffset = on ? kind * (int)Math.Max(1, Font.Size / 3) : 0;
		}

		// The whole selection (or the character before the caret) lies in runs of this kind.
		private bool SelectionIs(int kind)
		{
			int start = SelectionStart, length = SelectionLength;
			if (length == 0)
			{
				if (start == 0)
					return false;
				start--;
				length = 1;
			}
			for (int i = start; i < start + length; i++)
				if (KindAt(i) != kind)
					return false;
			return true;
		}

		private int KindAt(int index)
		{
			foreach (int[] run in scriptRuns)
				if (index >= run[0] && index < run[0] + run[1])
					return run[2];
			return 0;
		}

		// Cuts [start, start+length) out of the runs of one kind.
		private void RemoveRuns(int start, int length, int kind)
		{
			int end = start + length;
			for (int i = scriptRuns.Count - 1; i >= 0; i--)
			{
				int[] run = scriptRuns[i];
				int runEnd = run[0] + run[1];
				if (run[2] != kind || runEnd <= start || run[0] >= end)
					continue;
				scriptRuns.RemoveAt(i);
				if (run[0] < start)
					scriptRuns.Add(new[] { run[0], start - run[0], kind });
				if (runEnd > end)
					scriptRuns.Add(new[] { end, runEnd - end, kind });
			}
		}

		// Keeps the runs on their characters when text is inserted or removed before them. The edit
		// point is where the old and new text first differ (only worked out while runs exist).
		protected override void OnTextChanged(EventArgs e)
		{
			string text = scriptRuns.Count > 0 ? Text : "";
			int delta = text.Length - lastText.Length;
			if (text.Length == 0)
				scriptRuns.Clear();
			else if (delta != 0)
			{
				int at = 0, limit = Math.Min(text.Length, lastText.Length);
				while (at < limit && text[at] == lastText[at])
					at++;
				if (delta < 0)
				{
					foreach (int kind in new[] { 1, -1 })
						RemoveRuns(at, -delta, kind);
				}
				foreach (int[] run in scriptRuns)
					if (run[0] >= at)
						run[0] += delta;
			}
			lastText = text;
			base.OnTextChanged(e);
		}
		#endregion

		#region HTML
		private static readonly Regex HtmlToken = new Regex(@"<!--.*?-->|<(/?)([a-zA-Z0-9]+)([^>]*)>|[^<]+|<", RegexOptions.Singleline);
		private static readonly Regex HtmlAttribute = new Regex(@"([a-zA-Z-]+)\s*=\s*(""[^""]*""|'[^']*'|[^\s>]+)");

		/// <summary>
		/// Appends HTML as formatted text: b/strong, i/em, u, s/strike/del, sup, sub, font (color,
		/// face, size), br, p/div/li/tr and h1-h6 line breaks, and character entities. Head, title,
		/// script and style content is skipped.
		/// </summary>
		public void AddHTML(string html)
		{
			internalUpdating = true;
			try
			{
				var styles = new Stack<FontStyle>();
				var colors = new Stack<Color>();
				var fonts = new Stack<Font>();
				FontStyle style = FontStyle.Regular;
				Color color = ForeColor;
				Font font = Font;
				int script = 0;
				string skipUntil = null;
				foreach (Match m in HtmlToken.Matches(html))
				{
					string tag = m.Groups[2].Value.ToLowerInvariant();
					bool closing = m.Groups[1].Value == "/";
					if (skipUntil != null)
					{
						if (closing && tag == skipUntil)
							skipUntil = null;
						continue;
					}
					if (!m.Groups[2].Success)
					{
						if (m.Value.StartsWith("<!--"))
							continue;
						string text = WebUtility.HtmlDecode(Regex.Replace(m.Value, @"\s+", " "));
						if (text.Length > 0)
							AppendFormatted(text, new Font(font, style), color, script);
						continue;
					}
					switch (tag)
					{
						case "head": case "title": case "script": case "style":
							if (!closing)
								skipUntil = tag;
							break;
						case "br":
							AppendFormatted("\n", font, color, 0);
							break;
						case "p": case "div": case "li": case "tr":
						case "h1": case "h2": case "h3": case "h4": case "h5": case "h6":
							if (closing || TextLength > 0 && !Text.EndsWith("\n"))
								AppendFormatted("\n", font, color, 0);
							break;
						case "b": case "strong": style = Toggle(styles, style, FontStyle.Bold, closing); break;
						case "i": case "em": style = Toggle(styles, style, FontStyle.Italic, closing); break;
						case "u": style = Toggle(styles, style, FontStyle.Underline, closing); break;
						case "s": case "strike": case "del": style = Toggle(styles, style, FontStyle.Strikeout, closing); break;
						case "sup": script = closing ? 0 : 1; break;
						case "sub": script = closing ? 0 : -1; break;
						case "font":
							if (closing)
							{
								if (colors.Count > 0) color = colors.Pop();
								if (fonts.Count > 0) font = fonts.Pop();
								break;
							}
							colors.Push(color);
							fonts.Push(font);
							foreach (Match a in HtmlAttribute.Matches(m.Groups[3].Value))
							{
								string value = a.Groups[2].Value.Trim('"', '\'');
								switch (a.Groups[1].Value.ToLowerInvariant())
								{
									case "color": color = ParseColor(value, color); break;
									case "face": font = new Font(value.Split(',')[0].Trim(), font.Size, font.Style); break;
									case "size":
										int size;
										if (int.TryParse(value, out size))
											font = new Font(font.FontFamily, HtmlSizeToPoints(size), font.Style);
										break;
								}
							}
							break;
					}
				}
				Select(TextLength, 0);
			}
			finally
			{
				internalUpdating = false;
			}
		}

		private static FontStyle Toggle(Stack<FontStyle> styles, FontStyle style, FontStyle flag, bool closing)
		{
			if (closing)
				return styles.Count > 0 ? styles.Pop() : style & ~flag;
			styles.Push(style);
			return style | flag;
		}

		private static Color ParseColor(string value, Color fallback)
		{
			try
			{
				if (value.StartsWith("#") && value.Length == 7)
					return Color.FromArgb(Convert.ToInt32(value.Substring(1), 16) | unchecked((int)0xFF000000));
				Color named = Color.FromName(value);
				return named.IsKnownColor ? named : fallback;
			}
			catch (FormatException)
			{
				return fallback;
			}
		}

		// HTML font sizes 1..7 in points.
		private static readonly float[] HtmlSizes = { 7.5f, 10f, 12f, 13.5f, 18f, 24f, 36f };
		private static float HtmlSizeToPoints(int size)
		{
			return HtmlSizes[Math.Max(1, Math.Min(7, size)) - 1];
		}

		private static int PointsToHtmlSize(float points)
		{
			int best = 1;
			for (int i = 0; i < HtmlSizes.Length; i++)
				if (Math.Abs(HtmlSizes[i] - points) < Math.Abs(HtmlSizes[best - 1] - points))
					best = i + 1;
			return best;
		}

		private void AppendFormatted(string text, Font font, Color color, int script)
		{
			int start = TextLength;
			AppendText(text);
			Select(start, TextLength - start);
			SelectionFont = font;
			SelectionColor = color;
			if (script != 0)
				SetScript(script, true);
		}

		/// <summary>
		/// Returns the content as HTML. With htmlDocument the result is a whole page (html, head and
		/// body); with fontInfo each run carries a font tag with its colour, face and size. Bold,
		/// italic, underline, strikeout, super- and subscript are always written. The formatting
		/// is read from the control's RTF, which both Windows and Mono write correctly.
		/// </summary>
		public string GetHTML(bool htmlDocument, bool fontInfo)
		{
			var sb = new StringBuilder();
			if (htmlDocument)
				sb.Append("<html>\n<head>\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\n</head>\n<body>\n");
			new RtfToHtml(this, sb, fontInfo).Convert(Rtf);
			if (htmlDocument)
				sb.Append("\n</body>\n</html>\n");
			return sb.ToString();
		}

		private class RtfState
		{
			public bool Bold, Italic, Underline, Strikeout;
			public int FontIndex, HalfPoints = 24, ColorIndex, Script;
			public RtfState Clone() { return (RtfState)MemberwiseClone(); }
			public bool SameLook(RtfState o)
			{
				return Bold == o.Bold && Italic == o.Italic && Underline == o.Underline && Strikeout == o.Strikeout
					&& FontIndex == o.FontIndex && HalfPoints == o.HalfPoints && ColorIndex == o.ColorIndex && Script == o.Script;
			}
		}

		// Walks the RTF groups and control words that carry character formatting and writes each
		// run of equal formatting as HTML. Other destinations (style sheet, info, pictures) are skipped.
		private class RtfToHtml
		{
			private readonly HtmlRichTextBox box;
			private readonly StringBuilder sb;
			private readonly bool fontInfo;
			private readonly Dictionary<int, string> fonts = new Dictionary<int, string>();
			private readonly List<Color?> colors = new List<Color?>();
			private RtfState state = new RtfState();
			private readonly Stack<RtfState> saved = new Stack<RtfState>();
			private int depth, skipDepth = -1, tableDepth = -1, charIndex, pendingFont;
			private string table;
			private int red = -1, green = -1, blue = -1;
			private readonly StringBuilder name = new StringBuilder();
			private readonly StringBuilder run = new StringBuilder();
			private RtfState runState;

			public RtfToHtml(HtmlRichTextBox box, StringBuilder sb, bool fontInfo)
			{
				this.box = box;
				this.sb = sb;
				this.fontInfo = fontInfo;
			}

			public void Convert(string rtf)
			{
				int textLength = box.TextLength;
				int pos = 0;
				while (pos < rtf.Length)
				{
					char c = rtf[pos++];
					if (c == '{')
					{
						saved.Push(state.Clone());
						depth++;
					}
					else if (c == '}')
					{
						if (depth == skipDepth) skipDepth = -1;
						if (depth == tableDepth) table = null;
						depth--;
						if (saved.Count > 0) state = saved.Pop();
					}
					else if (c == '\\' && pos < rtf.Length)
					{
						char n = rtf[pos];
						if (char.IsLetter(n))
						{
							int wordStart = pos;
							while (pos < rtf.Length && char.IsLetter(rtf[pos])) pos++;
							string word = rtf.Substring(wordStart, pos - wordStart);
							int paramStart = pos;
							if (pos < rtf.Length && rtf[pos] == '-') pos++;
							while (pos < rtf.Length && char.IsDigit(rtf[pos])) pos++;
							int param = pos > paramStart ? int.Parse(rtf.Substring(paramStart, pos - paramStart)) : -1;
							if (pos < rtf.Length && rtf[pos] == ' ') pos++;
							if (word == "u")
							{
								Emit((char)(param < 0 ? param + 65536 : param), textLength);
								// Skips the one-character fallback that follows \u.
								if (pos < rtf.Length && rtf[pos] == '\\' && pos + 1 < rtf.Length && rtf[pos + 1] == '\'') pos += 4;
								else if (pos < rtf.Length && rtf[pos] != '\\' && rtf[pos] != '{' && rtf[pos] != '}') pos++;
							}
							else
								Control(word, param, textLength);
						}
						else if (n == '\'' && pos + 2 < rtf.Length)
						{
							Emit((char)System.Convert.ToInt32(rtf.Substring(pos + 1, 2), 16), textLength);
							pos += 3;
						}
						else
						{
							if (n == '*' && skipDepth < 0) skipDepth = depth;
							else if (n != '*') Emit(n == '~' ? ' ' : n, textLength);
							pos++;
						}
					}
					else if (c != '\r' && c != '\n')
						Emit(c, textLength);
				}
				Flush();
			}

			private void Control(string word, int param, int textLength)
			{
				if (skipDepth >= 0)
					return;
				bool on = param != 0;
				switch (word)
				{
					case "fonttbl": table = "font"; tableDepth = depth; break;
					case "colortbl": table = "color"; tableDepth = depth; break;
					case "stylesheet": case "info": case "pict": case "header": case "footer": skipDepth = depth; break;
					case "f": if (table == "font") pendingFont = param; else state.FontIndex = param; break;
					case "red": red = param; break;
					case "green": green = param; break;
					case "blue": blue = param; break;
					case "fs": state.HalfPoints = param; break;
					case "b": state.Bold = on; break;
					case "i": state.Italic = on; break;
					case "ul": state.Underline = on; break;
					case "ulnone": state.Underline = false; break;
					case "strike": state.Strikeout = on; break;
					case "cf": state.ColorIndex = param; break;
					case "super": state.Script = 1; break;
					case "sub": state.Script = -1; break;
					case "nosupersub": state.Script = 0; break;
					case "up": state.Script = param > 0 ? 1 : 0; break;
					case "dn": state.Script = param > 0 ? -1 : 0; break;
					case "plain": state = new RtfState { FontIndex = state.FontIndex }; break;
					case "par": case "line": Emit('\n', textLength); break;
					case "tab": Emit('\t', textLength); break;
				}
			}

			private void Emit(char c, int textLength)
			{
				if (skipDepth >= 0)
					return;
				if (table == "font")
				{
					if (c == ';') { fonts[pendingFont] = name.ToString().Trim(); name.Clear(); }
					else name.Append(c);
					return;
				}
				if (table == "color")
				{
					if (c == ';')
					{
						colors.Add(red < 0 ? (Color?)null : Color.FromArgb(red, Math.Max(0, green), Math.Max(0, blue)));
						red = green = blue = -1;
					}
					return;
				}
				// The RTF ends with a paragraph mark that the text does not hold.
				if (charIndex >= textLength)
					return;
				RtfState look = state.Clone();
				int kind = box.KindAt(charIndex);
				if (kind != 0) look.Script = kind;
				if (runState != null && !runState.SameLook(look))
					Flush();
				runState = look;
				run.Append(c);
				charIndex++;
			}

			private void Flush()
			{
				if (run.Length == 0)
					return;
				RtfState s = runState;
				var close = new Stack<string>();
				if (fontInfo)
				{
					Color color = s.ColorIndex < colors.Count && colors[s.ColorIndex].HasValue ? colors[s.ColorIndex].Value : box.ForeColor;
					string face;
					if (!fonts.TryGetValue(s.FontIndex, out face)) face = box.Font.Name;
					sb.AppendFormat("<font color=\"#{0:x2}{1:x2}{2:x2}\" face=\"{3}\" size=\"{4}\">", color.R, color.G, color.B, WebUtility.HtmlEncode(face), PointsToHtmlSize(s.HalfPoints / 2f));
					close.Push("</font>");
				}
				foreach (var tag in new[] { Tuple.Create(s.Bold, "b"), Tuple.Create(s.Italic, "i"), Tuple.Create(s.Underline, "u"), Tuple.Create(s.Strikeout, "s"), Tuple.Create(s.Script > 0, "sup"), Tuple.Create(s.Script < 0, "sub") })
				{
					if (!tag.Item1)
						continue;
					sb.Append("<" + tag.Item2 + ">");
					close.Push("</" + tag.Item2 + ">");
				}
				sb.Append(WebUtility.HtmlEncode(run.ToString()).Replace("\n", "<br>\n"));
				while (close.Count > 0)
					sb.Append(close.Pop());
				run.Clear();
			}
		}
		#endregion
	}
}
