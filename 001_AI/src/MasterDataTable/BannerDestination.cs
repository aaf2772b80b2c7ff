/*
 * Master-data record for a banner destination, built by ParseList from one row whose seven columns
 * are read in fixed order.
 */
using System;
using System.Collections.Generic;

using Object = System.Object;

namespace MasterDataTable
{
	[Serializable]
	public class BannerDestination
	{
		public int ID;
		public string name;
		public string scene_name;
		public int arg1;
		public int arg2;
		public int arg3;
		public int arg4;

		public BannerDestination() { }

		public static BannerDestination ParseList( List<Object> row )
		{
			var data = new BannerDestination();
			// Integers arrive boxed as Int64, so they are unboxed as long first; a direct int cast
			// would throw InvalidCastException.
			data.ID = ( Int32 )( Int64 )row[0];
			data.name = ( string )row[1];
			data.scene_name = ( string )row[2];
			data.arg1 = ( Int32 )( Int64 )row[3];
			data.arg2 = ( Int32 )( Int64 )row[4];
			data.arg3 = ( Int32 )( Int64 )row[5];
			data.arg4 = ( Int32 )( Int64 )row[6];

			return data;
		}
	}
}
