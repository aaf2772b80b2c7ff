using System;
using System.Collections.Generic;

namespace MasterDataTable
{
	/// <summary>
	/// A character and its profile. The profile values are display texts, so they stay strings.
	/// </summary>
	[Serializable]
	public class UnitCharacter
	{
		public int ID;
		public string name;
		public int category_UnitCategory;
		public int history_number;
		public string height;
		public string weight;
		public string bust;
		public string waist;
		public string hip;
		public string birthday;
		public string zodiac_sign;
		public string blood_type;
		public string origin;
		public string favorite;
		public string hobby;

		public UnitCategory category { get { return (UnitCategory)category_UnitCategory; } }

		/// <summary>Columns 0 to 14 in field order; integers arrive as Int64.</summary>
		public static UnitCharacter Parse(List<object> row)
		{
			return new UnitCharacter
			{
				ID = (int)(long)row[0],
				name = (string)row[1],
				category_UnitCategory = (int)(long)row[2],
				history_number = (int)(long)row[3],
				height = (string)row[4],
				weight = (string)row[5],
				bust = (string)row[6],
				waist = (string)row[7],
				hip = (string)row[8],
				birthday = (string)row[9],
				zodiac_sign = (string)row[10],
				blood_type = (string)row[11],
				origin = (string)row[12],
				favorite = (string)row[13],
				hobby = (string)row[14]
			};
		}
	}
}
