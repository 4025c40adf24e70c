/*
 * Queues tile, string-tile, object and tile-state changes per tile id, then folds them into small
 * text files under the auto-save directory. The public Tile__Add/Tile__Remove,
 * Objects__Save/Objects__Remove and Tile_State__Save/Tile_State__Remove methods only append change
 * records to three pending lists, and records for the same id share one entry. _Update clears a
 * shared counter and drains the lists in the order tiles, objects, tile states. Each drain reads
 * the existing file, replays the queued changes in the order they were made, and writes the result
 * back, or deletes the file when nothing is left. Because the counter's limit is 1, one _Update
 * handles at most one file, and the rest wait for later calls. Init has to run before changes are
 * queued, because it sets the add and remove codes that the records are compared against.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Every file written here holds records separated by str_Semicolon, with each record's fields
/// joined by str_Comma, and is read back by splitting on chr_Semicolon and then chr_Comma.
/// </summary>
public class Data__Write : MyBehaviour {

	/// <summary>
	/// Supplies mag.tile.world_Size, whose width decides which rectangles count as full-width rows
	/// in Write__Tile__Add.
	/// </summary>
	public Manager mag;
	/// <summary>
	/// Supplies the file-name heads and the auto-save directory used to build every path.
	/// </summary>
	public Data__Manager data;

	///<summary> 넘버들. </summary>
	public _Number _number = new _Number();
	/// <summary>
	/// global counts files handled in the current _Update across all three lists. type counts files
	/// handled by the current list and sets how many entries are then dropped from its front. max
	/// caps global, so with 1 only one file is handled per _Update.
	/// </summary>
	public class _Number {
		///<summary> 전체 </summary>
		public int global;
		///<summary> 타입 </summary>
		public int type;
		///<summary> 최대 값 - count </summary>
		public readonly int max = 1;
	}
	
	///<summary> 관리. </summary>
	public Type type = new Type();
	/// <summary>
	/// Codes stored in each change record's type field. Records are compared against them with ==,
	/// so Init must assign them distinct values before any record is queued.
	/// </summary>
	public class Type {
		///<summary> 추가. </summary>
		public int add;
		///<summary> 삭제. </summary>
		public int remove;
	}

	///<summary> 쓰기 대기 리스트. </summary>
	public List<Tiles> tiles = new List<Tiles>();
	/// <summary>
	/// Pending object changes, one entry per tile id, drained by Write__Objects.
	/// </summary>
	public List<Objects> objects = new List<Objects>();
	/// <summary>
	/// Pending tile-state changes, one entry per tile id, drained by Write__Tile_State.
	/// </summary>
	public List<Tile_States> tile_States = new List<Tile_States>();
	
	#region 클래스

    /// <summary>
    /// Both calls to Order share one local counter starting at -1, so add and remove are drawn from
    /// the same sequence.
    /// </summary>
    public void Init() {
        int Number = -1;
        Order(ref Number, ref type.add);
        Order(ref Number, ref type.remove);
    }

    /// <summary>
    /// The call order sets priority: tiles claim the single write slot first, then objects, then
    /// tile states. Once one drain has handled a file, global has reached max and the later drains
    /// skip this call.
    /// </summary>
    public void _Update() {
        // 초기화
        Zero(ref _number.global);

        // 변경
        Write__Tile();
        Write__Objects();
        Write__Tile_State();
    }

    #endregion

    #region 경로

    /// <summary>
    /// Area file path for a tile id; both Write__Tile and Write__Objects use it.
    /// </summary>
    string Tile__Area__Path(int Tile_Id) {
        return Tile__Path_(data._key.file.head.area, Tile_Id);
    }

    /// <summary>
    /// State file path, used only by Write__Tile_State.
    /// </summary>
    string Tile__State__Path(int Tile_Id) {
        return Tile__Path_(data._key.file.head.state, Tile_Id);
    }

    /// <summary>
    /// Builds the auto-save directory, a slash, Head, the tile's data_Name and the txt suffix.
    /// Tile_Id indexes _Tile.tiles directly, so it must be a valid index there.
    /// </summary>
    string Tile__Path_(string Head, int Tile_Id) {
        string Path = data.Directory__New(data._key.id.auto_Save);
        Path += str_Symbol_Slash + Head + _Tile.tiles[Tile_Id].data_Name + str_Txt;
        return Path;
    }

    #endregion

    #region 타일

    ///<summary> [write data - 타일] </summary>
    void Write__Tile() {
        // Runs only when something is queued and the shared slot is still free. For the first
        // entry with changes it reads the tile's area file, applies the changes, writes or deletes
        // the file, and then stops.
        if (tiles.Count > 0 && _number.global < _number.max) {
            // type counts the entries handled in this call and later decides how many entries are
            // dropped from the front of tiles.
            Zero(ref _number.type);
            for (int i = 0; i < tiles.Count; i++) {
                // Entries with no change records are skipped and not counted.
                if (tiles[i].tile.Count > 0) {
                    int Id = tiles[i].id;
                    // The tile definition's type chooses the record layout: x,y,w,h rectangles for
                    // plain tiles, x,y,char cells for string tiles.
                    int Type = _Tile.tiles[Id].type;

                    // t_Data stays empty unless the rebuilt list has entries, and an empty t_Data
                    // deletes the file below.
                    string t_Data = string.Empty;
                    string Path = Tile__Area__Path(Id);
                    if (File_Exist(Path)) {
                        string Read = File_Read_Text(Path);
                        // Each semicolon-separated record becomes one comma-split row. For
                        // example, "0,2,10,1;3,4,1,1" gives rows {0,2,10,1} and {3,4,1,1}.
                        string[] sem = String_Resolve(Read, chr_Semicolon);
                        string[][] Tile = new string[sem.Length][];
                        for (int y = 0; y < Tile.Length; y++) {
                            Tile[y] = String_Resolve(sem[y], chr_Comma);
                        }

                        ///<summary> [타일] </summary>
                        if (Type == _Tile.type.tile) {
                            List<__Tile> m_List = new List<__Tile>();
                            for (int y = 0; y < Tile.Length; y++) {
                                m_List.Add(new __Tile());
                                int m_Last = Last(m_List.Count);
                                int Number = 0;
                                // Fields are read in stored order x, y, w, h, advancing Number
                                // after each one.
                                Term_Int_Parse(ref m_List[m_Last].x, Tile[y][Number]); Number++;
                                Term_Int_Parse(ref m_List[m_Last].y, Tile[y][Number]); Number++;
                                Term_Int_Parse(ref m_List[m_Last].w, Tile[y][Number]); Number++;
                                Term_Int_Parse(ref m_List[m_Last].h, Tile[y][Number]); Number++;
                            }

                            Write__Tile__Standard(ref t_Data, ref m_List, i);
                        }

                        ///<summary> [스트링] </summary>
                        else if (Type == _Tile.type._string) {
                            List<__String> m_List = new List<__String>();
                            for (int y = 0; y < Tile.Length; y++) {
                                m_List.Add(new __String());
                                int m_Last = Last(m_List.Count);
                                int Number = 0;
                                Term_Int_Parse(ref m_List[m_Last].x, Tile[y][Number]); Number++;
                                Term_Int_Parse(ref m_List[m_Last].y, Tile[y][Number]); Number++;
                                // The third field is the single character stored for that cell.
                                Set(ref m_List[m_Last]._string, Tile[y][Number]);
                            }

                            Write__Tile__String(ref t_Data, ref m_List, i);
                        }
                    }
                    else {
                        ///<summary> [타일] </summary>
                        if (Type == _Tile.type.tile) {
                            // With no file yet, the changes are applied to an empty list, so only
                            // additions can produce output.
                            List<__Tile> m_List = new List<__Tile>();
                            Write__Tile__Standard(ref t_Data, ref m_List, i);
                        }

                        ///<summary> [스트링] </summary>
                        else if (Type == _Tile.type._string) {
                            List<__String> m_List = new List<__String>();
                            Write__Tile__String(ref t_Data, ref m_List, i);
                        }
                    }

                    // An empty result deletes the file rather than writing it, so a tile whose
                    // cells were all removed leaves no file behind.
                    if (t_Data != string.Empty) File_Write_Text(Path, t_Data);
                    else File_Delete(Path);

                    // With max at 1 this breaks after the first handled entry, and the entries
                    // after it stay queued for later _Update calls.
                    if (Term__Number_Add_Max()) break;
                }
            }

            // 성공 상관없이 지우기
            for (int i = 0; i < _number.type; i++) {
                // Drops the handled entries from the front. Every entry is created together with a
                // change record, so the handled entry is tiles[0]. For example, type 1 removes
                // only that entry, and the Count == 1 case clears the list and ends the loop.
                if (tiles.Count == 1) {
                    tiles.Clear();
                    break;
                }
                
                tiles.RemoveAt(0);
            }
        }
    }

    ///<summary> [write data - 일반 타일] </summary>
    void Write__Tile__Standard(ref string Data, ref List<__Tile> List, int Id) {

        // [변경되는 거 확인]
        for (int y = 0; y < tiles[Id].tile.Count; y++) {

            ///<summary> 추가. </summary>
            if (tiles[Id].tile[y].type == type.add) {
                // Changes are replayed in the order they were queued, so adding and then removing
                // the same cell leaves it absent.
                Write__Tile__Add(ref List, tiles[Id].tile[y].x, tiles[Id].tile[y].y);
            }

            ///<summary> 삭제. </summary>
            else if (tiles[Id].tile[y].type == type.remove) {
                Write__Tile__Remove(ref List, tiles[Id].tile[y].x, tiles[Id].tile[y].y);
            }
        }

        // If every rectangle was removed, Data keeps the empty value passed in and the caller
        // deletes the file.
        if (List.Count > 0) {
            // Each rectangle becomes "x,y,w,h" and the records are joined with semicolons. For
            // example, (0,2,10,1) and (3,4,1,1) give "0,2,10,1;3,4,1,1".
            string[] Write = new string[List.Count];
            for (int i = 0; i < Write.Length; i++) {
                Set(ref Write[i], string.Empty);
                String_Add(ref Write[i], List[i].x.ToString());
                String_Add(ref Write[i], str_Comma);
                String_Add(ref Write[i], List[i].y.ToString());
                String_Add(ref Write[i], str_Comma);
                String_Add(ref Write[i], List[i].w.ToString());
                String_Add(ref Write[i], str_Comma);
                String_Add(ref Write[i], List[i].h.ToString());
            }
            Data = String_Merge(Write, str_Semicolon);
        }
    }

    ///<summary> [write data - 스트링 타일] </summary>
    void Write__Tile__String(ref string Data, ref List<__String> List, int Id) {

        // [변경되는 거 확인]
        for (int y = 0; y < tiles[Id].tile.Count; y++) {

            ///<summary> 추가. </summary>
            if (tiles[Id].tile[y].type == type.add) {
                // Cells are added one character at a time; Write__String__Add ignores strings
                // whose length is not 1.
                Write__String__Add(ref List, tiles[Id].tile[y].x, tiles[Id].tile[y].y, tiles[Id].tile[y]._string);
            }

            ///<summary> 삭제. </summary>
            else if (tiles[Id].tile[y].type == type.remove) {
                Write__String__Remove(ref List, tiles[Id].tile[y].x, tiles[Id].tile[y].y);
            }
        }

        if (List.Count > 0) {
            string[] Write = new string[List.Count];
            for (int i = 0; i < Write.Length; i++) {
                Set(ref Write[i], string.Empty);
                // Each cell is saved as "x,y,char".
                String_Add(ref Write[i], List[i].x.ToString());
                String_Add(ref Write[i], str_Comma);
                String_Add(ref Write[i], List[i].y.ToString());
                String_Add(ref Write[i], str_Comma);
                String_Add(ref Write[i], List[i]._string);
            }
            Data = String_Merge(Write, str_Semicolon);
        }
    }

    ///<summary> [타일 - 추가] </summary>
    void Write__Tile__Add(ref List<__Tile> List, int X, int Y) {
        // Keeps plain-tile cells as a list of rectangles in row-major order and inserts cell
        // (X,Y). It copies every rectangle before and after the cell and joins the cell to any
        // neighbour directly left or right on the same row. If a join happened, it also merges
        // runs of full-width rows into taller rectangles. An empty list just receives a 1x1
        // rectangle.
        if (List.Count > 0) {
            // Index__Y_Start is the last rectangle before the cell that is copied unchanged, and
            // Index__Y_End is the first rectangle after it; -1 means there is none.
            int Index__Y_Start = -1;
            // Despite the names, Index_X_Front holds the rectangle ending just left of X and
            // Index_X_Back the one starting just right of X. t__Index_X_Back and t__Index_X_Front
            // record that each was found.
            int Index_X_Back = -1;
            int Index_X_Front = -1;
            int Index__Y_End = -1;

            bool t__Index__X_Back = false;
            bool t__Index__X_Front = false;
            bool t__Index__Y_Start = false;
            bool t__Index__Y_End = false;

            bool t__Index_X_Back = false;
            bool t__Index_X_Front = false;

            if (X == 0) True(ref t__Index__X_Back);
            if (X == mag.tile.world_Size.width - 1) True(ref t__Index__X_Front);

            if (Y == 0) True(ref t__Index__Y_Start);
            if (Y == mag.tile.world_Size.height - 1) True(ref t__Index__Y_End);

            for (int i = 0; i < List.Count; i++) {
                int g_X = List[i].x;
                int g_Y = List[i].y;
                int g_Width = List[i].w;
                int g_Height = List[i].h;

                // Only rectangles whose rows include Y can contain or touch the cell. g_Y +
                // g_Height - 1 is the last row, so y 2 with h 3 covers rows 2 to 4.
                if (MyExtension.Inside_Equal(Y, g_Y, g_Y + g_Height - 1)) {
                    // A cell already inside a rectangle needs no change, so the list is left as it
                    // is.
                    if (MyExtension.Inside_Equal(X, g_X, g_X + g_Width - 1)) return;
                    // X == g_X + g_Width means the rectangle ends in the column just left of X.
                    // For example, x 0 with w 3 covers columns 0 to 2 and touches X 3.
                    if (X == g_X + g_Width) {
                        Set(ref Index_X_Front, i);
                        True(ref t__Index_X_Back);
                    }
                    // X == g_X - 1 means the rectangle starts in the column just right of X.
                    if (X == g_X - 1) {
                        Set(ref Index_X_Back, i);
                        True(ref t__Index_X_Front);
                    }
                }
                
                // A rectangle counts as before the cell when it starts on an earlier row, or
                // starts on this row and ends more than one column left of X. The same-row left
                // neighbour (X == g_X + g_Width) is excluded, so it is merged rather than copied.
                if (Y > g_Y || (Y >= g_Y && X > g_X + g_Width)) Set(ref Index__Y_Start, i);
            }

            // Scanning backwards leaves Index__Y_End at the first rectangle in list order that
            // starts on a later row, or on this row more than one column right of X. The right
            // neighbour is excluded the same way.
            for (int i = List.Count - 1; i >= 0; i--) {
                int g_X = List[i].x;
                int g_Y = List[i].y;
                int g_Width = List[i].w;
                int g_Height = List[i].h;

                if (Y < g_Y || (Y <= g_Y && X < g_X - 1)) Set(ref Index__Y_End, i);
            }

            List<__Tile> New_List = new List<__Tile>();
            // Exist becomes true only when the cell joins a neighbour, and only then does the
            // full-width row merge below run.
            bool Exist = false;

            // 시작 - 일반
            if (Index__Y_Start != -1 && List.Count > Index__Y_Start) {
                // Copies rectangles 0 through Index__Y_Start unchanged.
                for (int i = 0; i <= Index__Y_Start; i++) Write__Tile__Edit_(ref New_List, List, i);
            }

            // 중간 - 일반
            if (!t__Index_X_Back && !t__Index_X_Front) Write__Tile__Edit_(ref New_List, X, Y, 1, 1);

            // 중간 - 양쪽 병합
            else if (t__Index_X_Back && t__Index_X_Front) {
                True(ref Exist);
                // With both neighbours, the left rectangle grows by the right one's width plus the
                // cell. For example, (0,2,w3) and (4,2,w2) with X 3 become (0,2,w6), always one
                // row high.
                Write__Tile__Edit_(ref New_List, List[Index_X_Front].x, List[Index_X_Front].y, List[Index_X_Front].w + List[Index_X_Back].w + 1, 1);
            }

            // 중간 - 왼쪽 병합
            else if (t__Index_X_Back && !t__Index_X_Front) {
                True(ref Exist);
                // With only a left neighbour, that rectangle grows by one column to cover X.
                Write__Tile__Edit_(ref New_List, List[Index_X_Front].x, List[Index_X_Front].y, List[Index_X_Front].w + 1, 1);
            }

            // 중간 - 오른쪽 병합
            else if (!t__Index_X_Back && t__Index_X_Front) {
                True(ref Exist);
                // With only a right neighbour, that rectangle starts one column earlier and grows
                // by one.
                Write__Tile__Edit_(ref New_List, List[Index_X_Back].x - 1, List[Index_X_Back].y, List[Index_X_Back].w + 1, 1);
            }

            // 끝 - 일반
            if (Index__Y_End != -1 && List.Count > Index__Y_End) {
                // Copies the rectangles from Index__Y_End to the end unchanged.
                for (int i = Index__Y_End; i < List.Count; i++) Write__Tile__Edit_(ref New_List, List, i);
            }

            if (Exist) {

                // New_List becomes the output again, and _copy is walked once, in order, to merge
                // rows.
                List<__Tile> _copy = new List<__Tile>();
                for (int i = 0; i < New_List.Count; i++) _copy.Add(New_List[i]);
                New_List.Clear();

                bool t_Back = false;
                // t_Merge holds two records: the first and the latest row of the current
                // full-width group. Each record stores the _copy index and x, y, w, h at the slots
                // Group, m_X, m_Y, m_W and m_H.
                int[][] t_Merge = new int[2][];
                int Start = 0;
                int End = 0;
                int Group = 0;
                int m_X = 0;
                int m_Y = 0;
                int m_W = 0;
                int m_H = 0;
                int Number = 0;
                // Start and End pick the two record rows. Number is ordered after the five field
                // slots and sizes each record.
                Write__Tile__Add__Merge__Init_1(ref Start, ref End);
                Write__Tile__Add__Merge__Init_2(ref Group, ref m_X, ref m_Y, ref m_W, ref m_H, ref Number);
                for (int i = 0; i < t_Merge.Length; i++) t_Merge[i] = new int[Number];

                // [세로 넓이일 때, 병합 확인] - 상하 병합 안함, 무한대 병합
                for (int i = 0; i < _copy.Count; i++) {
                    int __x = _copy[i].x;
                    int __y = _copy[i].y;
                    int __w = _copy[i].w;
                    int __h = _copy[i].h;

                    bool merge_range = false;
                    // A row can be merged only when it starts at column 0 and spans the whole
                    // world width.
                    if (__x == 0 && __w == mag.tile.world_Size.width) True(ref merge_range);

                    if (merge_range) {
                        // A full-width row that does not begin right where the group ends (End.y +
                        // End.h) closes the group before opening a new one.
                        if (t_Back && __y != t_Merge[End][m_Y] + t_Merge[End][m_H]) {
                            False(ref t_Back);
                            // Different Group indexes mean at least two rows were collected, and
                            // they are written as one rectangle; otherwise the single row is
                            // copied as it is.
                            if (t_Merge[Start][Group] != t_Merge[End][Group]) Write__Tile__Add__Merge(ref New_List, t_Merge, Start, End, m_X, m_Y, m_W, m_H);
                            else Write__Tile__Edit_(ref New_List, _copy, t_Merge[Start][Group]);
                        }
                        // The first full-width row opens a group. Following full-width rows that
                        // lie directly below only move its End record forward.
                        if (!t_Back) {
                            True(ref t_Back);

                            t_Merge[Start][Group] = i;
                            t_Merge[Start][m_X] = __x;
                            t_Merge[Start][m_Y] = __y;
                            t_Merge[Start][m_W] = __w;
                            t_Merge[Start][m_H] = __h;

                            t_Merge[End][Group] = i;
                            t_Merge[End][m_X] = __x;
                            t_Merge[End][m_Y] = __y;
                            t_Merge[End][m_W] = __w;
                            t_Merge[End][m_H] = __h;
                        }
                        else {
                            t_Merge[End][Group] = i;
                            t_Merge[End][m_X] = __x;
                            t_Merge[End][m_Y] = __y;
                            t_Merge[End][m_W] = __w;
                            t_Merge[End][m_H] = __h;
                        }

                        // The last element flushes an open group, since no later row will close
                        // it.
                        if (i >= _copy.Count - 1) {
                            if (t_Merge[Start][Group] != t_Merge[End][Group]) Write__Tile__Add__Merge(ref New_List, t_Merge, Start, End, m_X, m_Y, m_W, m_H);
                            else Write__Tile__Edit_(ref New_List, _copy, i);
                        }
                    }
                    else if (t_Back) {
                        // A row that is not full-width closes the open group, which is written
                        // before this row so the list order is kept.
                        False(ref t_Back);
                        if (t_Merge[Start][Group] != t_Merge[End][Group]) Write__Tile__Add__Merge(ref New_List, t_Merge, Start, End, m_X, m_Y, m_W, m_H);
                        else Write__Tile__Edit_(ref New_List, _copy, t_Merge[Start][Group]);
                        Write__Tile__Edit_(ref New_List, _copy, i);
                    }
                    else Write__Tile__Edit_(ref New_List, _copy, i);
                }
            }

            // The caller's list object is refilled with the rebuilt rectangles rather than
            // replaced.
            List.Clear();
            for (int i = 0; i < New_List.Count; i++) List.Add(New_List[i]);
        }
        else Write__Tile__Edit_(ref List, X, Y, 1, 1);
    }

    /// <summary>
    /// Numbers Start and End from a counter starting at -1; they index the two rows of t_Merge.
    /// </summary>
    void Write__Tile__Add__Merge__Init_1(ref int Start, ref int End) {
        int Number = -1;
        Order(ref Number, ref Start);
        Order(ref Number, ref End);
    }

    /// <summary>
    /// Numbers the record slots Group, X, Y, W and H, then Number, from one counter, so Number
    /// follows the last slot and is used as the record length.
    /// </summary>
    void Write__Tile__Add__Merge__Init_2(ref int Group, ref int X, ref int Y, ref int W, ref int H, ref int Number) {
        int Num = -1;
        Order(ref Num, ref Group);
        Order(ref Num, ref X);
        Order(ref Num, ref Y);
        Order(ref Num, ref W);
        Order(ref Num, ref H);
        Order(ref Num, ref Number);
    }

    /// <summary>
    /// X, Y, W and H here are slot indexes into a record, not coordinates. The height runs from the
    /// first row's top to the last row's bottom. For example, rows at y 3 (h 1) and y 4 (h 2) give
    /// 4 + 2 - 3 = 3, written as (Start.x, 3, Start.w, 3).
    /// </summary>
    void Write__Tile__Add__Merge(ref List<__Tile> List, int[][] Merge, int Start, int End, int X, int Y, int W, int H) {
        int _W = Merge[End][Y] + Merge[End][H] - Merge[Start][Y];
        Write__Tile__Edit_(ref List, Merge[Start][X], Merge[Start][Y], Merge[Start][W], _W);
    }

    ///<summary> [타일 - 삭제] </summary>
    void Write__Tile__Remove(ref List<__Tile> List, int X, int Y) {
        // Removes cell (X,Y) from the first rectangle that contains it by cutting that rectangle
        // into up to four pieces. The pieces are the rows above, the part of row Y left of X, the
        // part right of X, and the rows below. All other rectangles are copied in place around
        // them.
        if (List.Count > 0) {
            // Index is the containing rectangle. The Tx flags say X is on its left or right edge,
            // and the Ty flags say Y is its top or bottom row.
            int Index = -1;
            bool Back = false;
            bool Front = false;
            bool Tx_Back = false;
            bool Tx_Front = false;
            bool Ty_Back = false;
            bool Ty_Front = false;

            int x_Back = 0;
            int y_Back = 0;
            int x_Width = 0;
            int y_Height = 0;

            // 타일 확인
            for (int i = 0; i < List.Count; i++) {
                // These take each visited rectangle's values, so after the break they describe the
                // containing rectangle.
                Set(ref x_Back, List[i].x);
                Set(ref y_Back, List[i].y);
                Set(ref x_Width, List[i].w);
                Set(ref y_Height, List[i].h);

                if (MyExtension.Inside_Equal(X, List[i].x, List[i].x + List[i].w - 1) && MyExtension.Inside_Equal(Y, List[i].y, List[i].y + List[i].h - 1)) {
                    Set(ref Index, i);

                    if (i == 0) True(ref Back);
                    if (i == Last(List.Count)) True(ref Front);

                    if (X == List[i].x) True(ref Tx_Back);
                    if (X == List[i].x + List[i].w - 1) True(ref Tx_Front);
                    if (Y == List[i].y) True(ref Ty_Back);
                    if (Y == List[i].y + List[i].h - 1) True(ref Ty_Front);

                    break;
                }
            }

            // A cell not covered by any rectangle needs no change.
            if (Index == -1) return;

            // 파일 지우기
            if (Term__Write__Tile__Remove__File_Delete(List.Count, Ty_Back, Ty_Front, Tx_Back, Tx_Front)) List.Clear();
            else {
                // A 1x1 rectangle among others reaches this branch and contributes no piece, so it
                // simply disappears.
                List<__Tile> New_List = new List<__Tile>();

                // 시작 일반
                if (!Back && Index > 0) {
                    for (int i = 0; i < Index; i++) Write__Tile__Edit_(ref New_List, List, i);
                }

                // 시작 높이 삭제
                if (!Ty_Back) {
                    // The rows above Y keep the full width. For example, y 2 with h 3 and Y 3
                    // gives a height of 1.
                    int _H = Y - List[Index].y;
                    Write__Tile__Edit_(ref New_List, x_Back, y_Back, x_Width, _H);
                }

                // 중간 분리
                if (!Tx_Back && !Tx_Front) {
                    // When X is strictly inside, the left piece has width X - x_Back and the right
                    // piece starts at X + 1 with the rest. For example, x 0 with w 10 and X 4
                    // gives widths 4 and 5.
                    int W_Back = X - x_Back;
                    Write__Tile__Edit_(ref New_List, x_Back, Y, W_Back, 1);
                    Write__Tile__Edit_(ref New_List, X + 1, Y, x_Width - W_Back - 1, 1);
                }

                // 중간 왼쪽 넓이 삭제
                else if (!Tx_Back && Tx_Front) Write__Tile__Edit_(ref New_List, x_Back, Y, x_Width - 1, 1);

                // 중간 오른쪽 넓이 삭제
                else if (Tx_Back && !Tx_Front) Write__Tile__Edit_(ref New_List, x_Back + 1, Y, x_Width - 1, 1);

                // 끝 높이 삭제
                if (!Ty_Front) {
                    // The rows below Y start at Y + 1. For example, y 2, h 3 and Y 3 give a piece
                    // starting at row 4 with height 3 + 2 - 4 = 1.
                    int _1Y = Y + 1;
                    int _H = y_Height + y_Back - _1Y;
                    Write__Tile__Edit_(ref New_List, x_Back, _1Y, x_Width, _H);
                }

                // 끝 일반
                if (!Front && Index + 1 < List.Count) {
                    // Copies the rectangles after the cut one, keeping their order.
                    for (int i = Index + 1; i < List.Count; i++) Write__Tile__Edit_(ref New_List, List, i);
                }

                List.Clear();
                for (int i = 0; i < New_List.Count; i++) List.Add(New_List[i]);
            }
        }
    }

    /// <summary>
    /// True only when the list holds a single rectangle and the cell lies on all four of its edges,
    /// which makes it 1x1; the list can then be cleared at once.
    /// </summary>
    bool Term__Write__Tile__Remove__File_Delete(int Group_Number, bool Y_Start, bool Y_End, bool X_Start, bool X_End) {
        if (Group_Number <= 1 && Y_Start && Y_End && X_Start && X_End) return true;
        return false;
    }

    ///<summary> [타일 리스트 배분 - 개별] </summary>
    void Write__Tile__Edit_(ref List<__Tile> List, int X, int Y, int W, int H) {
        // Appends a new rectangle; Last(List.Count) is used as the index of that new entry.
        List.Add(new __Tile());
        int Last_Count = Last(List.Count);
        Set(ref List[Last_Count].x, X);
        Set(ref List[Last_Count].y, Y);
        Set(ref List[Last_Count].w, W);
        Set(ref List[Last_Count].h, H);
    }

    ///<summary> [타일 리스트 배분 - 리스트] </summary>
    void Write__Tile__Edit_(ref List<__Tile> List_1, List<__Tile> List_2, int Id) {
        // Appends a fresh __Tile holding List_2[Id]'s values, so later edits to one list's
        // rectangles do not touch the other's.
        List_1.Add(new __Tile());
        int Last_Count = Last(List_1.Count);
        Set(ref List_1[Last_Count].x, List_2[Id].x);
        Set(ref List_1[Last_Count].y, List_2[Id].y);
        Set(ref List_1[Last_Count].w, List_2[Id].w);
        Set(ref List_1[Last_Count].h, List_2[Id].h);
    }

    ///<summary> 타일 넘버. </summary>
    class __Tile {
        /// <summary>
        /// Column x and row y of the top-left cell, with width w and height h counted in cells.
        /// </summary>
        public int x; public int y;
        public int w; public int h;
    }

    #endregion

    #region 스트링

    ///<summary> [스트링 - 추가] </summary>
    void Write__String__Add(ref List<__String> List, int X, int Y, string String = "") {
        // Only single-character strings are stored; the default empty string and longer strings
        // are ignored.
        if (String.Length != 1) return;

        if (List.Count > 0) {
            // [같은 거 변경 확인]
            for (int i = 0; i < List.Count; i++) {
                // An existing cell at the same position just takes the new character, so positions
                // stay unique.
                if (List[i].x == X && List[i].y == Y) {
                    Set(ref List[i]._string, String);
                    return;
                }
            }

            // [확인]
            int Back = -1;
            // Back ends as the last cell before (X,Y) in row-major order (an earlier row, or the
            // same row with a smaller x). Front is the first cell after it, and the loop stops
            // there.
            int Front = -1;
            for (int i = 0; i < List.Count; i++) {
                if (Term__Group__Back(X, Y, List[i].x, List[i].y)) Set(ref Back, i);
                if (Term__Group__Front(X, Y, List[i].x, List[i].y)) {
                    Set(ref Front, i);
                    break;
                }
            }

            // [리스트 분리 및 추가]
            List<__String> New_List = new List<__String>();

            // 앞쪽
            if (Back != -1) {
                // The list is rebuilt as the cells up to Back, the new cell, then the cells from
                // Front on. For example, (1,0),(3,0),(0,1) plus (2,0) gives Back 0 and Front 1,
                // producing (1,0),(2,0),(3,0),(0,1).
                for (int i = 0; i <= Back; i++) Write__String__Add_(ref New_List, List, i);
            }

            // 중간
            Write__String__Add_(ref New_List, X, Y, String);

            // 뒤쪽
            if (Front != -1) {
                for (int i = Front; i < List.Count; i++) Write__String__Add_(ref New_List, List, i);
            }
            
            List.Clear();
            for (int i = 0; i < New_List.Count; i++) List.Add(New_List[i]);
        }
        else Write__String__Add_(ref List, X, Y, String);
    }

    ///<summary> 스트링 - 일반. </summary>
    void Write__String__Add_(ref List<__String> List, int X, int Y, string String) {
        // Appends one cell; Last(List.Count) is used as its index.
        List.Add(new __String());
        int Last_Count = Last(List.Count);
        Set(ref List[Last_Count].x, X);
        Set(ref List[Last_Count].y, Y);
        Set(ref List[Last_Count]._string, String);
    }

    ///<summary> [스트링 리스트 배분 - 리스트] </summary>
    void Write__String__Add_(ref List<__String> List_1, List<__String> List_2, int Id) {
        // Copies List_2[Id] into a fresh entry at the end of List_1.
        List_1.Add(new __String());
        int Last_Count = Last(List_1.Count);
        Set(ref List_1[Last_Count].x, List_2[Id].x);
        Set(ref List_1[Last_Count].y, List_2[Id].y);
        Set(ref List_1[Last_Count]._string, List_2[Id]._string);
    }

    ///<summary> [스트링 - 제거] </summary>
    void Write__String__Remove(ref List<__String> List, int X, int Y) {
        if (List.Count > 0) {
            for (int i = 0; i < List.Count; i++) {
                // Positions are unique, so the first match is the only one; a position that is not
                // found leaves the list unchanged.
                if (List[i].x == X && List[i].y == Y) {

                    // 1개만 있다면 그냥 제거
                    if (List.Count == 1) List.Clear();

                    // 다수가 존재하면 해당 번호 제거
                    else List.RemoveAt(i);
                    return;
                }
            }
        }
    }

    ///<summary> 스트링 넘버. </summary>
    class __String {
        /// <summary>
        /// Cell position and the single character stored there.
        /// </summary>
        public int x; public int y;
        public string _string;
    }

    #endregion

    #region 오브젝트

    /// <summary>
    /// Works the same way as Write__Tile, but the records are objects stored as x,y,direction at
    /// the tile id's area path.
    /// </summary>
    void Write__Objects() {
        // Shares the per-call limit with the tile drain, so this handles a file only when no tile
        // file was handled earlier in the same _Update.
        if (objects.Count > 0 && _number.global < _number.max) {
            Zero(ref _number.type);
            for (int i = 0; i < objects.Count; i++) {
                if (objects[i]._object.Count > 0) {
                    int Id = objects[i].id;
                    string c_Data = string.Empty;
                    string Path = Tile__Area__Path(Id);
                    
                    // An entry's index in m_List is its object id: Write__Objects__Add and
                    // Write__Objects__Remove address entries by object_Id.
                    List<__Objects> m_List = new List<__Objects>();
                    if (File_Exist(Path)) {
                        string Read = File_Read_Text(Path);
                        string[] sem = String_Resolve(Read, chr_Semicolon);
                        string[][] m_Data = new string[sem.Length][];
                        for (int y = 0; y < m_Data.Length; y++) {
                            m_Data[y] = String_Resolve(sem[y], chr_Comma);
                        }

                        for (int y = 0; y < m_Data.Length; y++) {
                            m_List.Add(new __Objects());
                            int m_Last = Last(m_List.Count);
                            int Number = 0;
                            Term_Int_Parse(ref m_List[m_Last].x, m_Data[y][Number]); Number++;
                            Term_Int_Parse(ref m_List[m_Last].y, m_Data[y][Number]); Number++;
                            Term_Int_Parse(ref m_List[m_Last].direction, m_Data[y][Number]); Number++;
                        }
                    }

                    // Applies this entry's queued object changes in order and serializes the
                    // result into c_Data.
                    Write__Objects_(ref c_Data, ref m_List, i);

                    if (c_Data != string.Empty) File_Write_Text(Path, c_Data);
                    else File_Delete(Path);

                    // Stops after the first handled entry.
                    if (Term__Number_Add_Max()) break;
                }
            }

            // 성공 상관없이 지우기
            for (int i = 0; i < _number.type; i++) {
                // Drops the handled entries from the front, as Write__Tile does.
                if (objects.Count == 1) {
                    objects.Clear();
                    break;
                }
                
                objects.RemoveAt(0);
            }
        }
    }

    ///<summary> [write data - 오브젝트] </summary>
    void Write__Objects_(ref string Data, ref List<__Objects> List, int Id) {
        for (int i = 0; i < objects[Id]._object.Count; i++) {

            ///<summary> 추가. </summary>
            if (objects[Id]._object[i].type == type.add) {
                // Position and direction replace or append the entry at object_Id.
                Write__Objects__Add(ref List, objects[Id]._object[i].object_Id, objects[Id]._object[i].position, objects[Id]._object[i].direction);
            }

            ///<summary> 삭제. </summary>
            else if (objects[Id]._object[i].type == type.remove) {
                Write__Objects__Remove(ref List, objects[Id]._object[i].object_Id);
            }
        }

        // Records are written in list order, so an object's id equals its record index in the
        // file.
        if (List.Count > 0) {
            string[] Write = new string[List.Count];
            for (int i = 0; i < Write.Length; i++) {
                Set(ref Write[i], string.Empty);
                String_Add(ref Write[i], List[i].x.ToString());
                String_Add(ref Write[i], str_Comma);
                String_Add(ref Write[i], List[i].y.ToString());
                String_Add(ref Write[i], str_Comma);
                String_Add(ref Write[i], List[i].direction.ToString());
            }
            Data = String_Merge(Write, str_Semicolon);
        }
    }


    ///<summary> [타일 - 추가] 해당 번호에 맞춤형으로 배치해주기. </summary>
    void Write__Objects__Add(ref List<__Objects> List, int Object_Id, Vector2 Position, int Direction) {
        // An id inside the list overwrites that slot, an id equal to Count appends, and a larger
        // id is ignored. For example, with 3 entries, ids 0 to 2 overwrite, 3 appends and 5 does
        // nothing.
        if (List.Count > Object_Id) Write__Objects__Add_(ref List, Object_Id, Position, Direction);
        else if (List.Count == Object_Id) {
            List.Add(new __Objects());
            int Id = Last(List.Count);
            Write__Objects__Add_(ref List, Id, Position, Direction);
        }
    }

    ///<summary> [오브젝트 - 추가] </summary> 추가하기.
    void Write__Objects__Add_(ref List<__Objects> List, int Id, Vector2 Position, int Direction) {
        // The float position is cast to int, which truncates toward zero: 2.7 becomes 2 and -0.5
        // becomes 0.
        Set(ref List[Id].x, (int)Position.x);
        Set(ref List[Id].y, (int)Position.y);
        Set(ref List[Id].direction, Direction);
    }


    ///<summary> [타일 - 제거] </summary>
    void Write__Objects__Remove(ref List<__Objects> List, int Object_Id) {
        // An out-of-range id is ignored. RemoveAt shifts every later entry down one, so objects
        // after it end up one id lower in the saved file.
        if (List.Count > 0 && List.Count > Object_Id) {

            // 1개만 있다면 그냥 제거
            if (List.Count == 1) List.Clear();

            // 다수가 존재하면 해당 번호 제거
            else List.RemoveAt(Object_Id);
        }
    }

    ///<summary> 오브젝트 넘버. </summary>
    class __Objects {
        /// <summary>
        /// Stored position and direction of one object.
        /// </summary>
        public int x; public int y;
        public int direction;
    }

    #endregion

    #region 타일 상태

    void Write__Tile_State() {
        // Works the same way as the tile and object drains, using the state file path and
        // x,y,state,direction records.
        if (tile_States.Count > 0 && _number.global < _number.max) {
            Zero(ref _number.type);
            for (int i = 0; i < tile_States.Count; i++) {
                if (tile_States[i].tile_State.Count > 0) {
                    int Id = tile_States[i].id;
                    string c_Data = string.Empty;
                    string Path = Tile__State__Path(Id);

                    List<__Tile_State> m_List = new List<__Tile_State>();
                    if (File_Exist(Path)) {
                        string Read = File_Read_Text(Path);
                        string[] sem = String_Resolve(Read, chr_Semicolon);
                        string[][] m_Data = new string[sem.Length][];
                        for (int y = 0; y < m_Data.Length; y++) {
                            m_Data[y] = String_Resolve(sem[y], chr_Comma);
                        }

                        for (int y = 0; y < m_Data.Length; y++) {
                            m_List.Add(new __Tile_State());
                            int m_Last = Last(m_List.Count);
                            int Number = 0;
                            // Fields are read in stored order x, y, state, direction.
                            Term_Int_Parse(ref m_List[m_Last].x, m_Data[y][Number]); Number++;
                            Term_Int_Parse(ref m_List[m_Last].y, m_Data[y][Number]); Number++;
                            Term_Int_Parse(ref m_List[m_Last].state, m_Data[y][Number]); Number++;
                            Term_Int_Parse(ref m_List[m_Last].direction, m_Data[y][Number]); Number++;
                        }
                    }

                    Write__Tile_State_(ref c_Data, ref m_List, i);

                    if (c_Data != string.Empty) File_Write_Text(Path, c_Data);
                    else File_Delete(Path);

                    if (Term__Number_Add_Max()) break;
                }
            }

            // 성공 상관없이 지우기
            for (int i = 0; i < _number.type; i++) {
                if (tile_States.Count == 1) {
                    tile_States.Clear();
                    break;
                }
                
                tile_States.RemoveAt(0);
            }
        }
    }

    ///<summary> [write data - 타일 상태] </summary>
    void Write__Tile_State_(ref string Data, ref List<__Tile_State> List, int Id) {

        // [변경되는 거 확인]
        for (int i = 0; i < tile_States[Id].tile_State.Count; i++) {

            ///<summary> 추가. </summary>
            if (tile_States[Id].tile_State[i].type == type.add) {
                // Adding at an existing position replaces its state and direction; otherwise the
                // cell is inserted in row-major order.
                Write__Tile_State__Add(ref List, tile_States[Id].tile_State[i].x, tile_States[Id].tile_State[i].y,
                    tile_States[Id].tile_State[i].state, tile_States[Id].tile_State[i].direction);
            }

            ///<summary> 삭제. </summary>
            else if (tile_States[Id].tile_State[i].type == type.remove) {
                Write__Tile_State__Remove(ref List, tile_States[Id].tile_State[i].x, tile_States[Id].tile_State[i].y);
            }
        }

        // Each cell is saved as "x,y,state,direction"; an empty list leaves c_Data empty, and the
        // file is then deleted.
        if (List.Count > 0) {
            string[] Write = new string[List.Count];
            for (int i = 0; i < Write.Length; i++) {
                Set(ref Write[i], string.Empty);
                String_Add(ref Write[i], List[i].x.ToString());
                String_Add(ref Write[i], str_Comma);
                String_Add(ref Write[i], List[i].y.ToString());
                String_Add(ref Write[i], str_Comma);
                String_Add(ref Write[i], List[i].state.ToString());
                String_Add(ref Write[i], str_Comma);
                String_Add(ref Write[i], List[i].direction.ToString());
            }
            Data = String_Merge(Write, str_Semicolon);
        }
    }


    ///<summary> [타일 - 추가] </summary>
    void Write__Tile_State__Add(ref List<__Tile_State> List, int X, int Y, int State, int Direction) {
        // Inserts the same way as Write__String__Add, without the single-character check.
        if (List.Count > 0) {
            // [같은 거 변경 확인]
            for (int i = 0; i < List.Count; i++) {
                if (List[i].x == X && List[i].y == Y) {
                    Set(ref List[i].state, State);
                    Set(ref List[i].direction, Direction);
                    return;
                }
            }

            // [확인]
            int Back = -1;
            // Back and Front are found as in Write__String__Add, keeping the list in row-major
            // order.
            int Front = -1;
            for (int i = 0; i < List.Count; i++) {
                if (Term__Group__Back(X, Y, List[i].x, List[i].y)) Set(ref Back, i);
                if (Term__Group__Front(X, Y, List[i].x, List[i].y)) {
                    Set(ref Front, i);
                    break;
                }
            }

            // [리스트 분리 및 추가]
            List<__Tile_State> New_List = new List<__Tile_State>();

            // 앞쪽
            if (Back != -1) {
                for (int i = 0; i <= Back; i++) Write__Tile_State__Add_(ref New_List, List, i);
            }

            // 중간
            Write__Tile_State__Add_(ref New_List, X, Y, State, Direction);

            // 뒤쪽
            if (Front != -1) {
                for (int i = Front; i < List.Count; i++) Write__Tile_State__Add_(ref New_List, List, i);
            }

            List.Clear();
            for (int i = 0; i < New_List.Count; i++) List.Add(New_List[i]);
        }
        else Write__Tile_State__Add_(ref List, X, Y, State, Direction);
    }

    ///<summary> 타일 상태 - 일반. </summary>
    void Write__Tile_State__Add_(ref List<__Tile_State> List, int X, int Y, int State, int Direction) {
        // Appends one state cell; Last(List.Count) is used as its index.
        List.Add(new __Tile_State());
        int Last_Count = Last(List.Count);
        Set(ref List[Last_Count].x, X);
        Set(ref List[Last_Count].y, Y);
        Set(ref List[Last_Count].state, State);
        Set(ref List[Last_Count].direction, Direction);
    }

    ///<summary> [타일 상태 리스트 배분 - 리스트] </summary>
    void Write__Tile_State__Add_(ref List<__Tile_State> List_1, List<__Tile_State> List_2, int Id) {
        // Copies List_2[Id] into a fresh entry at the end of List_1.
        List_1.Add(new __Tile_State());
        int Last_Count = Last(List_1.Count);
        Set(ref List_1[Last_Count].x, List_2[Id].x);
        Set(ref List_1[Last_Count].y, List_2[Id].y);
        Set(ref List_1[Last_Count].state, List_2[Id].state);
        Set(ref List_1[Last_Count].direction, List_2[Id].direction);
    }

    ///<summary> [타일 - 제거] </summary>
    void Write__Tile_State__Remove(ref List<__Tile_State> List, int X, int Y) {
        if (List.Count > 0) {
            for (int i = 0; i < List.Count; i++) {
                // Removes the cell at (X,Y) if it is present; a position that is not found leaves
                // the list as it is.
                if (List[i].x == X && List[i].y == Y) {

                    // 1개만 있다면 그냥 제거
                    if (List.Count == 1) List.Clear();

                    // 다수가 존재하면 해당 번호 제거
                    else List.RemoveAt(i);
                    return;
                }
            }
        }
    }

    ///<summary> 타일 상태 넘버. </summary>
    class __Tile_State {
        public int x; public int y;
        public int state; public int direction;
    }

    #endregion

    #region 기타 함수

    ///<summary> [관련 - 최대 수에 추가] 해당 번호가 최대 수에 도달하는지에 대한 여부도 확인. </summary>
    bool Term__Number_Add_Max() {
        // Both counters move together: global for the whole _Update, and type for the current
        // list's cleanup.
        _number.global++;
        _number.type++;

        // With max at 1, this is true after the first handled entry.
        if (_number.global >= _number.max) return true;
        return false;
    }

    ///<summary> [관련 - 위치 확인] 뒤쪽. </summary>
    bool Term__Group__Back(int X, int Y, int Group_X, int Group_Y) {
        // Uses row-major order: a group is before (X,Y) if it lies on an earlier row, or on the
        // same row at a smaller x. Equal positions are neither before nor after.
        if (Group_Y < Y) return true;
        else if (Group_Y == Y && Group_X < X) return true;
        return false;
    }

    ///<summary> [관련 - 위치 확인] 앞쪽. </summary>
    bool Term__Group__Front(int X, int Y, int Group_X, int Group_Y) {
        // Mirrors Term__Group__Back: true for the same row at a larger x, or any later row.
        if (Group_Y == Y && Group_X > X) return true;
        else if (Group_Y > Y) return true;
        return false;
    }

    #endregion

    #region 리스트 처리

    ///<summary> [관련 - 쓰기 리스트 확인 및 만들기] 타일. </summary>
    void Tile__Check_In_List(ref int Id_First, int Tile_Id) {
        // Finds the pending entry for Tile_Id or appends a new one, returning its index in
        // Id_First. The same id therefore shares one entry, and all its changes are written in one
        // pass.
        if (tiles.Count > 0) {
            for (int i = 0; i < tiles.Count; i++) {
                if (tiles[i].id == Tile_Id) {
                    Set(ref Id_First, i);
                    return;
                }
            }
        }

        ///<summary> 값 추가. </summary>
        tiles.Add(new Tiles());
        Set(ref Id_First, tiles.Count - 1);
        tiles[Id_First] = new Tiles();
    }

    ///<summary> 타일을 작성하는 새로운 리스트 형태. </summary>
    public class Tiles {
        /// <summary>
        /// Tile id whose file this entry rewrites; callers set it after the lookup, since a new
        /// entry starts at 0.
        /// </summary>
        public int id;
        /// <summary>
        /// Change records in the order they were queued.
        /// </summary>
        public List<Tile> tile = new List<Tile>();
    }
    public class Tile {
        /// <summary>
        /// Holds type.add or type.remove.
        /// </summary>
        public int type;
        public int x; public int y;
        /// <summary>
        /// Character for a string tile; left unset for removals.
        /// </summary>
        public string _string;
    }

    ///<summary> [타일 - 제거] </summary>
    public void Tile__Remove(int Tile_Id, int X, int Y) {
        // Queues removal of cell (X,Y) for Tile_Id; it takes effect the next time that tile's file
        // is written.
        int Id = 0;
        Tile__Check_In_List(ref Id, Tile_Id);
        Set(ref tiles[Id].id, Tile_Id);
        tiles[Id].tile.Add(new Tile());

        int tile_Count = tiles[Id].tile.Count - 1;
        tiles[Id].tile[tile_Count] = new Tile();
        Set(ref tiles[Id].tile[tile_Count].type, type.remove);
        Set(ref tiles[Id].tile[tile_Count].x, X);
        Set(ref tiles[Id].tile[tile_Count].y, Y);
    }

    ///<summary> [타일 - 추가] 문자 멀티타일도 포함. </summary>
    public void Tile__Add(int Tile_Id, int X, int Y, string String = "") {
        // Queues an addition. String is used only by string tiles, which keep one-character values
        // only.
        int Id = 0;
        Tile__Check_In_List(ref Id, Tile_Id);
        Set(ref tiles[Id].id, Tile_Id);
        tiles[Id].tile.Add(new Tile());

        int tile_Count = tiles[Id].tile.Count - 1;
        tiles[Id].tile[tile_Count] = new Tile();
        Set(ref tiles[Id].tile[tile_Count].type, type.add);
        Set(ref tiles[Id].tile[tile_Count].x, X);
        Set(ref tiles[Id].tile[tile_Count].y, Y);
        Set(ref tiles[Id].tile[tile_Count]._string, String);
    }

    ///<summary> [관련 - 쓰기 리스트 확인 및 만들기] 오브젝트. </summary>
    void Objects__Check_In_List(ref int Id_First, int Tile_Id) {
        // Same lookup as Tile__Check_In_List, over the object queue.
        if (objects.Count > 0) {
            for (int i = 0; i < objects.Count; i++) {
                if (objects[i].id == Tile_Id) {
                    Set(ref Id_First, i);
                    return;
                }
            }
        }

        ///<summary> 값 추가. </summary>
        objects.Add(new Objects());
        Set(ref Id_First, objects.Count - 1);
        objects[Id_First] = new Objects();
    }

    ///<summary> 오브젝트를 작성하는 새로운 리스트 형태. </summary>
    public class Objects {
        /// <summary>
        /// Tile id whose object file this entry rewrites.
        /// </summary>
        public int id;
        public List<_Object> _object = new List<_Object>();
    }
    public class _Object {
        /// <summary>
        /// Holds type.add or type.remove; position and direction are used only for additions.
        /// </summary>
        public int type;
        /// <summary>
        /// Index of the object's record in the file.
        /// </summary>
        public int object_Id;
        public Vector2 position;
        public int direction;
    }

    ///<summary> [타일 - 제거] </summary>
    public void Objects__Remove(int Object_Id, int Tile_Id) {
        // Queues removal of object Object_Id from Tile_Id's file; when applied, later objects
        // shift down one index.
        int Id = 0;
        Objects__Check_In_List(ref Id, Tile_Id);
        Set(ref objects[Id].id, Tile_Id);

        objects[Id]._object.Add(new _Object());
        int _Object_Count = objects[Id]._object.Count - 1;
        objects[Id]._object[_Object_Count] = new _Object();
        Set(ref objects[Id]._object[_Object_Count].type, type.remove);
        Set(ref objects[Id]._object[_Object_Count].object_Id, Object_Id);
    }

    ///<summary> [타일 - 추가] </summary>
    public void Objects__Save(int Object_Id, int Tile_Id, Vector2 Position, int Direction) {
        // Queues storing object Object_Id, which overwrites or appends within the limits
        // Write__Objects__Add allows.
        int Id = 0;
        Objects__Check_In_List(ref Id, Tile_Id);
        Set(ref objects[Id].id, Tile_Id);

        objects[Id]._object.Add(new _Object());
        int _Object_Count = objects[Id]._object.Count - 1;
        objects[Id]._object[_Object_Count] = new _Object();
        Set(ref objects[Id]._object[_Object_Count].type, type.add);
        Set(ref objects[Id]._object[_Object_Count].object_Id, Object_Id);
        Set(ref objects[Id]._object[_Object_Count].position, Position);
        Set(ref objects[Id]._object[_Object_Count].direction, Direction);
    }

    ///<summary> [관련 - 쓰기 리스트 확인 및 만들기] 타일 상태. </summary>
    void Tile_State__Check_In_List(ref int Id_First, int Tile_Id) {
        // Same lookup as Tile__Check_In_List, over the tile-state queue.
        if (tile_States.Count > 0) {
            for (int i = 0; i < tile_States.Count; i++) {
                if (tile_States[i].id == Tile_Id) {
                    Set(ref Id_First, i);
                    return;
                }
            }
        }

        ///<summary> 값 추가. </summary>
        tile_States.Add(new Tile_States());
        Set(ref Id_First, tile_States.Count - 1);
        tile_States[Id_First] = new Tile_States();
    }

    ///<summary> 타일 상태를 작성하는 새로운 리스트 형태. </summary>
    public class Tile_States {
        /// <summary>
        /// Tile id whose state file this entry rewrites.
        /// </summary>
        public int id;
        public List<Tile_State> tile_State = new List<Tile_State>();
    }
    public class Tile_State {
        public int type;
        public int x; public int y;
        public int state;
        public int direction;
    }

    ///<summary> [타일 - 제거] </summary>
    public void Tile_State__Remove(int Tile_Id, int X, int Y) {
        // Queues removal of the state at (X,Y).
        int Id = 0;
        Tile_State__Check_In_List(ref Id, Tile_Id);
        Set(ref tile_States[Id].id, Tile_Id);
        tile_States[Id].tile_State.Add(new Tile_State());

        int tile_Count = tile_States[Id].tile_State.Count - 1;
        tile_States[Id].tile_State[tile_Count] = new Tile_State();
        Set(ref tile_States[Id].tile_State[tile_Count].type, type.remove);
        Set(ref tile_States[Id].tile_State[tile_Count].x, X);
        Set(ref tile_States[Id].tile_State[tile_Count].y, Y);
    }

    ///<summary> [타일 상태 - 추가] </summary>
    public void Tile_State__Save(int Tile_Id, int X, int Y, int State, int Direction) {
        // Queues setting the state and direction at (X,Y); an existing record at that position is
        // overwritten when the change is applied.
        int Id = 0;
        Tile_State__Check_In_List(ref Id, Tile_Id);
        Set(ref tile_States[Id].id, Tile_Id);
        tile_States[Id].tile_State.Add(new Tile_State());

        int tile_Count = tile_States[Id].tile_State.Count - 1;
        tile_States[Id].tile_State[tile_Count] = new Tile_State();
        Set(ref tile_States[Id].tile_State[tile_Count].type, type.add);
        Set(ref tile_States[Id].tile_State[tile_Count].x, X);
        Set(ref tile_States[Id].tile_State[tile_Count].y, Y);
        Set(ref tile_States[Id].tile_State[tile_Count].state, State);
        Set(ref tile_States[Id].tile_State[tile_Count].direction, Direction);
    }

    #endregion
}
