/*
 * Shared helpers: date formats and parsing, converting JSON arrays to lists, building key/value
 * JSON entries, pulling image source links out of HTML, and splitting text into lowercase words.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Json;
using System.Text;

namespace VALNOVEL.Core
{
    public class Utils
    {
        /// <summary>
        /// Used by ParseDateTime with the invariant culture; the long form needs exactly three
        /// fractional-second digits, the short form none.
        /// </summary>
        public static readonly string DATE_TIME_FORMAT = "yyyy-MM-dd'T'HH:mm:ss.fff";
        public static readonly string DATE_TIME_FORMAT_SHORT = "yyyy-MM-dd'T'HH:mm:ss";
        public static readonly string DEFAULT_TIMESTAMP = "20130101T010101";
        public static readonly string ARTICLE_DATETIME_FORMAT = "MMMMM dd, yyyy";
        public static readonly string QUOTE_STRING = "\"";
        public static readonly string EMPTY_STRING = "";
        public static readonly string URL_DELIMITER = "/";

        /// <summary>
        /// Each element is cast with as, so a non-object element reaches the converter as null. A
        /// null array throws here, unlike JsonPrimitiveArrayToList.
        /// </summary>
        public static List<T> JsonArrayToList<T> (JsonArray arr, Converter<JsonObject, T> converter) {
            List<T> list = new List<T> ();
            for (int i = 0; i < arr.Count; i++) {
                var value = converter (arr [i] as JsonObject);
                list.Add (value);
            }
            return list;
        }

        public static List<Uri> FetchLinks(string src)
        {
            // Escaped quotes are unescaped first so the pattern can match src attributes inside
            // JSON-escaped HTML.
            string unescaped = src.Replace("\\\"", "\"");
            List<Uri> list = new List<Uri>();
            // Captures the src value of each img tag, quoted with single or double quotes or
            // unquoted; the value must be followed by a space or quote, so an unquoted value
            // ending right at the closing bracket is not matched.
            string pattern = "<img[^>]*?src\\s*=\\s*[\"']?([^'\" >]+?)[ '\"][^>]*?>";
            MatchCollection matchCollection = Regex.Matches(unescaped, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            foreach (Match match in matchCollection)
            {
                string value = match.Groups[1].Value;
                // Uri(string) throws UriFormatException for a relative or malformed value, which
                // aborts the whole call.
                Uri item = new Uri(value);
                list.Add(item);
            }
            return list;
        }

        public static List<Uri> FetchLinks(byte[] data)
        {
            // The bytes are decoded as UTF-8 before matching.
            string src = System.Text.Encoding.UTF8.GetString(data);
            return FetchLinks(src);
        }
        private static DateTime ParseDateTime(string value, string format)
        {
            DateTime result;
            // Null or empty input gives DateTime.MinValue instead of an error; any other text that
            // does not fit the format makes ParseExact throw FormatException.
            if (value != null && value.Length > 0)
            {
                result = System.DateTime.ParseExact(value, format, CultureInfo.InvariantCulture);
            }
            else
            {
                result = System.DateTime.MinValue;
            }
            return result;
        }

        public static DateTime ParseDateTime(string value)
        {
            return Utils.ParseDateTime(value, Utils.DATE_TIME_FORMAT);
        }

        public static DateTime ParseDateTimeShort(string value)
        {
            return Utils.ParseDateTime(value, Utils.DATE_TIME_FORMAT_SHORT);
        }

        public static void AddField(List<JsonValue> items, string key, string value)
        {
            // Any null argument is logged as a warning and the entry is skipped.
            if (key == null || value == null || items == null) {
                Logger.Instance.Warning("Utils","AddField : Unable to add key="+key+" value="+value);
                return;
            }
            items.Add(new JsonObject
                       {
                        { JsonAttributes.ATTR_KEY, key },
                        { JsonAttributes.ATTR_VALUE, value }
                    });
        }

        public static void AddField(List<JsonValue> items, string key, JsonArray value)
        {
            // Unlike the string overload, nothing is checked for null here.
            items.Add(new JsonObject { { JsonAttributes.ATTR_KEY, key }, { JsonAttributes.ATTR_VALUE, value } });
        }

        public static List<T> JsonPrimitiveArrayToList<T> (JsonArray arr, Converter<JsonPrimitive, T> converter) {
            // A null array yields null; a non-primitive element reaches the converter as null.
            if (arr == null) {
                return null;
            }
            List<T> list = new List<T> ();
            for (int i = 0; i < arr.Count; i++) {
                var value = converter (arr [i] as JsonPrimitive);
                list.Add (value);
            }
            return list;
        }

        public static string[] GetTextWords(string text) {
            // Characters other than ASCII letters, digits and apostrophes become spaces, then the
            // text is trimmed, lowercased, runs of spaces collapse and it splits on single spaces,
            // e.g. "Don't stop, now!" gives don't, stop and now; empty text gives one empty
            // string.
            return Regex.Replace(Regex.Replace(text, "[^a-zA-Z0-9'-']", " ").Trim().ToLower(), " {2,}", " ").Split(' ');
        }
    }
}
