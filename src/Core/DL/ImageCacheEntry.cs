/*
 * SQLite row linking a remote image URL to its cached filename.
 */
using System.Linq.Expressions;
using SQLite;

namespace VALNOVEL.Core.DL
{
	public class ImageCacheEntry
	{
		[PrimaryKey, AutoIncrement]
		public int ID { get; set; }
		public string Url { get; set; }
		public string Filename { get; set; }
	}
}
