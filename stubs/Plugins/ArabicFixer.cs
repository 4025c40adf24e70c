// Stand-in for the ArabicSupport plug-in: Fix joins Arabic letters into their contextual presentation
// forms (Unicode Arabic Presentation Forms-B, with the lam-alef ligatures) and puts each line in display
// order for a left-to-right renderer (right-to-left runs reversed, left-to-right runs such as numbers and
// Latin words kept, brackets mirrored). Hebrew is only reordered.
using System.Collections.Generic;
using System.Text;

namespace ArabicSupport
{
	public static class ArabicFixer
	{
		// Number of presentation forms of each letter U+0621..U+064A ('0': none); the forms of one
		// letter follow one another from U+FE80 in the order isolated, final, initial, medial.
		private const string form_Counts = "122224242444442222444444440000004444444224";
		private static readonly int[] first_Form = First_Forms();

		public static string Fix(string str, bool showTashkeel, bool useHinduNumbers)
		{
			if (string.IsNullOrEmpty(str)) { return str; }
			string[] lines = str.Split('\n');
			for (int i = 0; i < lines.Length; i++) { lines[i] = Order(Shape(lines[i], showTashkeel, useHinduNumbers)); }
			return string.Join("\n", lines);
		}

		private static int[] First_Forms()
		{
			int[] firsts = new int[form_Counts.Length];
			int code = 0xFE80;
			for (int i = 0; i < form_Counts.Length; i++) { firsts[i] = code; code += form_Counts[i] - '0'; }
			return firsts;
		}

		private static int Forms(char c) { return c >= 0x0621 && c <= 0x064A ? form_Counts[c - 0x0621] - '0' : 0; }
		private static bool Tashkeel(char c) { return (c >= 0x064B && c <= 0x0652) || c == 0x0670; }
		// Joins to the letter after it (dual-joining letters and the tatweel).
		private static bool Joins_Next(char c) { return Forms(c) == 4 || c == 0x0640; }
		private static bool Joins_Prev(char c) { return Forms(c) >= 2 || c == 0x0640; }

		private static char Neighbour(string s, int i, int step)
		{
			for (i += step; i >= 0 && i < s.Length; i += step) { if (!Tashkeel(s[i])) { return s[i]; } }
			return '\0';
		}

		private static string Shape(string s, bool showTashkeel, bool useHinduNumbers)
		{
			StringBuilder sb = new StringBuilder(s.Length);
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (Tashkeel(c)) { if (showTashkeel) { sb.Append(c); } continue; }
				if (useHinduNumbers && c >= '0' && c <= '9') { sb.Append((char)(0x0660 + c - '0')); continue; }
				int forms = Forms(c);
				if (forms == 0) { sb.Append(c); continue; }
				bool prev = Joins_Next(Neighbour(s, i, -1));
				int alef = i + 1 < s.Length ? "\u0622\u0623\u0625\u0627".IndexOf(s[i + 1]) : -1;
				if (c == '\u0644' && alef >= 0)
				{	// lam-alef ligature: U+FEF5 (madda), FEF7 (hamza above), FEF9 (hamza below), FEFB; +1 final
					sb.Append((char)(0xFEF5 + alef * 2 + (prev ? 1 : 0)));
					i++;
					continue;
				}
				bool next = forms == 4 && Joins_Prev(Neighbour(s, i, 1));
				int form = forms == 1 ? 0 : prev && next ? 3 : prev ? 1 : next ? 2 : 0;
				sb.Append((char)(first_Form[c - 0x0621] + form));
			}
			return sb.ToString();
		}

		private static bool Rtl(char c)
		{
			return (c >= 0x0590 && c <= 0x05FF) || (c >= 0x0600 && c <= 0x065F) || (c >= 0x066A && c <= 0x06EF)
				|| (c >= 0xFB1D && c <= 0xFDFF) || (c >= 0xFE70 && c <= 0xFEFF);
		}
		private static bool Ltr(char c) { return !Rtl(c) && char.IsLetterOrDigit(c); }

		private static string Order(string s)
		{
			int n = s.Length;
			bool any = false;
			for (int i = 0; i < n && !any; i++) { any = Rtl(s[i]); }
			if (!any) { return s; }
			// Each character's direction: a neutral one between two left-to-right ones goes with them,
			// any other with the right-to-left line.
			bool[] ltr = new bool[n];
			char last = '\0';
			for (int i = 0; i < n; i++)
			{
				char c = s[i];
				if (Ltr(c)) { ltr[i] = true; last = 'L'; continue; }
				if (Rtl(c) || char.GetUnicodeCategory(c) == System.Globalization.UnicodeCategory.NonSpacingMark) { last = Rtl(c) ? 'R' : last; continue; }
				char after = '\0';
				for (int j = i + 1; j < n && after == '\0'; j++) { after = Ltr(s[j]) ? 'L' : Rtl(s[j]) ? 'R' : '\0'; }
				ltr[i] = last == 'L' && after == 'L';
			}
			// Runs in reverse order; right-to-left runs reversed (marks kept after their letter), brackets mirrored.
			StringBuilder sb = new StringBuilder(n);
			int end = n;
			while (end > 0)
			{
				int start = end - 1;
				while (start > 0 && ltr[start - 1] == ltr[end - 1]) { start--; }
				if (ltr[end - 1]) { sb.Append(s, start, end - start); }
				else
				{
					List<string> clusters = new List<string>();
					for (int i = start; i < end; i++)
					{
						if (clusters.Count > 0 && Tashkeel(s[i])) { clusters[clusters.Count - 1] += s[i]; }
						else { int m = "()[]{}<>".IndexOf(s[i]); clusters.Add((m < 0 ? s[i] : ")(][}{><"[m]).ToString()); }
					}
					for (int i = clusters.Count - 1; i >= 0; i--) { sb.Append(clusters[i]); }
				}
				end = start;
			}
			return sb.ToString();
		}
	}
}
