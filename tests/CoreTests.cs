/*
 * Tests of the core cache layer, run through the Home test helper. Each test builds its own Home,
 * saves articles made by Home.Article, and checks the HTML footer, phrase search, the JSON field
 * round trip, topic lookup, cleanup, image link rewriting and Clear under each settings
 * combination. Footer keeps only what follows the first closing div of the prepared HTML, so the
 * assertions see just the author credit and topic lines.
 */
using System.IO;
using System.Linq;
using VALNOVEL.Core;
using VALNOVEL.Core.BL;
using VALNOVEL.Core.DL;
using Xunit;

namespace OBTATIA.Tests
{
	public class CoreTests
	{
		static string Footer (Home home, byte[] article)
		{
			var html = home.Cache.PrepareArticleHtmlContent (home.Save (article));
			// The 6 is the length of "</div>", so the substring starts just after the first one.
			return html.Substring (html.IndexOf ("</div>") + 6);
		}

		[Fact]
		public void AuthorCreditNamesEachAuthorWithAffiliationAndSkipsEmptyOnes ()
		{
			var home = new Home ();
			// The arguments after the content are name and affiliation pairs, as the field test
			// further down shows. With no pairs, only the published line is expected.
			Assert.Equal ("<h4>Published December 01, 2026</h4>", Footer (home, Home.Article ("n0", "T", "", "x")));
			Assert.Equal ("<h4>Adapted from an article by Ana of Lima<br>Published December 01, 2026</h4>",
				Footer (home, Home.Article ("n1", "T", "", "x", "Ana", "Lima")));
			// The empty middle pair is expected to be skipped. Two named authors are joined by
			// "and", while three, as in n3, get commas and a final ", and". An empty affiliation
			// drops its "of" part.
			Assert.StartsWith ("<h4>Adapted from an article by Ana of Lima and Kofi<br>",
				Footer (home, Home.Article ("n2", "T", "", "x", "Ana", "Lima", "", "", "Kofi", "")));
			Assert.StartsWith ("<h4>Adapted from an article by Ana, Kofi of Accra, and Mei<br>",
				Footer (home, Home.Article ("n3", "T", "", "x", "Ana", "", "Kofi", "Accra", "Mei", "")));
		}

		[Fact]
		public void TopicsLineSaysTopicOrTopicsAndLeavesOutUncachedOnes ()
		{
			var home = new Home ();
			home.Cache.SaveTopic ("c1", "{\"Id\":\"c1\",\"Title\":\"Health\",\"UrlName\":\"health\",\"TaxonomyType\":\"category\"}");
			home.Cache.SaveTopic ("c2", "{\"Id\":\"c2\",\"Title\":\"Science\",\"UrlName\":\"science\",\"TaxonomyType\":\"category\"}");
			// "gone" names no saved topic and is expected to be left out, so the one remaining
			// topic takes the singular label.
			Assert.EndsWith ("<h4>Topic: Health</h4>", Footer (home, Home.Article ("a", "T", "\"health\",\"gone\"", "x")));
			Assert.EndsWith ("<h4>Topics: Health, Science</h4>", Footer (home, Home.Article ("b", "T", "\"health\",\"science\"", "x")));
			// When none of the listed topics is cached, the whole topics line is expected to
			// disappear.
			Assert.DoesNotContain ("Topic", Footer (home, Home.Article ("d", "T", "\"gone\"", "x")));
		}

		[Fact]
		public void SearchMatchesArticleWordsWithPartialLastWordAndIgnoresStopWords ()
		{
			var home = new Home ();
			var article = home.Save (Home.Article ("a", "Reefs", "", "<p>Divers track how reefs beside mangrove forests grow back.</p>"));
			// "fore" may match as the start of "forests" because it is the last word. In the next
			// line "mangro" is not last, so it must match a whole word and fails.
			Assert.True (home.Cache.ArticleHasPhrase (article, "mangrove fore"));
			Assert.False (home.Cache.ArticleHasPhrase (article, "mangro forests"));
			// "the" and "of" are expected to be ignored as stop words, so only "reefs" must match.
			// In "the cats", "cats" fails.
			Assert.True (home.Cache.ArticleHasPhrase (article, "the reefs of the"));
			Assert.False (home.Cache.ArticleHasPhrase (article, "the cats"));
			// An empty phrase and a phrase of punctuation alone leave no words to match, and both
			// are expected to give false.
			Assert.False (home.Cache.ArticleHasPhrase (article, ""));
			Assert.False (home.Cache.ArticleHasPhrase (article, "!!"));
		}

		[Fact]
		public void ArticleAndArticleInfoReadTheirFields ()
		{
			// Home.Article gives the bytes of a response envelope whose Result object holds the
			// article fields.
			var json = System.Text.Encoding.UTF8.GetString (Home.Article ("a", "T", "\"health\",\"science\"", "<p>x</p>", "Ana", "Lima", "Kofi", ""));
			var result = System.Json.JsonValue.Parse (json) ["Result"] as System.Json.JsonObject;
			var article = Article.Create (result);
			Assert.Equal (new [] { "Ana", "Lima", "Kofi", "" }, new [] { article.Author1.Name, article.Author1.Affiliation, article.Author2.Name, article.Author2.Affiliation });
			Assert.Null (article.Author3);
			Assert.Equal (new [] { "health", "science" }, article.Topics.Select (t => t.UrlName));
			Assert.Equal ("December 01, 2026", article.DatePublished.ToString (Utils.ARTICLE_DATETIME_FORMAT));
			Assert.Equal ("https://news.example/a", article.WebsiteLink);

			var info = ArticleInfo.Create (result);
			Assert.Equal (new [] { "health", "science" }, info.Topics.Select (t => t.UrlName));
			Assert.Equal (article.DatePublished, info.DatePublished);

			// Written back as JSON and read again, both keep their topics and date.
			Logger.Instance = new VALNOVEL.Android.VO_OBTATIA.Core.Android.LoggerAndroid ();
			var again = Article.Create (article.ToJsonObject ());
			Assert.Equal (new [] { "health", "science" }, again.Topics.Select (t => t.UrlName));
			Assert.Equal (article.DatePublished, again.DatePublished);
			Assert.Equal (new [] { "health", "science" }, ArticleInfo.Create (info.ToJsonObject ()).Topics.Select (t => t.UrlName));
		}

