/*
 * Pairs a Category with a JSON string; it only holds data.
 */
using System.Json;

namespace VALNOVEL.Core.BL
{
	public class CategoryInfo
	{
		public Category Category { get; set; }
		
		public string JsonContent { get; set; }
		
    	public CategoryInfo ()
    	{
    	}
	}
}
