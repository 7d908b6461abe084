/*
 * Base for the network executors. Execute joins BASE_URL with the subclass's GetRequestPath and
 * downloads the result synchronously with a new WebClient carrying the apikey header. It decodes
 * the body as UTF-8 JSON and, when Success is true, passes the raw bytes and the Result object to
 * the subclass's ParseResultData. When Success is false it logs ModelErrors and FieldErrors.
 * Exceptions from the download, the parsing or ParseResultData are caught and logged, not passed
 * to the caller.
 */
using System;
using System.Json;
using System.Net;
using System.Text;
using VALNOVEL.Core.BL;

namespace VALNOVEL.Core.NL
{
	public abstract class RequestExecutor
	{
		private static readonly string TAG = "RequestExecutor";

		/// <summary>
		/// This is read once, when the type is first used. Request paths begin with "/", so they
		/// attach straight after the base.
		/// </summary>
		private static readonly string BASE_URL = Environment.GetEnvironmentVariable ("OBTATIA_API_URL") ?? "http://content.example/Api/1.0";
		private static readonly string HEADER_API_KEY_VALUE = "YOUR_API_KEY";
		private static readonly string HEADER_API_KEY_NAME = "apikey";
		
		private WebClient webClient;
		
		protected SettingsProvider settings;
		protected CacheManager cacheManager;
		
		internal protected abstract string GetRequestPath ();

		public abstract void ParseResultData (byte[] resultData, System.Json.JsonObject jobject);

		public RequestExecutor (SettingsProvider settings, CacheManager cacheManager)
		{
			this.cacheManager = cacheManager;
			this.settings = settings;
		}

		public void Execute ()
		{
			// Building the client and the URI happens outside the try, so a path that yields an
			// invalid URI throws to the caller of Execute.
			WebClient webClient = GetWebClient ();
			Uri url = GetRequestUri ();
            // This setting affects only WebClient's string methods. DownloadData returns bytes,
            // which are decoded explicitly on the next lines.
            webClient.Encoding = Encoding.UTF8;
			try {
				byte[] data = webClient.DownloadData (url);
				string jsonResponse = Encoding.UTF8.GetString (data);
				JsonValue jValue = JsonValue.Parse (jsonResponse);
				bool success = (bool)jValue[JsonAttributes.ATTR_SUCCESS];
				if (success) {
					ParseResultData (data, jValue[JsonAttributes.ATTR_RESULT] as JsonObject);
				} else {
					string modelErrors = (string)jValue[JsonAttributes.ATTR_MODEL_ERRORS];
					string fieldErrors = (string)jValue[JsonAttributes.ATTR_FIELD_ERRORS];
					Logger.Instance.Error (TAG, "Execute: " + modelErrors + " " + fieldErrors);
				}
			} catch (Exception e) {
				Logger.Instance.Error (TAG, "Execute", e);
			}
		}

		protected Uri GetRequestUri ()
		{
			return new Uri (BASE_URL + GetRequestPath ());
		}

		private WebClient GetWebClient ()
		{
			// A new client replaces the field on every call, so each Execute sends its own header
			// set.
			webClient = new WebClient ();
			webClient.Headers.Add (HEADER_API_KEY_NAME, HEADER_API_KEY_VALUE);
			return webClient;
		}
	}
}
