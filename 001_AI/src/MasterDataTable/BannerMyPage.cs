/*
 * Holds one my-page banner row from master data. ParseList builds it from a positional object
 * list, and the destination property looks up its id in MasterData.BannerDestination on each read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MasterDataTable
{
	[Serializable]
	public class BannerMyPage
	{
		public int ID;

		public string name;

		public int destination_BannerDestination;

		public DateTime? start_at;

		public DateTime? end_at;

		public int duration_seconds;

		public int? priority;

		public BannerDestination destination
		{
			get
			{
				if (!global::MasterData.BannerDestination.ContainsKey(this.destination_BannerDestination))
				{
					// The missing key is only logged; the lookup below still runs.
					Debug.LogError("Key not Found: MasterData.BannerDestination[" + this.destination_BannerDestination + "]");
				}
				return global::MasterData.BannerDestination[this.destination_BannerDestination];
			}
		}

		public static BannerMyPage ParseList(List<object> row)
		{
			// Integer columns arrive as long and are narrowed to int, and dates are parsed from
			// strings. Null in columns 3, 4 or 6 yields a null field; for example, row[6] = 5L
			// gives priority 5.
			return new BannerMyPage
			{
				ID = (int)((long)row[0]),
				name = (string)row[1],
				destination_BannerDestination = (int)((long)row[2]),
				start_at = ((row[3] != null) ? new DateTime?(DateTime.Parse((string)row[3])) : null),
				end_at = ((row[4] != null) ? new DateTime?(DateTime.Parse((string)row[4])) : null),
				duration_seconds = (int)((long)row[5]),
				priority = ((row[6] != null) ? new int?((int)((long)row[6])) : null)
			};
		}
	}
}
