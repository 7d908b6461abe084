/*
 * Fetches the category taxonomy and gives the listener one CategoryInfo for each item. Each one
 * pairs the item's serialized JSON text with the Category parsed from that same item. When
 * TotalCount is zero or less, the listener gets an empty list, so it is called on every successful
 * response.
 */
using System.Collections.Generic;
using System.Json;
using VALNOVEL.Core.BL;

namespace VALNOVEL.Core.NL
{
	public class CategoriesRequestExecutor : RequestExecutor
	{
		private readonly string REQUEST_PATH = "/Taxonomy/category";

		private ResponseListener listener;
		
		public CategoriesRequestExecutor (SettingsProvider settings, CacheManager cacheManager, ResponseListener listener) 
			: base (settings, cacheManager)
		{
			this.listener = listener;
		}

		internal protected override string GetRequestPath()
		{
			return REQUEST_PATH;
		}
		
		public override void ParseResultData (byte[] data, JsonObject jobj)
		{
			int totalCount = (int)jobj[JsonAttributes.ATTR_TOTAL_COUNT];
			if (totalCount > 0) 
			{
				JsonArray jCategories = jobj[JsonAttributes.ATTR_ITEMS] as JsonArray;
				List<CategoryInfo> categories = new List<CategoryInfo>();
				for (int i = 0; i < jCategories.Count; i ++) 
				{
					JsonValue jo = jCategories[i];
					// JsonContent keeps the item text exactly as re-serialized by ToString, which
					// Synchronizer later stores under the parsed category's Id.
					categories.Add(new CategoryInfo(){
						JsonContent = jo.ToString(),
						Category = Category.Parse(jo as JsonObject)});
				}
				
				listener.HandleResponse(categories);
			} else
			{
				listener.HandleResponse(new List<CategoryInfo>());
			}
		}
		
		public interface ResponseListener
		{
			void HandleResponse(IList<CategoryInfo> categories);
		}

	}
}
