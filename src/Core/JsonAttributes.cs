/*
 * Holds the key strings used to read the content service's JSON, so the executors index JsonObject
 * instances by these names instead of literals. Some keys name fields of the response envelope or
 * of the Result object inside it. Others name fields of individual items or of key/value field
 * entries. Names are matched exactly as written, including case.
 */
namespace VALNOVEL.Core
{
	public class JsonAttributes
	{

        /// <summary>
        /// UrlName is compared with "about" by AboutRequestExecutor to pick out the about page
        /// among generic content items.
        /// </summary>
        public static readonly string ATTR_ID = "Id";
		public static readonly string ATTR_TITLE = "Title";
		public static readonly string ATTR_URL_NAME = "UrlName";
		public static readonly string ATTR_TAXONOMY_TYPE = "TaxonomyType";
		public static readonly string ATTR_IS_PUBLISHED = "IsPublished";

		public static readonly string ATTR_FIELDS = "Fields";
		public static readonly string ATTR_KEY = "Key";
		public static readonly string ATTR_VALUE = "Value";

		/// <summary>
		/// Success decides whether RequestExecutor.Execute parses the Result object or logs the
		/// ModelErrors and FieldErrors values.
		/// </summary>
		public static readonly string ATTR_SUCCESS = "Success";
		public static readonly string ATTR_CONTENT = "Content";
		public static readonly string ATTR_MESSAGE = "Message";
		public static readonly string ATTR_MODEL_ERRORS = "ModelErrors";
		public static readonly string ATTR_REDIRECT_URL = "RedirectUrl";
		public static readonly string ATTR_FIELD_ERRORS = "FieldErrors";

		/// <summary>
		/// Result is the object passed to each executor's ParseResultData. TotalCount, Items and
		/// RequestUtc are read from inside it.
		/// </summary>
		public static readonly string ATTR_RESULT = "Result";
		public static readonly string ATTR_TOTAL_COUNT = "TotalCount";
		public static readonly string ATTR_ITEMS = "Items";
		public static readonly string ATTR_REQUEST_UTC = "RequestUtc";
		public static readonly string ATTR_CONTENT_TYPE_URL_NAME = "ContentTypeUrlName";
		public static readonly string ATTR_DATE_PUBLISHED = "DatePublished";

		/// <summary>
		/// These values are lower-case and hyphenated, unlike the PascalCase property names above.
		/// </summary>
		public static readonly string ATTR_KEY_WEBSITE_LINK = "website-link";
		public static readonly string ATTR_KEY_DISPLAY_DATE = "display-date";
		public static readonly string ATTR_KEY_AUTHOR_NAME_1 = "author-name-1";
		public static readonly string ATTR_KEY_AUTHOR_AFF_1 = "author-affiliation-1";
		public static readonly string ATTR_KEY_AUTHOR_NAME_2 = "author-name-2";
		public static readonly string ATTR_KEY_AUTHOR_AFF_2 = "author-affiliation-2";
		public static readonly string ATTR_KEY_AUTHOR_NAME_3 = "author-name-3";
		public static readonly string ATTR_KEY_AUTHOR_AFF_3 = "author-affiliation-3";
		public static readonly string ATTR_KEY_KEYWORDS = "keywords";
		public static readonly string ATTR_KEY_TOPICS = "topics";
		public static readonly string ATTR_KEY_CONTENT = "content";

		public JsonAttributes ()
		{
		}
	}
}
