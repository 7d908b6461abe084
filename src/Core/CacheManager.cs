/*
 * Keeps an on-disk cache under a subclass-supplied directory for articles, topics, an article-info
 * list, an about text and downloaded images, with a SQLite table mapping image URLs to local
 * filenames. Saving an article also writes a word list for it, which phrase search reads later.
 * Article and article-info lists are held in memory and reread from disk only after a save,
 * removal or clear sets their change flag. Image downloads run asynchronously, and a URL counts as
 * cached only after its download succeeds and its row is inserted.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Android.Graphics;
using System.IO;
using System.Json;
using System.Linq;
using VALNOVEL.Core.BL;
using Android.Util;
using VALNOVEL.Core.DL;
using System.ComponentModel;
using SQLite;

namespace VALNOVEL.Core
{
	/// <summary>
	/// Every path below is built on GetCacheDir, and GetPathToImage turns a cached filename into
	/// the string written into HTML; subclasses supply both.
	/// </summary>
	public abstract class CacheManager
	{
		private SettingsProvider settings;
		private SQLiteHelper dbHelper;

		public CacheManager(SettingsProvider settings)
		{
			this.settings = settings;
			// The helper is created after settings is set and receives this manager; the image
			// table is ensured here so lookups in PrepareHtmlContent can query it at once.
			dbHelper = new SQLiteHelper(this);
			dbHelper.InsureImageCacheTableExists();
		}
		public SQLiteHelper GetSqliteHelper()
		{
			return dbHelper;
		}
		public string PrepareArticleHtmlContent(Article article)
		{
			var articleContent = PrepareHtmlContent(article.Id,
			                                        article.ContentHtml);

			// Images are swapped for cached paths before the details helper builds the page.
			return new ArticleDetailsHelper(this, article, articleContent).Build();
		}

		public abstract string GetPathToImage(string filename);

		/// <summary>
		/// Replaces image url (if any) with cache file url.
		/// Gets images from network only if user configured it.
		/// </summary>
		/// <param name="id">articleId</param>
		/// <param name="content">content</param>
		/// <param name="downloadAttachments">param for RecentNewsProvider.
		/// If we have no stored images they will not be replaced,
		/// but RecentNewsProvider will get them</param>
		/// <returns></returns>
		public string PrepareHtmlContent(string id,
		                                 string content,
		                                 bool downloadAttachments = false)
		{
			// Each cache hit replaces every occurrence of that URL in this copy.
			var tmp = content;

			// With the offline-attachments setting off and downloadAttachments false, content is
			// returned unchanged.
			if (settings.IsAttachmentsOffline() || downloadAttachments)
			{
				var imgLinks = Utils.FetchLinks(tmp);
				foreach (var imgLink in imgLinks)
				{
					var imgEntries = GetSqliteHelper().GetImageCacheEntries(imgLink.AbsoluteUri);
					if (imgEntries != null &&
					    imgEntries.Count > 0)
					{
						// Only the first row for a URL is used.
						var imgEntry = imgEntries[0];
						var replacement = GetPathToImage(imgEntry.Filename);
						Logger.Instance.Debug("Image from cache: '" + replacement + "'");
						tmp = tmp.Replace(imgEntry.Url, replacement);
					}
					else
					{
						// A miss starts downloads for every link in the current content, and
						// DownloadAttachmentsInner skips files already on disk; this URL is not
						// replaced in this call.
						DownloadAttachments(id, tmp);
					}
				}
			}
			return tmp;
		}
		public void DownloadAttachments(string articleId, string content)
		{
			var imgLinks = Utils.FetchLinks(content);
			DownloadAttachmentsInner(articleId, imgLinks);
		}
		public void DownloadAttachments(string articleId, byte[] content)
		{
			var imgLinks = Utils.FetchLinks(content);
			DownloadAttachmentsInner(articleId, imgLinks);
		}

		private string GetImageCacheFilename(string articleId, Uri imgLink)
		{
			// Example: article "42" and a link ending in "/img/pic.jpg" give "42_pic.jpg", so one
			// image used by two articles is stored twice.
			return articleId + "_" + imgLink.Segments[imgLink.Segments.Length - 1];
		}

		private void DownloadAttachmentsInner(string articleId, List<Uri> imgLinks)
		{
			Logger.Instance.Debug("Downloading attachments for: " + articleId);
			var imagesPath = GetImagesPath();
			insureDir(imagesPath);
			foreach (var imgLink in imgLinks)
			{
				var filename = GetImageCacheFilename(articleId, imgLink);

				// A file already on disk is skipped without looking up its row.
				if (File.Exists(GetImagesPath() + filename))
				{
					Logger.Instance.Debug("Attachment: '" + imgLink.AbsoluteUri + "' already downloaded.");
					continue;
				}

				Logger.Instance.Debug("Downloading attachment: '" + imgLink.AbsoluteUri + "' to file '" + filename + "'");
				// DownloadFileAsync returns at once, so this method ends before any file is
				// written; each link gets its own WebClient.
				var webClient = new WebClient();
				webClient.DownloadFileCompleted += (object sender, AsyncCompletedEventArgs e) =>
				{
					// A failed or cancelled download gets no row, and its partial file goes, so a later
					// call downloads it again.
					if (e.Error != null || e.Cancelled)
					{
						File.Delete(imagesPath + filename);
						return;
					}
					// The row is added only after a successful download, so PrepareHtmlContent
					// never points at a partial file.
					dbHelper.Insert(new ImageCacheEntry()
							{
								Url = imgLink.AbsoluteUri,
								Filename = filename
							});
				};
				webClient.DownloadFileAsync(imgLink, imagesPath + filename);
			}
		}

		public void Clear()
		{
			// Each part is cleared only when its offline setting is off; image files and their
			// rows are removed together.
			if (!settings.IsAttachmentsOffline())
			{
				ClearAttachments();
                dbHelper.ClearDatabase();
			}
			if (!settings.IsViewOffline())
			{
				ClearArticles();
				settings.ResetTimestamp();
			}
		}

		private void ClearAttachments()
		{
			var imagesInfo = new DirectoryInfo(GetImagesPath());
			var path = GetImagesPath();
			if (imagesInfo.Exists)
			{
				Directory.Delete(path, true);
			}
		}

		private void ClearArticles()
		{
			var articlesInfo = new DirectoryInfo(GetArticlesPath());
			var path = GetArticlesPath();
			if (articlesInfo.Exists)
			{
				Directory.Delete(path, true);

			}
			articlesInfo = new DirectoryInfo(GetArticlesDictionaryPath());
			path = GetArticlesDictionaryPath();
			if (articlesInfo.Exists)
			{
				Directory.Delete(path, true);

			}
			// Forces GetCachedArticles to rescan on its next call.
			articlesChanged = true;
		}

		public string GetImagesPath()
		{
			return GetCacheDir() + "/images/";
		}

		private string GetAboutPath()
		{
			return GetCacheDir() + "/about";
		}
		public string LoadAbout()
		{
			var content = "";

			try
			{
				content = File.ReadAllText(GetAboutPath());
			}
			catch (Exception ex)
			{
				Logger.Instance.Error("CacheManager", "LoadAbout", ex);
				// Any read failure, including no about file yet, yields Utils.EMPTY_STRING.
				return Utils.EMPTY_STRING;
			}
			return content;
		}

		public abstract string GetCacheDir();
		public void SaveAbout(string content)
		{
			insureDir(GetCacheDir());
			// CreateText replaces any earlier about text.
			using (var sw = File.CreateText(GetAboutPath()))
			{
				sw.Write(content);
			}
		}


		private string GetTopicsPath()
		{
			return GetCacheDir() + "/topics/";
		}

		public void SaveTopic(string id, JsonObject json)
		{
			SaveTopic(id, json.ToString());
		}

		public void SaveTopic(string id, string jsonContent)
		{
			lock (cacheLock)
			{
				var topicsDir = GetTopicsPath();
				insureDir(topicsDir);
				// The topic id is the filename, so saving the same id replaces the earlier topic.
				var filepath = topicsDir + id;

				using (StreamWriter sw = File.CreateText(filepath))
				{
					sw.Write(jsonContent);
				}
			}
		}

		public List<Category> GetCachedTopics()
		{
			lock (cacheLock)
			{
				// GetCachedFiles gives null for a missing or empty directory; both become an empty
				// list. Each file must hold one JSON object for Category.Parse.
				var resultFiles = GetCachedFiles(GetTopicsPath());
				if (resultFiles == null || resultFiles.Length == 0)
				{
					return new List<Category>();
				}

				var result = new List<Category>();
				foreach (var resultFile in resultFiles)
				{
					using (var str = resultFile.OpenRead())
					{
						var val = JsonValue.Load(str);
						result.Add(Category.Parse(val as JsonObject));
					}
				}
				return result;
			}

		}

		private string GetArticlesInfosPath()
		{
			return GetCacheDir() + "/articles_info";
		}

		/// <summary>
		/// In-memory article-info list, valid while articlesInfoChanged is false.
		/// </summary>
		List<ArticleInfo> articlesInfoCache = new List<ArticleInfo>();
		bool articlesInfoChanged = true;
		public List<ArticleInfo> GetCachedArticlesInfos()
		{
			lock (cacheLock)
			{
				// The file is reread only after SaveArticlesInfo; otherwise the same list instance
				// is returned to every caller.
				if (articlesInfoChanged)
				{
					articlesInfoCache.Clear();
					if (File.Exists(GetArticlesInfosPath()))
					{
						using (var str = new FileInfo(GetArticlesInfosPath()).OpenRead())
						{
							var result = JsonValue.Load(str);
							// The file must hold an object whose result member holds an items
							// array; each element becomes one ArticleInfo.
							var articlesResult = result[JsonAttributes.ATTR_RESULT] as JsonObject;
							var articlesInfosJson = articlesResult[JsonAttributes.ATTR_ITEMS] as JsonArray;

							for (var i = 0; i < articlesInfosJson.Count; i++)
							{
								var js = articlesInfosJson[i] as JsonObject;
								var item = ArticleInfo.Create(js);

								articlesInfoCache.Add(item);
							}
						}
					}
					// Cleared even when the file is absent, so the list stays empty until the next
					// save.
					articlesInfoChanged = false;
				}
				return articlesInfoCache;
			}

		}

		public void SaveArticlesInfo(byte[] jsonContent)
		{
			lock (cacheLock)
			{
				using (FileStream sw = File.Create(GetArticlesInfosPath()))
				{
					sw.Write(jsonContent, 0, jsonContent.Length);
				}
				// Marks the list stale; the new bytes are parsed on the next
				// GetCachedArticlesInfos.
				articlesInfoChanged = true;
			}
		}

		private string GetArticlesPath()
		{
			return GetCacheDir() + "/articles/";
		}

		private string GetArticlesDictionaryPath()
		{
			return GetCacheDir() + "/articles.dictionary/";
		}

		public void CleanupArticles(List<string> ids)
		{
			// Deletes every cached article whose id is not in ids; an empty ids list deletes all.
			// RemoveArticle only sets articlesChanged and leaves the shared list untouched, so
			// this loop is unaffected.
			var cachedArticles = GetCachedArticles();
			foreach (var article in cachedArticles)
			{
				if (!ids.Contains(article.Id))
				{
					RemoveArticle(article.Id);
				}
			}
		}

		public void RemoveArticle(string id)
		{
			lock (cacheLock)
			{
				// Deletes both the article JSON and its word list, each only if present.
				var filepath = GetArticlesPath() + id;
				if (File.Exists(filepath))
				{
					File.Delete(filepath);
				}
				filepath = GetArticlesDictionaryPath() + id;
				if (File.Exists(filepath))
				{
					File.Delete(filepath);
				}
				articlesChanged = true;
			}
		}

		public void SaveArticle(string id, byte[] jsonContent)
		{
			var articlesDir = GetArticlesPath();
			insureDir(articlesDir);
			var filepath = articlesDir + id;

			using (FileStream sw = File.Create(filepath))
			{
				sw.Write(jsonContent, 0, jsonContent.Length);
			}
			// The word list is built from the same bytes, so search matches the saved article.
			SaveArticleDictionary(id, jsonContent);
			articlesChanged = true;
		}



		/// <summary>
		/// Matches against the saved word list: the last phrase word passes if it is a substring of
		/// any listed word, so partly typed input matches, while earlier words need an exact entry;
		/// English stop words always pass. Example: with words "engine" and "rotor", a phrase
		/// yielding "rotor","eng" is true, and "roto","eng" is false because "roto" has no exact
		/// entry.
		/// </summary>
		public bool ArticleHasPhrase(Article article, string phrase)
		{
			var words = LoadArticleDictionary(article.Id);
			var phraseWords = Utils.GetTextWords(phrase).ToList();

			// A phrase with no non-empty words never matches.
			if (!phraseWords.Any(w => w.Length > 0))
			{
				return false;
			}
			if (words.FirstOrDefault(s => s.Contains(phraseWords.Last())) == null &&
			    !StopWords.IsEnglishStopWord(phraseWords.Last()))
			{
				return false;
			}
			phraseWords.Remove(phraseWords.Last());
			foreach (var p in phraseWords)
			{
				if (Array.IndexOf(words, p) == -1 &&
				    !StopWords.IsEnglishStopWord(p))
				{
					return false;
				}
			}
			return true;
		}

		private string[] LoadArticleDictionary(string id)
		{
			try
			{
				return File.ReadAllLines(GetArticlesDictionaryPath() + id);
			}
			catch (Exception ex)
			{
				Logger.Instance.Error("CacheManager", "LoadArticleDictionary", ex);
				// A missing or unreadable word list gives one empty entry, so any phrase
				// containing a non-stop word returns false.
				return new string[] { "" };
			}
		}

		private void SaveArticleDictionary(string id, byte[] jsonContent)
		{
			var content = Encoding.Default.GetString(jsonContent, 0, jsonContent.Length);
			// The bytes must hold an object whose result member becomes the Article; a parse
			// failure throws out of SaveArticle after the article file is already written.
			var result = JsonValue.Parse(content);
			var articleResult = result[JsonAttributes.ATTR_RESULT] as JsonObject;
			var article = Article.Create(articleResult);
			var wordList = CreateDictionaryForArticle(article);
			var filepath = GetArticlesDictionaryPath();
			insureDir(filepath);
			try
			{
				File.WriteAllLines(filepath + id, wordList.ToArray());
				Logger.Instance.Debug("CacheManager", "SaveArticleDictionary:: word count:" + wordList.Count());
			}
			catch (Exception ex)
			{
				Logger.Instance.Error("CacheManager", "SaveArticleDictionary", ex);
			}
		}

		private List<string> CreateDictionaryForArticle(Article article)
		{
			// Non-greedy, so each tag is removed on its own; a greedy pattern would erase all text
			// between the first "<" and the last ">".
			var replacePattern = @"(<.+?>)";
			// Tags are stripped before entities are decoded. Decoding first would turn encoded
			// "&lt;b&gt;" into a tag that would then be removed.
			var withoutTags = Regex.Replace(article.ContentHtml, replacePattern, "")
				.Trim();
			var decodedContent = WebUtility.HtmlDecode(withoutTags);
			var words = Utils.GetTextWords(decodedContent);

			var result = new List<string>();
			foreach (var word in words)
			{
				// Keeps words in first-appearance order, without duplicates or stop words.
				if (!result.Contains(word) &&
				    !StopWords.IsEnglishStopWord(word))
				{
					result.Add(word);
				}
			}
			return result;
		}


		/// <summary>
		/// Shared by the topic, article and article-info readers, by RemoveArticle, SaveTopic and
		/// SaveArticlesInfo.
		/// </summary>
		private readonly object cacheLock = new object();
		List<Article> articlesCache = new List<Article>();
		/// <summary>
		/// Set by SaveArticle, RemoveArticle and ClearArticles; starts true so the first call reads
		/// the disk.
		/// </summary>
		bool articlesChanged = true;
		public List<Article> GetCachedArticles()
		{
			lock (cacheLock)
			if (articlesChanged)
			{
				articlesCache.Clear();
				var resultFiles = GetCachedFiles(GetArticlesPath());
				// Returning here leaves articlesChanged true, so an empty or missing directory is
				// rescanned on every call.
				if (resultFiles == null || resultFiles.Length == 0)
				{
					return articlesCache;
				}

				foreach (var resultFile in resultFiles)
				{
					using (var str = resultFile.OpenRead())
					{
						var val = JsonValue.Load(str);
						articlesCache.Add(
							Article.Create(val[JsonAttributes.ATTR_RESULT] as JsonObject));
					}
				}
				articlesChanged = false;
			}
			// Every caller gets the same list instance, which the next rebuild clears in place.
			return articlesCache;
		}

		public List<Article> GetCachedArticlesForTopic(Category topic)
		{
			// Filters into a new list, so callers may change the result without touching the
			// cache.
			return GetCachedArticles().Where(a => a.IsOfTopic(topic)).ToList();
		}

		void insureDir(string dir)
		{
			if (!Directory.Exists(dir))
			{
				Directory.CreateDirectory(dir);
			}
		}
		FileInfo[] GetCachedFiles(string path)
		{
			var info = new DirectoryInfo(path);
			if (!info.Exists)
			{
				// Missing and empty directories both give null, never an empty array.
				return null;
			}
			var results = info.GetFiles();
			if (results.Length == 0)
			{
				return null;
			}
			return results;
		}
	}
}
namespace VALNOVEL.Core.DL
{
	/// <summary>
	/// The constructor is protected, so instances come from New; Result keeps the SQLite result
	/// code passed in.
	/// </summary>
	public class SQLiteException : Exception
	{
		public SQLite3.Result Result { get; private set; }

		protected SQLiteException(SQLite3.Result r, string message) : base(message)
		{
			Result = r;
		}

		public static SQLiteException New(SQLite3.Result r, string message)
		{
			return new SQLiteException(r, message);
		}
	}
}
