/*
 * Downloads one article by appending the ArticleInfo's Id to the resource path. Article.Create
 * parses the Result object, and its Id is then used as the key. When offline attachments are on,
 * attachments are downloaded first. The listener always receives the full response bytes,
 * including the envelope around Result.
 */
using System.Json;
using VALNOVEL.Core.BL;

namespace VALNOVEL.Core.NL
{
	public class ArticleDetailsRequestExecutor : RequestExecutor
	{
		private readonly string REQUEST_PATH = "/DynamicContent/resource/";
		
		private ResponseListener listener;
		
		private ArticleInfo articleInfo;

		public ArticleDetailsRequestExecutor (SettingsProvider settings, CacheManager cacheManager,
		                                     ResponseListener listener, ArticleInfo articleInfo) 
			: base (settings, cacheManager)
		{
			this.articleInfo = articleInfo;
			this.listener = listener;
		}

		public override void ParseResultData (byte[] resultData, JsonObject jobj)
		{
			Article a = Article.Create (jobj);
			if (settings.IsAttachmentsOffline ())
            {
                cacheManager.DownloadAttachments(a.Id, resultData);
            }
			listener.HandleResponse (a.Id, resultData);                
		}

		protected internal override string GetRequestPath ()
		{
			return REQUEST_PATH + articleInfo.Id;
		}
		
		public interface ResponseListener
		{
			void HandleResponse(string id, byte[] jsonContent);
		}		

		
	}
}