		[Fact]
		public void CachedArticlesComeBackByTopicAndCleanupRemovesTheOthers ()
		{
			var home = new Home ();
			home.Save (Home.Article ("a", "A", "\"health\"", "x"));
			home.Save (Home.Article ("b", "B", "\"science\"", "x"));
			// The ids are sorted before comparing because no order is asserted for
			// GetCachedArticles.
			Assert.Equal (new [] { "a", "b" }, home.Cache.GetCachedArticles ().Select (a => a.Id).OrderBy (i => i));
			var health = home.Cache.GetCachedArticles ().First (a => a.Id == "a").Topics [0];
			Assert.Equal (new [] { "a" }, home.Cache.GetCachedArticlesForTopic (health).Select (a => a.Id));

			// The list holds the ids to keep, so only b is expected to remain.
			home.Cache.CleanupArticles (new System.Collections.Generic.List<string> { "b" });
			Assert.Equal (new [] { "b" }, home.Cache.GetCachedArticles ().Select (a => a.Id));
		}

		[Fact]
		public void PrepareHtmlContentSwapsCachedImageLinksForFilePaths ()
		{
			var home = new Home ();
			// The cache row is inserted directly, with no download, so PrepareHtmlContent finds
			// the URL and puts in the file path under Documents/images built from the row's
			// Filename.
			home.Cache.GetSqliteHelper ().Insert (new ImageCacheEntry { Url = "http://127.0.0.1:1/images/x.png", Filename = "a_x.png" });
			var html = home.Cache.PrepareHtmlContent ("a", "<img src=\"http://127.0.0.1:1/images/x.png\" />");
			Assert.Equal ("<img src=\"file://" + home.Documents + "/images/a_x.png\" />", html);

			// A download that fails leaves neither a cache row nor its file.
			home.Cache.PrepareHtmlContent ("b", "<img src=\"http://127.0.0.1:1/images/y.png\" />");
			var file = home.Cache.GetImagesPath () + "b_y.png";
			// Waits at most 100 × 50 ms = 5 s while the file still exists and no row has appeared.
			// It stops early once the file is gone or a row shows up.
			for (int i = 0; i < 100 && File.Exists (file) && home.Cache.GetSqliteHelper ().GetImageCacheEntries ("http://127.0.0.1:1/images/y.png").Count == 0; i++)
				System.Threading.Thread.Sleep (50);
			Assert.Empty (home.Cache.GetSqliteHelper ().GetImageCacheEntries ("http://127.0.0.1:1/images/y.png"));
			Assert.False (File.Exists (file));

			// With attachments not kept offline, the remote link is expected to stay even though a
			// cache row exists.
			home.Settings.SetAttachmentsOffline (false);
			Assert.Contains ("http://127.0.0.1:1/images/x.png", home.Cache.PrepareHtmlContent ("a", "<img src=\"http://127.0.0.1:1/images/x.png\" />"));
		}

		[Fact]
		public void ClearRemovesWhatTheSettingsNoLongerKeepOffline ()
		{
			var home = new Home ();
			home.Save (Home.Article ("a", "A", "", "x"));
			home.Cache.GetSqliteHelper ().Insert (new ImageCacheEntry { Url = "http://127.0.0.1:1/x.png", Filename = "a_x.png" });
			Directory.CreateDirectory (home.Cache.GetImagesPath ());
			// A non-default timestamp is set so that the last assertion can show that Clear resets
			// it.
			home.Settings.SetLastUpdatedTimestamp ("20260101T000000");

			// With the default settings both offline options are on, so Clear is expected to keep
			// the articles and the images folder.
			home.Cache.Clear ();
			Assert.Single (home.Cache.GetCachedArticles ());
			Assert.True (Directory.Exists (home.Cache.GetImagesPath ()));

			home.Settings.SetAttachmentsOffline (false);
			home.Cache.Clear ();
			Assert.False (Directory.Exists (home.Cache.GetImagesPath ()));
			Assert.Empty (home.Cache.GetSqliteHelper ().GetImageCacheEntries ("http://127.0.0.1:1/x.png"));
			Assert.Single (home.Cache.GetCachedArticles ());

			// Turning off offline viewing as well is expected to remove the articles folder and
			// reset the last-updated timestamp.
			home.Settings.SetViewOffline (false);
			home.Cache.Clear ();
			Assert.False (Directory.Exists (Path.Combine (home.Documents, "articles")));
			Assert.Empty (home.Cache.GetCachedArticles ());
			Assert.Equal (Utils.DEFAULT_TIMESTAMP, home.Settings.GetLastUpdatedTimestamp ());
		}
	}
}
