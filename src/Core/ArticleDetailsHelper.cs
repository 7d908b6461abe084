/*
 * Builds one HTML string for showing an article: style blocks, the title as a heading, the
 * supplied body in a div, then a footer with the author and date line and a topic line. Build
 * calls the private helpers in that order. Topic titles come from the CacheManager's cached
 * topics, matched by UrlName against the article's own topic list.
 */
using System.Linq;
using VALNOVEL.Core.BL;
namespace VALNOVEL.Core
{
	public class ArticleDetailsHelper
	{	
		private const string ARTICLE_CONTENT_FORMAT_TITLE = "<h1><b>{0}</b></h1>";
		private const string ARTICLE_CONTENT_FORMAT_DATE_AUTHORS = "<h4>{0} {1}</h4>";
		private const string ARTICLE_CONTENT_FORMAT_TOPICS = "<h4>{0}: {1}</h4>";
		private const string ARTICLE_CONTENT_FORMAT_TOPIC = "{0}, ";
		private const string ARTICLE_CONTENT_FORMAT_CONTENT = "<div>{0}</div>";
		private const string ARTICLE_CONTENT_FORMAT_LINE_BREAK = "<br>";
		
		private const string ARTICLE_CONTENT_ADAPTED = "Adapted from an article by ";
		private const string ARTICLE_CONTENT_OF = "of";
		private const string ARTICLE_CONTENT_AND = "and";
		
		private const string ARTICLE_CONTENT_PUBLISHED = "Published";
		private const string ARTICLE_CONTENT_TOPIC = "Topic";
		private const string ARTICLE_CONTENT_TOPICS = "Topics";
		
		private const string STYLE_HTML = "<style type=\"text/css\"><!-- html { -webkit-text-size-adjust: 100%; } --></style>";
		/// <summary>
		/// Doubled braces are literal in string.Format, so only {0} (the selector) and {1} (the
		/// pixel size) are filled; "h1" with "19" sets h1 text to 19px.
		/// </summary>
		private const string STYLE_FORMAT = "<style type=\"text/css\"><!-- {0} {{ font-family: Arial, Helvetica, sans-serif; font-size: {1}px }} --></style>";
		private const string STYLE_FORMAT_TITLE_SIZE = "19";
		private const string STYLE_FORMAT_BOTTOM_SIZE = "12";
		private const string STYLE_FORMAT_CONTENT_SIZE = "16";
		
		private static readonly char[] TRIM_CHARS = new char[] { ',', ' '};
		
		private readonly Article article;
		private readonly string content;
		private readonly CacheManager cm;
		
		public ArticleDetailsHelper (CacheManager cm, Article article, string content)
		{
			this.cm = cm;
			this.content = content;
			this.article = article;
		}
		
		public string Build ()
		{
			string contentHtml = STYLE_HTML;
			contentHtml += string.Format (STYLE_FORMAT, "p", STYLE_FORMAT_CONTENT_SIZE);
			contentHtml += string.Format (STYLE_FORMAT, "li", STYLE_FORMAT_CONTENT_SIZE);
			contentHtml += string.Format (STYLE_FORMAT, "h1", STYLE_FORMAT_TITLE_SIZE);
			contentHtml += string.Format (STYLE_FORMAT, "h4", STYLE_FORMAT_BOTTOM_SIZE);
				
			contentHtml += AddTitle ();
			
			string footerHtml = Utils.EMPTY_STRING;
			footerHtml += AddDateAuthors (article.DatePublished);
			footerHtml += AddTopics ();
			
			// The body comes from the constructor's content argument, not article.ContentHtml, and
			// is inserted without encoding.
			return contentHtml + string.Format (ARTICLE_CONTENT_FORMAT_CONTENT, content) + footerHtml;
		}
		
		private string AddDateAuthors (System.DateTime date)
		{
			// The line break is added only when there is at least one author; with none, the
			// heading holds just "Published" and the date.
			string result = GetAuthors ();
			if (!string.IsNullOrEmpty (result))
				result += ARTICLE_CONTENT_FORMAT_LINE_BREAK;
			result += ARTICLE_CONTENT_PUBLISHED;
			
			return string.Format (ARTICLE_CONTENT_FORMAT_DATE_AUTHORS, result, date.ToString (Utils.ARTICLE_DATETIME_FORMAT));
		}
		
		/// <summary>
		/// One author gives "Adapted from an article by A", two give "... A and B", three give "...
		/// A, B, and C". There are only three slots, so default always means three.
		/// </summary>
		private string GetAuthors ()
		{
			var list = new System.Collections.Generic.List<string>();
			AddAuthor (article.Author1, list);
			AddAuthor (article.Author2, list);
			AddAuthor (article.Author3, list);
			
			int count = list.Count;
			switch (count) {
			case 0:
				return Utils.EMPTY_STRING;
			case 1:
				return ARTICLE_CONTENT_ADAPTED + list[0];
			case 2:
				return ARTICLE_CONTENT_ADAPTED + list[0] + " " + ARTICLE_CONTENT_AND + " " + list[1];
			default:
				return ARTICLE_CONTENT_ADAPTED +  list[0] + ", " + list[1] + ", and" + " " + list[2];
			}
		}
		
		private void AddAuthor (Author author, System.Collections.Generic.List<string> list)
		{
			// Null authors and authors with neither name nor affiliation are skipped, so gaps
			// close up: with Author2 blank, Author3 becomes the second entry.
			if (author != null && !author.IsNull ()) {
				string item = author.Name;
				if (!string.IsNullOrEmpty (author.Affiliation))
					item = item + " " + ARTICLE_CONTENT_OF + " " + author.Affiliation;
				list.Add (item);
			}
		}
		
		private string AddTopics ()
		{
		    string result = Utils.EMPTY_STRING;
		    
		    bool first = true;
		    // Topics with no cached entry of the same UrlName are skipped; article.Topics must be
		    // non-null.
		    foreach (var category in article.Topics) {
		        var topic = cm.GetCachedTopics().FirstOrDefault(x => category.UrlName.Equals(x.UrlName));
		        
		        if(topic != null) {
		            // first turns false only when a title is appended after an earlier one, so it
		            // stays true for exactly one matched topic and selects the singular label.
		            if (!Utils.EMPTY_STRING.Equals(result)) {
		                first = false;    
		            }
		            
		            result += string.Format(ARTICLE_CONTENT_FORMAT_TOPIC, topic.Title);
		        }
		    }
		    
		    if (!Utils.EMPTY_STRING.Equals (result)) {
		    	// Each title is followed by ", ", which TrimEnd removes: titles X and Y give "X,
		    	// Y, ", then "<h4>Topics: X, Y</h4>".
		    	return string.Format (ARTICLE_CONTENT_FORMAT_TOPICS, first ? ARTICLE_CONTENT_TOPIC : ARTICLE_CONTENT_TOPICS, result.TrimEnd (TRIM_CHARS));
		    }
				
			return Utils.EMPTY_STRING;
		}
		
		private string AddTitle ()
		{
		    return string.Format (ARTICLE_CONTENT_FORMAT_TITLE, article.Title);
		}		
	}
}
