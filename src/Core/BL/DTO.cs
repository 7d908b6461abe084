/*
 * Data objects for articles, authors and topic categories, read from and written back to
 * System.Json values. Article and ArticleInfo each read the top-level id, title, URL name and
 * published flag, then walk a fields array of key/value objects to fill the rest. ToJsonObject
 * rebuilds the same shape through FieldsToJson. Topics are written as URL names only, so a
 * reparsed Category carries just its UrlName.
 */
using System;
using System.Json;
using System.Linq;
using System.Collections.Generic;

namespace VALNOVEL.Core.BL
{
	public class Article
	{
		public string Id { get; set; }
		public string Title { get; set; }
		public string UrlName { get; set; }
		public bool IsPublished { get; set; }
		
		public DateTime DatePublished { get; set; }
		public Author Author1 { get; set; }
		public Author Author2 { get; set; }
		public Author Author3 { get; set; }
		
		public IList<Category> Topics { get; set; }
		public string ContentHtml { get; set; }
		public string WebsiteLink { get; set; }
		
		public string Keywords { get; set; }
		
		
		/// <summary>
		/// Private, so instances come only from Create.
		/// </summary>
		private Article ()
		{
		}
		
		public static Article Create (string jsonString)
		{
			// The parsed root is cast to JsonObject, which throws when the text is valid JSON but
			// not an object.
			return Create ((JsonObject) JsonValue.Parse (jsonString));
		}
		
		public static Article Create (JsonObject obj)
		{
			// Each assignment relies on System.Json's implicit conversion from JsonValue to string
			// or bool.
			var result = new Article {
				Id = obj [JsonAttributes.ATTR_ID],
				Title = obj [JsonAttributes.ATTR_TITLE],
				UrlName = obj [JsonAttributes.ATTR_URL_NAME],
				IsPublished = obj [JsonAttributes.ATTR_IS_PUBLISHED]
			};
			
			// The fields entry must be a JSON array: as yields null otherwise, and HandleFields
			// then fails on Count.
			result.HandleFields (obj[JsonAttributes.ATTR_FIELDS] as JsonArray);
			return result;
		}
		
		/// <summary>
		/// Matches on UrlName only. Topics stays null when no topics field was read, and then this
		/// loop throws.
		/// </summary>
		public bool IsOfTopic (Category topic)
		{
		    foreach (var t in Topics)
		    {
		        if (t.UrlName == topic.UrlName)
			    	return true;
		    }
			
			return false;
		}
		
		public JsonObject ToJsonObject ()
		{
			return new JsonObject (new KeyValuePair<string, JsonValue> (JsonAttributes.ATTR_ID,
			                                                            new JsonPrimitive (Id)),
			                       new KeyValuePair<string, JsonValue> (JsonAttributes.ATTR_TITLE,
			                                                            new JsonPrimitive (Title)),
			                       new KeyValuePair<string, JsonValue> (JsonAttributes.ATTR_URL_NAME,
			                                                            new JsonPrimitive (UrlName)),
			                       new KeyValuePair<string, JsonValue> (JsonAttributes.ATTR_IS_PUBLISHED,
			                                                            new JsonPrimitive (IsPublished)),
			                       new KeyValuePair<string, JsonValue> (JsonAttributes.ATTR_FIELDS,
			                                                           new JsonArray (FieldsToJson ())));
		}
		
		/// <summary>
		/// Created on first use so that a name key and an affiliation key, in either order, fill
		/// the same Author; an author with neither key stays null.
		/// </summary>
		private Author GetOrCreateAuthor1 ()
		{
			if (Author1 == null)
				Author1 = new Author ();
			return Author1;
		}
		
		private Author GetOrCreateAuthor2 ()
		{
			if (Author2 == null)
				Author2 = new Author ();
			return Author2;
		}
		
		private Author GetOrCreateAuthor3 ()
		{
			if (Author3 == null)
				Author3 = new Author ();
			return Author3;
		}
		
