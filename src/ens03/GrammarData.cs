/*
 * Maps each singular case code to a two-element array of display name and question words; both
 * getters index the same entry, so an unknown code throws KeyNotFoundException.
 */
using System.Collections.Generic;

namespace ens03 {
	/// <summary>
	/// Names and questions of the singular cases, by the codes that the columns of tnoun carry.
	/// </summary>
	class GrammarData {
		private static Dictionary<string, string[]> GM = new Dictionary<string, string[]> {
			{ "sgN", new[] { "Називний відмінок однини (mianownik)", "kto? co?" } },
			{ "sgG", new[] { "Родовий відмінок однини (dopełniacz)", "kogo? czego?" } },
			{ "sgD", new[] { "Давальний відмінок однини (celownik)", "komu? czemu?" } },
			{ "sgA", new[] { "Знахідний відмінок однини (biernik)", "kogo? co?" } },
			{ "sgI", new[] { "Орудний відмінок однини (narzędnik)", "z kim? z czym?" } },
			{ "sgL", new[] { "Місцевий відмінок однини (miejscownik)", "o kim? o czym?" } },
			{ "sgV", new[] { "Кличний відмінок однини (wołacz)", "o!" } },
		};
		
		public static string get_GM_name(string code) {
			// Index 0 holds the name and index 1 the question, which is what get_GM_question
			// reads.
			return GM[code][0];
		}
		
		public static string get_GM_question(string code) {
			return GM[code][1];
		}
	}
}
