/*
 * Requests the articles changed since the stored last-updated timestamp and builds an ArticleInfo
 * for each item. It saves the raw response through the cache manager and passes the list to the
 * handler delegate. When TotalCount is zero or less, the handler gets an empty list instead.
 */
using System.Collections.Generic;
using System.Json;
using VALNOVEL.Core.BL;

namespace VALNOVEL.Core.NL
{
	public class ArticleInfoListRequestExecutor : RequestExecutor
	{
		public delegate void ArticleInfosResponseHandler(IList<ArticleInfo> articles);

		private readonly string REQUEST_PATH = "/DynamicContent/resource/SinceUtc/";
		
		private ArticleInfosResponseHandler handler;
		
		public ArticleInfoListRequestExecutor (SettingsProvider settings, CacheManager cacheManager,
		                                       ArticleInfosResponseHandler handler) 
			: base (settings, cacheManager)
		{
			this.handler = handler;
		}

		internal protected override string GetRequestPath ()
		{
			return REQUEST_PATH + settings.GetLastUpdatedTimestamp ();
		}

		public override void ParseResultData(byte[] data, JsonObject jobj)
		{
			int totalCount = (int)jobj[JsonAttributes.ATTR_TOTAL_COUNT];
			if (totalCount > 0) 
			{
				List<ArticleInfo> list = new List<ArticleInfo>();
				JsonArray jarr = jobj[JsonAttributes.ATTR_ITEMS] as JsonArray;
				for (int i = 0; i < jarr.Count; i ++) 
				{
					list.Add(ArticleInfo.Create(jarr[i] as JsonObject));
				}
				cacheManager.SaveArticlesInfo (data);
                handler(list);
			} else
			{
				handler(new List<ArticleInfo>());
			}
			// The new timestamp is stored only after the handler returns. If parsing or the
			// handler throws, Execute's catch skips this line, and the next run asks again from
			// the older timestamp.
			string lastUpdatedTimestamp = (string)jobj[JsonAttributes.ATTR_REQUEST_UTC];
			settings.SetLastUpdatedTimestamp(lastUpdatedTimestamp);			
		}
		
	}
}
