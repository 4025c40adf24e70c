using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Reads the game's tables, as Unity would load a text asset from Resources.
///
/// File format (the tables ship in src/Resources/ and are copied beside the program):
/// - File: Resources/&lt;path&gt;.csv when the caller passes _split.csv, Resources/&lt;path&gt;.txt when it
///   passes _split.txt; path is the resource path the code names, without extension (for example
///   "Common/Database__Tile"). If that file is missing, the other of .csv/.txt is read.
/// - Separator: a comma for _split.csv, a tab for _split.txt. No quoting or escaping: a cell holds
///   neither the separator nor a newline. Cells are not trimmed.
/// - UTF-8 (a BOM is dropped). Lines end with \n or \r\n; each line is one row. Empty lines at the
///   end of the file are dropped; an empty line elsewhere is a row of one empty cell.
/// - The first headLines lines are a header and are skipped.
/// - Result: db[row][column], row 0 being the first line after the header.
/// </summary>
public static class _Database
{
	public enum _split { csv, txt }

	public static void Read(ref string[][] db, string path, int headLines, _split split)
	{
		string[] lines = File.ReadAllText(File_Path(path, split)).TrimStart('\uFEFF').Replace("\r\n", "\n").Split('\n');

		int end = lines.Length;
		while (end > 0 && lines[end - 1] == string.Empty)
		{
			end--;
		}

		char separator = split == _split.csv ? ',' : '\t';
		List<string[]> rows = new List<string[]>();
		for (int i = headLines; i < end; i++)
		{
			rows.Add(lines[i].Split(separator));
		}
		db = rows.ToArray();
	}

	static string File_Path(string path, _split split)
	{
		string root = Path.Combine(AppContext.BaseDirectory, "Resources", path);
		string file = root + (split == _split.csv ? ".csv" : ".txt");
		if (!File.Exists(file))
		{
			string other = root + (split == _split.csv ? ".txt" : ".csv");
			if (File.Exists(other))
			{
				return other;
			}
		}
		return file;
	}
}
