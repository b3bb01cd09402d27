using System;
using System.Text.RegularExpressions;


namespace BelleVo
{
	public class SSUtilsCore
	{
		public SSUtilsCore ()
		{
		}

		/// <summary>
		/// Linear map from [fromMin, fromMax] onto [inMin, inMax]; for example 5 in 0..10 maps to
		/// 50 in 0..100. Equal fromMin and fromMax divide by zero.
		/// </summary>
		public static float ChangeScale (float fromMin, float fromMax, float inMin, float inMax, float value)
		{
			float slope = (inMax - inMin) / (fromMax - fromMin);
			float offset = inMin - fromMin * slope;
			float result = value * slope + offset;
			return result;
		}

		/// <summary>
		/// Distance calculates the distance between two points (given the latitude/longitude of those points).
		/// </summary>
		/// <param name="lat1">Latitude 1</param>
		/// <param name="lon1">Longitud 1</param>
		/// <param name="lat2">Latitude 2.</param>
		/// <param name="lon2">Longitude 2.</param>
		/// <param name="unit">Punit, choose the measure (SSConstant)</param>
		public static double Distance (double lat1, double lon1, double lat2, double lon2, char unit)
		{
			double theta = lon1 - lon2;
			// Spherical law of cosines. Rounding can push the sum just above 1 for identical
			// points, so it is held to 1 before Acos.
			double dist = Math.Sin (deg2rad (lat1)) * Math.Sin (deg2rad (lat2)) + Math.Cos (deg2rad (lat1)) * Math.Cos (deg2rad (lat2)) * Math.Cos (deg2rad (theta));
			dist = Math.Acos (Math.Min (1, dist));
			dist = rad2deg (dist);
			// Degrees of arc times 60 gives nautical miles; times 1.1515 gives statute miles, so 1
			// degree is about 69.09 miles.
			dist = dist * 60 * 1.1515;
			if (unit == SSConstants.Kilometres) {
				// 1 mile is 1.609344 km, so 69.09 miles is about 111.19 km.
				dist = dist * 1.609344;
			} else if (unit == 'N') {
				dist = dist * 0.8684;
			}
			return (dist);
		}

		/// <summary>
		/// This function converts decimal degrees to radians :: only used in the Distance function above
		/// </summary>
		/// <param name="deg"></param>
		/// <returns></returns>
		public static double deg2rad (double deg)
		{
			return (deg * Math.PI / 180.0);
		}

		/// <summary>
		/// This function converts radians to decimal degrees :: only used in the Distance function above.
		/// </summary>
		/// <returns>The rad2deg.</returns>
		/// <param name="rad">Rad.</param>
		public static double rad2deg (double rad)
		{
			return (rad / Math.PI * 180.0);
		}



		/// <summary>
		/// Check the regular expression of an email.
		/// </summary>
		/// <returns><c>true</c>, if email is valid, <c>false</c> otherwise.</returns>
		/// <param name="strIn">String in.</param>
		public static bool IsValidEmail(string strIn)
		{
			// Return true if strIn is in valid e-mail format. 
			return Regex.IsMatch (strIn, @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");
		}

		/// <summary>
		/// Function to validate fileds of hte form. Title, firstName, lastName, Contact, Email
		/// </summary>
		/// <param name="title">Title.</param>
		/// <param name="firstName">First name.</param>
		/// <param name="lastName">Last name.</param>
		/// <param name="phone">Phone.</param>
		/// <param name="email">Email.</param>
		public static string ValidateForm(string title, string firstName, string lastName, string phone, string email)
		{
			// Set when any field fails but never returned; callers go by whether the message is
			// empty.
			bool validation = false;
			string message = string.Empty;

			// Every argument must be non-null, since Length is read directly.
			if (title.Length == 0)
			{
				validation = true;
				// Each failing field adds a newline-led label, so all fields missing give five
				// lines and a valid form gives an empty string.
				message += "\nTitle";
			}
			if (firstName.Length == 0)
			{
				validation = true;
				message += "\nFirst name";
			}
			if (lastName.Length == 0) 
			{
				validation = true;
				message += "\nLast name";
			}
			if (phone.Length == 0) 
			{
				validation = true;
				message += "\nContact number";
			}
			if (email.Length == 0 || !IsValidEmail (email))
			{
				validation = true;
				message += "\nEmail";
			}

			return message;
		}
	}
}