		private void HandleFields (JsonArray fields)
		{
			// Keys not matched below are ignored, and a repeated key's later value replaces the
			// earlier one.
			for (int i = 0; i < fields.Count; i++) {
				var field = fields [i];
				// Each field is an object with key and value entries; value stays a JsonValue so
				// it can feed both the string properties and the topics array.
				string key = field [JsonAttributes.ATTR_KEY];
				JsonValue value = field [JsonAttributes.ATTR_VALUE];
				
				if (key == JsonAttributes.ATTR_KEY_WEBSITE_LINK) {
					WebsiteLink = value;
				} else if (key == JsonAttributes.ATTR_KEY_DISPLAY_DATE) {
					// The display date is read and written back with the short format.
					DatePublished = Utils.ParseDateTimeShort (field [JsonAttributes.ATTR_VALUE]);
				} else if (key == JsonAttributes.ATTR_KEY_AUTHOR_NAME_1) {
					GetOrCreateAuthor1().Name = value;
				} else if (key == JsonAttributes.ATTR_KEY_AUTHOR_AFF_1) {
					GetOrCreateAuthor1().Affiliation = value;
				} else if (key == JsonAttributes.ATTR_KEY_AUTHOR_NAME_2) {
					GetOrCreateAuthor2().Name = value;
				} else if (key == JsonAttributes.ATTR_KEY_AUTHOR_AFF_2) {
					GetOrCreateAuthor2().Affiliation = value;
				} else if (key == JsonAttributes.ATTR_KEY_AUTHOR_NAME_3) {
					GetOrCreateAuthor3().Name = value;
				} else if (key == JsonAttributes.ATTR_KEY_AUTHOR_AFF_3) {
					GetOrCreateAuthor3().Affiliation = value;
				} else if (key == JsonAttributes.ATTR_KEY_KEYWORDS) {
					Keywords = value;
				} else if (key == JsonAttributes.ATTR_KEY_CONTENT) {
					ContentHtml = value;
				} 
				else if (key == JsonAttributes.ATTR_KEY_TOPICS) {
					// Replaces any earlier topic list, unlike ArticleInfo.HandleFields, which
					// appends to it.
					Topics = Utils.JsonPrimitiveArrayToList<Category> (value as JsonArray,
		                                                 categ => Category.Parse (categ));
				}
			}
		}
		
		private IList<JsonValue> FieldsToJson ()
		{
			List<JsonValue> result = new List<JsonValue> ();
			Utils.AddField (result, JsonAttributes.ATTR_KEY_WEBSITE_LINK, WebsiteLink);
			// Written even when no display date was read, in which case DatePublished is
			// default(DateTime).
			Utils.AddField (result, JsonAttributes.ATTR_KEY_DISPLAY_DATE, DatePublished.ToString (Utils.DATE_TIME_FORMAT_SHORT));
			// Only authors created while reading are written, so an absent author stays absent
			// after a round trip.
			if (Author1 != null) {
				Utils.AddField (result, JsonAttributes.ATTR_KEY_AUTHOR_NAME_1, Author1.Name);
				Utils.AddField (result, JsonAttributes.ATTR_KEY_AUTHOR_AFF_1, Author1.Affiliation);
			}
			if (Author2 != null) {
				Utils.AddField (result, JsonAttributes.ATTR_KEY_AUTHOR_NAME_2, Author2.Name);
				Utils.AddField (result, JsonAttributes.ATTR_KEY_AUTHOR_AFF_2, Author2.Affiliation);
			}
			if (Author3 != null) {
				Utils.AddField (result, JsonAttributes.ATTR_KEY_AUTHOR_NAME_3, Author3.Name);
				Utils.AddField (result, JsonAttributes.ATTR_KEY_AUTHOR_AFF_3, Author3.Affiliation);
			}
			Utils.AddField (result, JsonAttributes.ATTR_KEY_KEYWORDS, Keywords);
			Utils.AddField (result, JsonAttributes.ATTR_KEY_CONTENT, ContentHtml);
				
			// Throws if Topics is null. Written as HandleFields reads them: an array of URL names.
			Utils.AddField (result, JsonAttributes.ATTR_KEY_TOPICS, new JsonArray (Topics.Select (t => (JsonValue)t.UrlName)));
			return result;
		}
		
	}
	
	/// <summary>
	/// Lighter article form: the same top-level values plus website link, date, keywords and
	/// topics, but no authors or body HTML.
	/// </summary>
	public class ArticleInfo
	{
		public string Id { get; set; }
		public string Title { get; set; }
		public string UrlName { get; set; }
		public bool IsPublished { get; set; }
		
		public DateTime DatePublished { get; set; }
		
		public List<Category> Topics { get; set; }
		public string WebsiteLink { get; set; }
		
		public string Keywords { get; set; }
		
		private ArticleInfo ()
		{
		}
		
		public bool IsOfTopic (Category topic)
		{
			// Matches when the UrlNames or the Ids are equal; throws if Topics is null.
			return Topics.Any(c => (c.UrlName == topic.UrlName || c.Id == topic.Id));
		}
		
		public static ArticleInfo Create (string jsonString)
		{
			return Create ((JsonObject) JsonValue.Parse (jsonString));
		}
		
		public static ArticleInfo Create (JsonObject obj)
		{
			var result = new ArticleInfo {
				Id = obj [JsonAttributes.ATTR_ID],
				Title = obj [JsonAttributes.ATTR_TITLE],
				UrlName = obj [JsonAttributes.ATTR_URL_NAME],
				IsPublished = obj [JsonAttributes.ATTR_IS_PUBLISHED]
			};
			
			result.HandleFields (obj[JsonAttributes.ATTR_FIELDS] as JsonArray);
			return result;
		}
		
