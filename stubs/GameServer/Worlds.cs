// Stand-in for the game server's creation/world_cloud/*.php scripts: shared worlds. Each upload gets a
// folder <data>/creation/world_cloud/YYYY/MM/DD/hh/mm/N holding the files the game posts (title text,
// screenshot, zip), served back as they are; the searchable record and its ratings are kept in
// <data>/worlds/<world id>.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace GameServer
{
	public class World
	{
		public string Id, Width, Height, Date, Title;
		public List<string> Raters = new List<string>();

		/// <summary>Year, month, day, hour, minute, order: the parts of the id.</summary>
		public int[] Parts() { return Id.Split('_').Select(p => { int n; int.TryParse(p, out n); return n; }).ToArray(); }
		public string Row() { return string.Join("¦", Id, Width, Height, Raters.Count.ToString(), Title); }
	}

	public partial class Server
	{
		const string World_Folder = "creation/world_cloud";

		string World_Record(string id) { return Path.Combine(root, "worlds", id + ".json"); }

		/// <summary>A world folder's full path from "YYYY/MM/DD/hh/mm/N" or "YYYY_MM_DD_hh_mm_N"; null when malformed.</summary>
		string World_Directory(string id)
		{
			string[] parts = id.Split('/', '_');
			if (parts.Length != 6 || !parts.All(p => Regex.IsMatch(p, "^[0-9]{1,4}$"))) return null;
			return Path.Combine(root, World_Folder, Path.Combine(parts));
		}

		/// <summary>The file an upload names ("YYYY/MM/DD/hh/mm/N/name"), inside a folder made by create_directory.</summary>
		string Upload_File(string path)
		{
			int slash = path.LastIndexOf('/');
			if (slash < 0) return null;
			string folder = World_Directory(path.Substring(0, slash));
			string name = path.Substring(slash + 1);
			if (folder == null || !Directory.Exists(folder) || !Regex.IsMatch(name, "^[A-Za-z0-9_\\-][A-Za-z0-9_.\\-]*$")) return null;
			return Path.Combine(folder, name);
		}

		IEnumerable<World> All_Worlds()
		{
			string folder = Path.Combine(root, "worlds");
			if (!Directory.Exists(folder)) yield break;
			foreach (string file in Directory.GetFiles(folder, "*.json"))
				yield return JsonSerializer.Deserialize<World>(File.ReadAllText(file), json);
		}

		/// <summary>Newest first, at most Post__Search__Number__Max; a date part of 0 matches any.</summary>
		string Search(Form form, bool by_Date, bool by_Keyword)
		{
			int max, year, month, day;
			if (!int.TryParse(form["Post__Search__Number__Max"], out max) || max <= 0) max = 100;
			int.TryParse(form["Post__Year"], out year);
			int.TryParse(form["Post__Month"], out month);
			int.TryParse(form["Post__Day"], out day);
			string keyword = form["Post__Keyword"].Trim();
			List<string> rows = All_Worlds()
				.Where(w =>
				{
					int[] p = w.Parts();
					if (by_Date && ((year != 0 && p[0] != year) || (month != 0 && p[1] != month) || (day != 0 && p[2] != day))) return false;
					return !by_Keyword || (w.Title ?? string.Empty).IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0;
				})
				.OrderByDescending(w => w.Parts(), Comparer<int[]>.Create((a, b) =>
				{
					for (int i = 0; i < Math.Min(a.Length, b.Length); i++) if (a[i] != b[i]) return a[i].CompareTo(b[i]);
					return a.Length.CompareTo(b.Length);
				}))
				.Take(max).Select(w => w.Row()).ToList();
			return rows.Count == 0 ? NoData : Reply(Success, rows);
		}

		void World_Routes()
		{
			const string w = World_Folder + "/";

			// A new folder for this minute's next upload; its path is the world's id with '/' for '_'.
			Route(w + "upload__create_directory.php", f =>
			{
				DateTime now = DateTime.Now;
				string minute = now.ToString("yyyy/MM/dd/HH/mm");
				int order = 1;
				while (Directory.Exists(World_Directory(minute + "/" + order))) order++;
				Directory.CreateDirectory(World_Directory(minute + "/" + order));
				return minute + "/" + order;
			});
			Route(w + "upload__txt.php", f =>
			{
				string file = Upload_File(f["Post__Upload_Path"]);
				if (file == null) return null;
				File.WriteAllText(file, f["Post__Upload_Data"]);
				return Success;
			});
			Route(w + "upload__screenshot.php", f => Upload_Bytes(f, "Post__Upload_Snapshot"));
			Route(w + "upload__zip.php", f => Upload_Bytes(f, "Post__Upload_Zip"));

			// The record that makes an uploaded folder searchable; its title is the uploaded text file.
			Route(w + "common/upload__database.php", f =>
			{
				string id = f["Post__World_ID"];
				string folder = World_Directory(id);
				if (folder == null || !Directory.Exists(folder) || id.Contains('/')) return null;
				string title = Directory.GetFiles(folder, "*.txt").Select(File.ReadAllText).FirstOrDefault() ?? string.Empty;
				World world = new World { Id = id, Width = f["Post__Width"], Height = f["Post__Height"], Date = f["Post__DateTime"], Title = title };
				string record = World_Record(id);
				if (File.Exists(record)) world.Raters = JsonSerializer.Deserialize<World>(File.ReadAllText(record), json).Raters;
				Directory.CreateDirectory(Path.GetDirectoryName(record));
				File.WriteAllText(record, JsonSerializer.Serialize(world, json));
				return Success;
			});

			Route(w + "search__standard.php", f => Search(f, false, false));
			Route(w + "search__date.php", f => Search(f, true, false));
			Route(w + "search__keyword.php", f => Search(f, false, true));
			Route(w + "search__date_keyword.php", f => Search(f, true, true));

			// One like per account and world.
			Route(w + "common/download__rate.php", f =>
			{
				string id = f["Post__World_ID"], rater = f["Post__Elvito_ID"];
				if (World_Directory(id) == null || id.Contains('/') || rater.Length == 0 || !File.Exists(World_Record(id))) return Fail;
				World world = JsonSerializer.Deserialize<World>(File.ReadAllText(World_Record(id)), json);
				if (world.Raters.Contains(rater)) return "SameElvitoId";
				world.Raters.Add(rater);
				File.WriteAllText(World_Record(id), JsonSerializer.Serialize(world, json));
				return Success;
			});
		}

		string Upload_Bytes(Form form, string field)
		{
			string file = Upload_File(form["Post__Upload_Path"]);
			byte[] bytes = form.File(field);
			if (file == null || bytes == null) return null;
			File.WriteAllBytes(file, bytes);
			return Success;
		}
	}
}
