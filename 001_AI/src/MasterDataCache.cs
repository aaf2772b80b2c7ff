using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

/// <summary>
/// Master data tables read from data/&lt;Table&gt;.json next to the assemblies, each read once and
/// kept by table name.
/// </summary>
public static class MasterDataCache
{
	static readonly Dictionary<string, object> tables = new Dictionary<string, object>();

	static readonly JsonSerializerSettings settings = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None };

	/// <summary>
	/// The table's rows by key. The file is a JSON array of positional rows; each row arrives as a
	/// List&lt;object&gt; with integers as Int64 and is handed to parse. A key met twice throws.
	/// </summary>
	public static Dictionary<int, T> GetList<T>(string table, Func<List<object>, T> parse, Func<T, int> key)
	{
		object rows;
		if (!tables.TryGetValue(table, out rows))
		{
			var path = Path.Combine(Path.GetDirectoryName(typeof(MasterDataCache).Assembly.Location), "data", table + ".json");
			var list = JsonConvert.DeserializeObject<List<List<object>>>(File.ReadAllText(path), settings);
			var byKey = new Dictionary<int, T>();
			foreach (var row in list)
			{
				var data = parse(row);
				byKey.Add(key(data), data);
			}
			rows = byKey;
			tables[table] = rows;
		}
		return (Dictionary<int, T>)rows;
	}
}
