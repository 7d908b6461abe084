using System.Collections.Generic;

namespace VALNOVEL.Core
{
	/// <summary>
	/// Common English words that carry no meaning for search: they are left out of the article word
	/// lists and never block a match. Words are lower case, as Utils.GetTextWords yields them.
	/// </summary>
	public static class StopWords
	{
		private static readonly HashSet<string> ENGLISH = new HashSet<string> {
			"a", "about", "above", "after", "again", "against", "all", "am", "an", "and", "any", "are",
			"as", "at", "be", "because", "been", "before", "being", "below", "between", "both", "but",
			"by", "can", "could", "did", "do", "does", "doing", "down", "during", "each", "few", "for",
			"from", "further", "had", "has", "have", "having", "he", "her", "here", "hers", "herself",
			"him", "himself", "his", "how", "i", "if", "in", "into", "is", "it", "it's", "its", "itself",
			"just", "me", "more", "most", "my", "myself", "no", "nor", "not", "now", "of", "off", "on",
			"once", "only", "or", "other", "our", "ours", "ourselves", "out", "over", "own", "same",
			"she", "should", "so", "some", "such", "than", "that", "the", "their", "theirs", "them",
			"themselves", "then", "there", "these", "they", "this", "those", "through", "to", "too",
			"under", "until", "up", "very", "was", "we", "were", "what", "when", "where", "which",
			"while", "who", "whom", "why", "will", "with", "would", "you", "your", "yours", "yourself",
			"yourselves"
		};

		public static bool IsEnglishStopWord (string word)
		{
			return ENGLISH.Contains (word);
		}
	}
}
