/*
 * Fetches the generic content list. For each item whose UrlName equals "about", it hands the
 * item's Content string to the listener and then asks the cache manager to download attachments
 * for it under the "about" id. Items with other names are ignored. When TotalCount is zero or
 * less, the items are never read and the listener is not called.
 */
using System.Json;
using VALNOVEL.Core.BL;

namespace VALNOVEL.Core.NL
{
	public class AboutRequestExecutor : RequestExecutor
	{
		public const string ABOUT_RES_ID = "about";

		private readonly string REQUEST_PATH = "/GenericContent";
		
		
		private ResponseListener listener;
		
		public AboutRequestExecutor (SettingsProvider settings, CacheManager cacheManager, ResponseListener listener) 
			: base (settings, cacheManager)
		{
			this.listener = listener;
		}

		public override void ParseResultData (byte[] data, JsonObject jobj)
		{
			int totalCount = (int)jobj[JsonAttributes.ATTR_TOTAL_COUNT];
			if (totalCount > 0) {
				JsonArray jarr = jobj[JsonAttributes.ATTR_ITEMS] as JsonArray;
				for (int i = 0; i < jarr.Count; i ++) {
					JsonObject jo = jarr[i] as JsonObject;
					// Matching goes on through the whole array, so two "about" items would reach
					// the listener twice, the second one after the first.
					if ((string)jo[JsonAttributes.ATTR_URL_NAME] == ABOUT_RES_ID)
					{
						JsonValue jcontent = jo[JsonAttributes.ATTR_CONTENT];
						listener.HandleAboutResponse((string)jcontent);
						cacheManager.DownloadAttachments(ABOUT_RES_ID, (string)jcontent);
					}
				}
			}
		}

		protected internal override string GetRequestPath ()
		{
			return REQUEST_PATH;
		}
				
		public interface ResponseListener
		{
			void HandleAboutResponse(string jsonContent);
		}
	}
}
