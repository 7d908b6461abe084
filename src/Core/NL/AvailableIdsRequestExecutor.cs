/*
 * Reads the ids of articles the server still offers and has the cache manager remove cached
 * articles that are not among them. With offline attachments on, it then prepares HTML and
 * downloads attachments for every cached article that remains. For each of those articles, the raw
 * AvailableIds response is passed as the data argument.
 */
using System.Collections.Generic;
using System.Json;
using VALNOVEL.Core.BL;

namespace VALNOVEL.Core.NL
{
	public class AvailableIdsRequestExecutor : RequestExecutor
	{
		private readonly string REQUEST_PATH = "/DynamicContent/resource/AvailableIds";
		
		public AvailableIdsRequestExecutor (SettingsProvider settings, CacheManager cacheManager) 
			: base (settings, cacheManager)
		{
		}

		public override void ParseResultData (byte[] resultData, JsonObject jobject)
		{			
			List<string> availableIds = new List<string>();
			JsonArray jarr = jobject[JsonAttributes.ATTR_ITEMS] as JsonArray;
			for (int i = 0; i < jarr.Count; i ++) 
			{
				// Items here are plain JSON strings, not objects, so each is cast to string
				// directly.
				availableIds.Add((string)jarr[i]);
			}
			cacheManager.CleanupArticles(availableIds);
			if (settings.IsAttachmentsOffline())
			{
				foreach(Article a in cacheManager.GetCachedArticles())
				{
					cacheManager.PrepareArticleHtmlContent(a);
					cacheManager.DownloadAttachments(a.Id, resultData);
				}
			}
		}

		internal protected override string GetRequestPath()
		{
			return REQUEST_PATH;
		}
	}
}
