/*
 * Converts a metre count given as text into kilometres or miles, formatted to four decimals, and
 * returns "0.0000" for an empty string.
 */
using System;

namespace DockLib
{
	public static class ConvertDistance
	{
		//Method to return kilometers as string
		public static string ConvertMetresToKilometers(string szMetres)
        {
            if (szMetres == "") { return "0.0000"; }
            double nKilometers = Convert.ToDouble(szMetres) / 1000;
			return string.Format("{0:F4}", (nKilometers));
        }

        //Method to return miles as string
		public static string ConvertMetresToMiles(string szMetres)
        {
            if (szMetres == "") { return "0.0000"; }
            double nKilometers = Convert.ToDouble(szMetres) / 1000;
			// For "1500": 1.5 km times 0.621371192 gives 0.9321 miles.
			return string.Format("{0:F4}", (nKilometers * 0.621371192));
        }
	}
}
