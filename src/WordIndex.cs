/// <summary>
/// Holds two process-wide maps from string keys to integers, one for terms and one for phrases.
/// </summary>
class WordIndex {
	internal static System.Collections.Generic.Dictionary<string, int> TermIndex;
	internal static System.Collections.Generic.Dictionary<string, int> PhraseIndex;
}