		public JsonObject ToJsonObject ()
		{
			return new JsonObject (new KeyValuePair<string, JsonValue> (JsonAttributes.ATTR_ID,
			                                                            new JsonPrimitive (Id)),
			                       new KeyValuePair<string, JsonValue> (JsonAttributes.ATTR_TITLE,
			                                                            new JsonPrimitive (Title)),
			                       new KeyValuePair<string, JsonValue> (JsonAttributes.ATTR_URL_NAME,
			                                                            new JsonPrimitive (UrlName)),
			                       new KeyValuePair<string, JsonValue> (JsonAttributes.ATTR_IS_PUBLISHED,
			                                                            new JsonPrimitive (IsPublished)),
			                       new KeyValuePair<string, JsonValue> (JsonAttributes.ATTR_FIELDS,
			                                                           new JsonArray (FieldsToJson ())));
		}
		
		private void HandleFields (JsonArray fields)
		{
			for (int i = 0; i < fields.Count; i++) {
				var field = fields [i];
				string key = field [JsonAttributes.ATTR_KEY];
				JsonValue value = field [JsonAttributes.ATTR_VALUE];
				
				if (key == JsonAttributes.ATTR_KEY_WEBSITE_LINK) {
					WebsiteLink = value;
				} else if (key == JsonAttributes.ATTR_KEY_DISPLAY_DATE) {
					DatePublished = Utils.ParseDateTimeShort (field [JsonAttributes.ATTR_VALUE]);
				} else if (key == JsonAttributes.ATTR_KEY_KEYWORDS) {
					Keywords = value;
				} 
				else if (key == JsonAttributes.ATTR_KEY_TOPICS) {
					var l = Utils.JsonPrimitiveArrayToList<Category> (value as JsonArray,
		                                                 categ => Category.Parse (categ));
					// A repeated topics key adds to the list instead of replacing it: entries with
					// 2 and then 3 URL names leave 5 topics.
					if (Topics == null) {
						Topics = l;
					} else {
						Topics.AddRange (l);
					}
				}
			}
		}
		
		private IList<JsonValue> FieldsToJson ()
		{
			List<JsonValue> result = new List<JsonValue> ();
			Utils.AddField (result, JsonAttributes.ATTR_KEY_WEBSITE_LINK, WebsiteLink);
			Utils.AddField (result, JsonAttributes.ATTR_KEY_DISPLAY_DATE, DatePublished.ToString (Utils.DATE_TIME_FORMAT_SHORT));
			Utils.AddField (result, JsonAttributes.ATTR_KEY_KEYWORDS, Keywords);
				
			// Throws if Topics is null, which happens when no topics field was read.
			Utils.AddField (result, JsonAttributes.ATTR_KEY_TOPICS, new JsonArray (Topics.Select (t => (JsonValue)t.UrlName)));
			return result;
		}		
	}
	
	public class Author
	{
		public string Name {get;set;}
		public string Affiliation {get;set;}
		
		public Author()
		{
		}
		
		/// <summary>
		/// True when both values are null or empty; ArticleDetailsHelper uses this to leave blank
		/// authors out of the byline.
		/// </summary>
		public bool IsNull ()
		{
			return string.IsNullOrEmpty (Name) && string.IsNullOrEmpty (Affiliation);
		}
		
		public JsonObject ToJsonObject ()
		{
			// Uses the literal keys Name and Affiliation, not the numbered field keys that Article
			// reads and writes.
			return new JsonObject (new KeyValuePair<string, JsonValue> ("Name", new JsonPrimitive (Name)),
		                               new KeyValuePair<string, JsonValue> ("Affiliation", new JsonPrimitive (Affiliation)));
		}		
	}
	
	public class Category
	{
		public string Id {get;set;}
		public string Title {get;set;}
		public string UrlName {get;set;}
		public string TaxonomyType {get;set;}
		
		/// <summary>
		/// Private, so instances come only from the Parse overloads.
		/// </summary>
		private Category ()
		{
			
		}
		
		/// <summary>
		/// Reads a full category object; a null argument gives null rather than throwing.
		/// </summary>
		public static Category Parse (JsonObject value)
		{
			if (value == null)
				return null;
			
			return new Category {
				Id = value [JsonAttributes.ATTR_ID],
				Title = value [JsonAttributes.ATTR_TITLE],
				UrlName = value [JsonAttributes.ATTR_URL_NAME],
				TaxonomyType = value [JsonAttributes.ATTR_TAXONOMY_TYPE]
			};
		}
		
		/// <summary>
		/// Builds a Category from a bare URL-name value as written by FieldsToJson, leaving Id,
		/// Title and TaxonomyType null. The primitive's ToString is its JSON text, and every
		/// Utils.QUOTE_STRING in it is removed.
		/// </summary>
		public static Category Parse (JsonPrimitive value)
		{
			if (value == null)
				return null;
			
			return new Category {
				UrlName = value.ToString().Replace(Utils.QUOTE_STRING, Utils.EMPTY_STRING)
			};
		}
	}
}
