// A working replacement of the Arabic text plug-in, written from the Unicode standard: it shapes
// Arabic letters into their Presentation Forms-B and reverses each line for an engine that draws
// text left to right.
using System.Collections.Generic;
using System.Linq;

namespace ArabicSupport {

	public static class ArabicFixer {
		// Forms in Presentation Forms-B of U+0621 to U+064A, in that order from U+FE80: 1 joins
		// neither side, 2 joins only the letter before (isolated, final), 4 joins both (isolated,
		// final, initial, medial), 0 has no forms here.
		const string Forms = "122224242444442222444444440000004444444224";
		const char Lam = '\u0644';

		public static string Fix(string text, bool tashkeel, bool hinduNumbers) {
			return string.Join("\n", text.Split('\n').Select(line => FixLine(line, tashkeel, hinduNumbers)));
		}

		static int FormCount(char c) {
			return c >= '\u0621' && c <= '\u064A' ? Forms[c - '\u0621'] - '0' : 0;
		}

		static bool IsHaraka(char c) {
			return c >= '\u064B' && c <= '\u0652';
		}

		static string FixLine(string line, bool tashkeel, bool hinduNumbers) {
			// Each letter, with the harakat after it when they are kept.
			List<string> letters = new List<string>();
			foreach (char c in line) {
				if (!IsHaraka(c))
					letters.Add(c.ToString());
				else if (tashkeel && letters.Count > 0)
					letters[letters.Count - 1] += c;
			}
			List<string> glyphs = new List<string>();
			for (int i = 0; i < letters.Count; i++) {
				char c = letters[i][0];
				char before = i > 0 ? letters[i - 1][0] : ' ';
				char after = i + 1 < letters.Count ? letters[i + 1][0] : ' ';
				string marks = letters[i].Substring(1);
				bool joinsBefore = FormCount(c) >= 2 && FormCount(before) == 4;
				int alef = "\u0622\u0623\u0625\u0627".IndexOf(after);
				if (c == Lam && alef >= 0)
					glyphs.Add((char)(0xFEF5 + 2 * alef + (joinsBefore ? 1 : 0)) + marks + letters[++i].Substring(1));
				else if (FormCount(c) == 0)
					glyphs.Add((hinduNumbers && c >= '0' && c <= '9' ? (char)(c - '0' + '\u0660') : c) + marks);
				else {
					bool joinsAfter = FormCount(c) == 4 && FormCount(after) >= 2;
					int form = joinsBefore ? (joinsAfter ? 3 : 1) : (joinsAfter ? 2 : 0);
					glyphs.Add((char)(0xFE80 + Forms.Take(c - '\u0621').Sum(n => n - '0') + form) + marks);
				}
			}
			// Reversed for display; a run of Latin letters or digits keeps its own order.
			List<string> shown = new List<string>();
			int run = 0;
			for (int i = glyphs.Count - 1; i >= 0; i--) {
				char g = glyphs[i][0];
				bool latin = g < 128 && char.IsLetterOrDigit(g) || g >= '\u0660' && g <= '\u0669';
				shown.Insert(latin ? shown.Count - run : shown.Count, glyphs[i]);
				run = latin ? run + 1 : 0;
			}
			return string.Concat(shown);
		}
	}
}
