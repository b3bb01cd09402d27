/*
 * Maps one store record from the downloaded JSON. The attributes give the spaced key names the
 * file uses, and unmarked properties use their own names. Coordinates are scaled on assignment,
 * and the distance from the user is filled in later.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BelleVo
{
	public class SSStore
	{
		[JsonProperty(PropertyName = "Store id")]
		public int StoreId{ get; set;}

		[JsonProperty(PropertyName = "Store Name")]
		public string StoreName{ get; set;}

		[JsonProperty(PropertyName = "Store address1")]
		public string StoreAddress1{ get; set;}

		[JsonProperty(PropertyName = "Store address2")]
		public string StoreAddress2{ get; set;}

		[JsonProperty(PropertyName = "City/town")]
		public string City{ get; set;}

		public string County{ get; set;}

		public string Postcode{ get; set;}

		private double latitude;
		public double Latitude
		{
			get{ return latitude; }
			// Setting divides by 10000, so a JSON value 515074 becomes 51.5074. Assigning an
			// already-decimal value scales it again.
			set{ latitude = value/10000.0; }
		}

		private double longitude;
		public double Longitude
		{
			get{ return longitude; }
			set{ longitude = value/10000.0; }
		}

		[JsonProperty(PropertyName = "Contact name")]
		public string ContactName{ get; set;}

		[JsonProperty(PropertyName = "Contact email address")]
		public string ContactEmailAddress{ get; set;}

		[JsonProperty(PropertyName = "Contact phone number")]
		public string ContactPhone{ get; set;}

		public string MondayOT{ get; set;}
		public string TuesdayOT{ get; set;}
		public string WednesdayOT{ get; set;}
		public string ThursdayOT{ get; set;}
		public string FridayOT{ get; set;}
		public string SaturdayOT{ get; set;}
		public string SundayOT{ get; set;}

		public SSStore ()
		{
			
		}


		private double distanceFromUser;
		public double DistanceFromUser {
			get
			{
				// Reading rounds to two decimals, so 3.14159 reads as 3.14, while the full value
				// stays stored.
				return Math.Round (distanceFromUser, 2);
			}
			set
			{
				distanceFromUser = value;
			}
		}

	}
}
