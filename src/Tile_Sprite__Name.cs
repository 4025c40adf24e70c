/*
 * Builds sprite names by appending suffix pieces chosen from flags kept in ts.tp: the is_Joint
 * bool, the four-entry term array and the three-by-three term_2 grid. Joint, Direction_Horizontal
 * and Direction_Vertical each append one piece to a name passed by ref. Their int overloads target
 * one slot of ts.tp.sprite_Names, and the plural loops cover every slot. Omni passes its pieces to
 * ts._String_Add instead of a name. Ninebox chooses an edge pattern, often adds a corner-based
 * numeric suffix, and in mirrored cases calls ScaleMultiplyX on the matching object; Assign wraps
 * it for slot 0 between the ts setup calls and a final refresh.
 */
using UnityEngine;

/// <summary>
/// The str_ pieces, String_Add and ScaleMultiplyX used throughout are not declared in this class;
/// they come through the MyBehaviour base, so their values and effects are set there.
/// </summary>
public class Tile_Sprite__Name : MyBehaviour
{
    public Manager mag;
    /// <summary>
    /// Every method reads its flags through ts.tp and writes into ts.tp.sprite_Names or through ts.
    /// This field must therefore be assigned before any call, or the first member access fails.
    /// </summary>
    public Tile_Sprite__Manager ts;

    /// <summary>
    /// Appends exactly one piece: str_Joint when ts.tp.is_Joint is set, str_Single otherwise. It
    /// concatenates onto the existing text instead of replacing it, so a second call on the same
    /// string adds the piece again. Because the parameter is ref, passing an array element writes
    /// the result straight back into that slot.
    /// </summary>
    public void Joint(ref string String)
    {
        // The else-if tests the same bool again, so the two branches still cover both values and
        // one of them always runs.
        if (!ts.tp.is_Joint)
        {
            String +=
                    str_Single;
        }
        else if (ts.tp.is_Joint)
        {
            String +=
                    str_Joint;
        }
    }
    /// <summary>
    /// Forwards element Start of ts.tp.sprite_Names by ref, so the suffix lands in that array slot
    /// in place. Start defaults to 0. A value outside 0 to Length-1 throws IndexOutOfRangeException
    /// before anything is appended.
    /// </summary>
    public void Joint(int Start = 0)
    {
        Joint(ref ts.tp.sprite_Names[Start]);
    }
    /// <summary>
    /// Appends the joint piece to every slot of sprite_Names, because is_Joint is one flag for the
    /// whole array. An empty array is left unchanged, and running the loop twice doubles the suffix
    /// on each name.
    /// </summary>
    public void Joints()
    {
        for (int a = 0; a < ts.tp.sprite_Names.Length; a++)
        {
            Joint(ref ts.tp.sprite_Names[a]);
        }
    }

    /// <summary>
    /// Appends one piece from the left and right entries of ts.tp.term, through String_Add instead
    /// of plain concatenation. The four branches cover all four true/false pairs, so exactly one
    /// runs. Both false gives str_Single and both true gives str_Middle. When only one flag is
    /// false, the piece names that side: left false with right true gives str_Left.
    /// </summary>
    public void Direction_Horizontal(ref string String)
    {
        if (!ts.tp.term[ts.tp.x_Left] &&
            !ts.tp.term[ts.tp.x_Right])
        {
            String_Add(ref String,
                str_Single);
        }
        else if
           (ts.tp.term[ts.tp.x_Left] &&
            ts.tp.term[ts.tp.x_Right])
        {
            String_Add(ref String,
                str_Middle);
        }
        else if
           (!ts.tp.term[ts.tp.x_Left] &&
             ts.tp.term[ts.tp.x_Right])
        {
            // Example: term[x_Left] false and term[x_Right] true fail the first two tests and
            // match here, so the name gains str_Left.
            String_Add(ref String,
                str_Left);
        }
        else if
            (ts.tp.term[ts.tp.x_Left] &&
            !ts.tp.term[ts.tp.x_Right])
        {
            // Left true with right false is the only pair the first three tests leave, so this
            // last test always succeeds when it is reached.
            String_Add(ref String,
                str_Right);
        }
    }
    /// <summary>
    /// Same in-place forwarding as Joint(int): element Start goes by ref, and an index past the
    /// array end throws IndexOutOfRangeException.
    /// </summary>
    public void Direction_Horizontal(int Start = 0)
    {
        Direction_Horizontal(ref ts.tp.sprite_Names[Start]);
    }
    /// <summary>
    /// Every slot is tested against the same two term entries, so while those flags are unchanged
    /// each name gains the same piece; an empty array changes nothing.
    /// </summary>
    public void Directions_Horizontal()
    {
        for (int a = 0; a < ts.tp.sprite_Names.Length; a++)
        {
            Direction_Horizontal(ref ts.tp.sprite_Names[a]);
        }
    }


    /// <summary>
    /// Vertical counterpart of Direction_Horizontal, driven by the top and bottom entries of
    /// ts.tp.term. It concatenates with += directly instead of calling String_Add. Again one of
    /// four branches always runs: both false gives str_Single, both true gives str_Middle, and a
    /// single false side names that side.
    /// </summary>
    public void Direction_Vertical(ref string String)
    {
        if (!ts.tp.term[ts.tp.y_Top] &&
            !ts.tp.term[ts.tp.y_Bottom])
        {
            String +=
                    str_Single;
        }
        else if
           (ts.tp.term[ts.tp.y_Top] &&
            ts.tp.term[ts.tp.y_Bottom])
        {
            String +=
                    str_Middle;
        }
        else if
           (!ts.tp.term[ts.tp.y_Top] &&
             ts.tp.term[ts.tp.y_Bottom])
        {
            // Example: top false and bottom true reach this branch and append str_Top, the side
            // whose flag is false.
            String +=
                    str_Top;
        }
        else if
            (ts.tp.term[ts.tp.y_Top] &&
            !ts.tp.term[ts.tp.y_Bottom])
        {
            // Top true with bottom false is the last remaining pair and appends str_Bottom.
            String +=
                    str_Bottom;
        }
    }
    /// <summary>
    /// Forwards element Start (default 0) of sprite_Names by ref; an out-of-range Start throws
    /// before anything is appended.
    /// </summary>
    public void Direction_Vertical(int Start = 0)
    {
        Direction_Vertical(ref ts.tp.sprite_Names[Start]);
    }
    /// <summary>
    /// Appends the same vertical piece to each slot while the top and bottom flags stay unchanged.
    /// </summary>
    public void Directions_Vertical()
    {
        for (int a = 0; a < ts.tp.sprite_Names.Length; a++)
        {
            Direction_Vertical(ref ts.tp.sprite_Names[a]);
        }
    }

    /// <summary>
    /// Builds a four-direction suffix from the top, bottom, left and right entries of ts.tp.term.
    /// It takes no name argument: each piece goes to ts._String_Add, so the string that receives it
    /// is decided there. All four false gives str_Single, all four true gives str_Middle, and any
    /// other mix gives str_Space followed by one piece per false side.
    /// </summary>
    public void Omni()
    {
        // The two uniform cases are tested first, so the mixed branch below never sees all-false
        // or all-true.
        if (!ts.tp.term[ts.tp.y_Top] &&
            !ts.tp.term[ts.tp.y_Bottom] &&
            !ts.tp.term[ts.tp.x_Left] &&
            !ts.tp.term[ts.tp.x_Right])
        {
            ts._String_Add(str_Single);
        }
        else if
            (ts.tp.term[ts.tp.y_Top] &&
             ts.tp.term[ts.tp.y_Bottom] &&
             ts.tp.term[ts.tp.x_Left] &&
             ts.tp.term[ts.tp.x_Right])
        {
            ts._String_Add(str_Middle);
        }
        else
        {
            // Mixed case: str_Space goes first, then the false sides in the fixed order Top,
            // Bottom, Left, Right. Example: top true, bottom false, left true and right false add
            // str_Space, str_Bottom and str_Right. The four ifs are independent, and since the
            // uniform cases are excluded, one to three pieces follow str_Space.
            ts._String_Add(str_Space);
            if (!ts.tp.term[ts.tp.y_Top])
            {
                ts._String_Add(str_Top);
            }
            if (!ts.tp.term[ts.tp.y_Bottom])
            {
                ts._String_Add(str_Bottom);
            }
            if (!ts.tp.term[ts.tp.x_Left])
            {
                ts._String_Add(str_Left);
            }
            if (!ts.tp.term[ts.tp.x_Right])
            {
                ts._String_Add(str_Right);
            }
        }
    }
    /// <summary>
    /// Appends a nine-box suffix to Sprite_Name from ts.tp.term_2, a grid indexed [x, y] by
    /// x_Left/x_Middle/x_Right and y_Top/y_Middle/y_Bottom. The four edge cells (the middle of each
    /// side) choose the main piece. A corner cell is read only where both edge cells next to it are
    /// true. With Is_Symmetry set, each right-handed result is replaced by its left-handed
    /// counterpart and ScaleMultiplyX(Object, -1) is called, at most once per call. All sixteen
    /// edge combinations are handled, so the name always gains a piece.
    /// </summary>
    public void Ninebox
        (ref GameObject Object, ref string Sprite_Name,
         bool Is_Symmetry = false)
    {
        // No edge cell set: str_Single with no corner suffix, since no corner has both of its
        // edges present.
        if (!ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Top] &&
                   !ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Bottom] &&
                   !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Middle] &&
                   !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Middle])
        {
            String_Add(ref Sprite_Name, str_Single);
        }
        else if
           (ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Top] &&
            ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Bottom] &&
            ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Middle] &&
            ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Middle])
        {
            // All four edges set: str_Middle plus a numeric suffix from _1 to _16. The suffix is
            // chosen by one branch per true/false combination of left-top, right-top, left-bottom
            // and right-bottom. _1 is all four corners true and _16 all four false. Example:
            // left-top false with the other three true gives _2.
            String_Add(ref Sprite_Name, str_Middle);
            if (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom])
            {
                String_Add(ref Sprite_Name, "_1");
            }
            else if (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom])
            {
                String_Add(ref Sprite_Name, "_2");
            }
            else if (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                     ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                     ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom])
            {
                // Is_Symmetry folds left-right mirror pairs together. _3 (left-top true, right-top
                // false, both bottoms true) is the mirror of _2, so it is written as _2 plus the
                // ScaleMultiplyX call. The same pairing holds below: _5 as _4, _9 as _8, _10 as
                // _7, _13 as _12 and _15 as _14.
                if (!Is_Symmetry)
                {
                    String_Add(ref Sprite_Name, "_3");
                }
                else
                {
                    String_Add(ref Sprite_Name, "_2");
                    // The flip call follows the suffix, and together they stand in for _3; nothing
                    // else in this block calls ScaleMultiplyX.
                    ScaleMultiplyX(Object, -1);
                }
            }
            else if (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom])
            {
                // _4: only left-bottom false; its mirror, only right-bottom false, is _5 just
                // below.
                String_Add(ref Sprite_Name, "_4");
            }
            else if (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom])
            {
                if (!Is_Symmetry)
                {
                    String_Add(ref Sprite_Name, "_5");
                }
                else
                {
                    String_Add(ref Sprite_Name, "_4");
                    ScaleMultiplyX(Object, -1);
                }
            }
            else if (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                     ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                     ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom])
            {
                // _6 (both top corners false) maps to itself when mirrored, as do _1, _11 and _16,
                // so these have no Is_Symmetry branch. With symmetry on, this group uses ten
                // distinct suffixes.
                String_Add(ref Sprite_Name, "_6");
            }
            else if (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom])
            {
                // _7 has both left corners false; its mirror, with both right corners false, is
                // _10 further down.
                String_Add(ref Sprite_Name, "_7");
            }
            else if (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom])
            {
                // _8 is the diagonal with right-top and left-bottom true; _9, the opposite
                // diagonal, folds onto it under Is_Symmetry.
                String_Add(ref Sprite_Name, "_8");
            }
            else if (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                     ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom])
            {
                if (!Is_Symmetry)
                {
                    String_Add(ref Sprite_Name, "_9");
                }
                else
                {
                    String_Add(ref Sprite_Name, "_8");
                    ScaleMultiplyX(Object, -1);
                }
            }
            else if (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                     ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom])
            {
                if (!Is_Symmetry)
                {
                    String_Add(ref Sprite_Name, "_10");
                }
                else
                {
                    String_Add(ref Sprite_Name, "_7");
                    ScaleMultiplyX(Object, -1);
                }
            }
            else if (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                     ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom])
            {
                String_Add(ref Sprite_Name, "_11");
            }
            else if (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                     ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom])
            {
                // _12: only right-bottom true; _13, with only left-bottom true, is its mirror and
                // shares this suffix when Is_Symmetry is set.
                String_Add(ref Sprite_Name, "_12");
            }
            else if (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                     ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom])
            {
                if (!Is_Symmetry)
                {
                    String_Add(ref Sprite_Name, "_13");
                }
                else
                {
                    String_Add(ref Sprite_Name, "_12");
                    ScaleMultiplyX(Object, -1);
                }
            }
            else if (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom])
            {
                // _14: only right-top true; _15 below, with only left-top true, folds onto it.
                String_Add(ref Sprite_Name, "_14");
            }
            else if (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom])
            {
                if (!Is_Symmetry)
                {
                    String_Add(ref Sprite_Name, "_15");
                }
                else
                {
                    String_Add(ref Sprite_Name, "_14");
                    ScaleMultiplyX(Object, -1);
                }
            }
            else if (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom])
            {
                // _16: every corner false. This is the last of the sixteen combinations, so this
                // group always appends a suffix.
                String_Add(ref Sprite_Name, "_16");
            }
        }
        else
        {
            // Mixed edges: str_Space goes first, then exactly one of the fourteen remaining edge
            // patterns below. Each pattern adds the names of its false edges, and some also add a
            // corner suffix.
            String_Add(ref Sprite_Name, str_Space);
            // Only the top edge missing: str_Top, then a suffix decided by the two bottom corners
            // alone, the only corners whose edges are both present. The top corners appear in
            // every clause, but each group of four clauses covers all their values.
            if (!ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Bottom] &&
                      ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Middle] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Middle])
            {
                String_Add(ref Sprite_Name, str_Top);
                // _1 when both bottom corners are true, whatever the top corners hold. Example:
                // left-top false, right-top false, left-bottom true and right-bottom true match
                // the fourth clause here.
                if ((ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                            ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                            ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                            ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                    (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                    (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                    (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom])
                    )
                {
                    String_Add(ref Sprite_Name, "_1");
                }
                else if ((ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                           ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                          !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                           ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]
                          ) ||
                    (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom])
                    ||
                    (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                    (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]))
                {
                    // _2: left-bottom false, right-bottom true.
                    String_Add(ref Sprite_Name, "_2");
                }
                else if ((ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                           ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                           ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                          !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]
                          ) ||
                    (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                     (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                    (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]))
                {
                    // _3 (left-bottom true, right-bottom false) mirrors _2, so Is_Symmetry writes
                    // _2 and calls ScaleMultiplyX.
                    if (!Is_Symmetry)
                    {
                        String_Add(ref Sprite_Name, "_3");
                    }
                    else
                    {
                        String_Add(ref Sprite_Name, "_2");
                        ScaleMultiplyX(Object, -1);
                    }
                }
                else if ((ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                           ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                          !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                          !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]
                          ) ||
                    (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                     (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                    (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]))
                {
                    // _4: both bottom corners false. The four clause groups together cover all
                    // sixteen corner combinations, so a suffix always follows str_Top.
                    String_Add(ref Sprite_Name, "_4");
                }
            }
            else if (ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Bottom] &&
                      ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Middle] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Middle])
            {
                // Only the bottom edge missing: str_Bottom, with the suffix decided by the two top
                // corners alone.
                String_Add(ref Sprite_Name, str_Bottom);
                // _1 when both top corners are true. Example: top corners true and both bottom
                // corners false match the last clause and still give _1, because bottom corners
                // are ignored here.
                if ((ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                          ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                          ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                          ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                    (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                     ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                     ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom])
                    ||
                    (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                     ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                     ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                    (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                     ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]))
                {
                    String_Add(ref Sprite_Name, "_1");
                }
                else if ((!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                           ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                           ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                           ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                    (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                    (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                    (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]))
                {
                    // _2: left-top false, right-top true.
                    String_Add(ref Sprite_Name, "_2");
                }
                else if ((ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                          !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                           ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                           ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom])
                    ||
                    (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                     ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                    (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                     ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                    (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]))
                {
                    // _3 is left-top true with right-top false; mirrored, that becomes _2, so
                    // Is_Symmetry writes _2 and calls ScaleMultiplyX.
                    if (!Is_Symmetry)
                    {
                        String_Add(ref Sprite_Name, "_3");
                    }
                    else
                    {
                        String_Add(ref Sprite_Name, "_2");
                        ScaleMultiplyX(Object, -1);
                    }
                }
                else if ((!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                          !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                           ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                           ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                    (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                     ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                    (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                     ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                    (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]))
                {
                    // _4: both top corners false, covering the last four combinations of this
                    // group.
                    String_Add(ref Sprite_Name, "_4");
                }
            }
            else if (ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Top] &&
                     ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Middle] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Middle])
            {
                // Only the left edge missing: str_Left, with the suffix decided by the right-top
                // and right-bottom corners. No branch here calls ScaleMultiplyX, because this is
                // already the left-handed form.
                String_Add(ref Sprite_Name, str_Left);
                if ((ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                          ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                          ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                          ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                    (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                    (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                    (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]))
                {
                    // _1: both right corners true; the left corners vary freely across the four
                    // clauses.
                    String_Add(ref Sprite_Name, "_1");
                }
                else if ((ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                          !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                           ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                           ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                    (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                     ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                     ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                    (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                     ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                    (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                     ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]))
                {
                    // _2: right-top false, right-bottom true.
                    String_Add(ref Sprite_Name, "_2");
                }
                else if ((ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                          ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                          ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                         !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]
                          ) ||
                    (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                     (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                    (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]))
                {
                    // _3: right-top true, right-bottom false.
                    String_Add(ref Sprite_Name, "_3");
                }
                else if ((ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                         !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                          ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                         !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]
                          ) ||
                    (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                     (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                    (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]))
                {
                    // _4: both right corners false.
                    String_Add(ref Sprite_Name, "_4");
                }
            }
            else if (ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Top] &&
                     ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Bottom] &&
                     ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Middle] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Middle])
            {
                // Only the right edge missing. With Is_Symmetry the piece becomes str_Left and
                // ScaleMultiplyX is called once, before the suffix is chosen. The suffix branches
                // below make no further call.
                if (!Is_Symmetry)
                {
                    String_Add(ref Sprite_Name, str_Right);
                }
                else
                {
                    String_Add(ref Sprite_Name, str_Left);
                    ScaleMultiplyX(Object, -1);
                }
                // The suffix comes from the left-top and left-bottom corners, numbered like the
                // left-missing group with the sides swapped. _2 has left-top false and _3 has
                // left-bottom false, so a mirrored name reuses the str_Left suffix with the same
                // number.
                if ((ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                           ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                           ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                           ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                     (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                    (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                     (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]))
                {
                    String_Add(ref Sprite_Name, "_1");
                }
                else if ((!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                     ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                     ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                     ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                     (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                     ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                     ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                     (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                     ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                     ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                     (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                     ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]))
                {
                    // _2: left-top false, left-bottom true.
                    String_Add(ref Sprite_Name, "_2");
                }
                else if ((ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                           ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                          !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                           ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]
                          ) ||
                    (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                     ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                     (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                    (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]))
                {
                    // _3: left-top true, left-bottom false.
                    String_Add(ref Sprite_Name, "_3");
                }
                else if ((!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                           ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                          !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                           ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]
                          ) ||
                    (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                     ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                     (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                    (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]))
                {
                    // _4: both left corners false.
                    String_Add(ref Sprite_Name, "_4");
                }
            }
            else if (!ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Middle] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Middle])
            {
                // Top and left missing: str_Top + str_Left. Only the right-bottom corner counts,
                // since its two edges (bottom and right) are the only present pair: _1 when it is
                // true, _2 when false. Left-top is never read here.
                String_Add(ref Sprite_Name, str_Top + str_Left);
                // Example: right-top false, left-bottom false and right-bottom true match the
                // fourth clause and give _1.
                if ((ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                            ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                            ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                     (!ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                            ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                            ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                     (ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                            ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                     (!ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                            ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]))
                {
                    String_Add(ref Sprite_Name, "_1");
                }
                else if ((ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                            ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom])
                    ||
                     (!ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                            ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                     (ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                     (!ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]))
                {
                    // _2: right-bottom false, whatever the other two corners hold.
                    String_Add(ref Sprite_Name, "_2");
                }
            }
            else if (!ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Bottom] &&
                      ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Middle] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Middle])
            {
                // Top and right missing: the right-handed counterpart of the top-left case.
                // Is_Symmetry turns it into str_Top + str_Left with one ScaleMultiplyX call.
                if (!Is_Symmetry)
                {
                    String_Add(ref Sprite_Name, str_Top + str_Right);
                }
                else
                {
                    String_Add(ref Sprite_Name, str_Top + str_Left);
                    ScaleMultiplyX(Object, -1);
                }
                // Only left-bottom decides: _1 when true, _2 when false. Left-top and right-bottom
                // appear in the clauses in all four combinations.
                if ((ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                            ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                            ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                     (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                            ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                            ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                     (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                            ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                     (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                            ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]))
                {
                    String_Add(ref Sprite_Name, "_1");
                }
                else if ((ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                            ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom])
                    ||
                     (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                            ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                     (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                     (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]))
                {
                    String_Add(ref Sprite_Name, "_2");
                }
            }
            else if (ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Middle] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Middle])
            {
                // Bottom and left missing: str_Bottom + str_Left. The suffix comes from the
                // right-top corner alone, the corner between the two present edges, top and right.
                String_Add(ref Sprite_Name, str_Bottom + str_Left);
                // _1 when right-top is true; left-top and right-bottom are listed in all four
                // combinations, so they do not affect the result.
                if ((ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                            ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                            ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                     (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                            ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                            ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                     (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                            ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                     (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                            ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]))
                {
                    String_Add(ref Sprite_Name, "_1");
                }
                else if ((ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                            !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                            ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom])
                  ||
                     (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                            ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom])
                    ||
                     (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]) ||
                     (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Bottom]))
                {
                    // _2: right-top false.
                    String_Add(ref Sprite_Name, "_2");
                }
            }
            else if (ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Bottom] &&
                      ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Middle] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Middle])
            {
                // Bottom and right missing: mirrored form of the case above. With Is_Symmetry it
                // is written as str_Bottom + str_Left plus a ScaleMultiplyX call.
                if (!Is_Symmetry)
                {
                    String_Add(ref Sprite_Name, str_Bottom + str_Right);
                }
                else
                {
                    String_Add(ref Sprite_Name, str_Bottom + str_Left);
                    ScaleMultiplyX(Object, -1);
                }
                // Only left-top decides here: _1 when true, _2 when false.
                if ((ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                            ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                            ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom]) ||
                     (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                            ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom]) ||
                     (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                            ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom]) ||
                     (ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom]))
                {
                    String_Add(ref Sprite_Name, "_1");
                }
                else if ((!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                            ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                            ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom]) ||
                     (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                            ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom]) ||
                     (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                            ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom]) ||
                     (!ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Bottom]))
                {
                    String_Add(ref Sprite_Name, "_2");
                }
            }
            else if (!ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Bottom] &&
                      ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Middle] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Middle])
            {
                // Top and bottom missing, left and right present: two pieces and no corner suffix,
                // since no corner has both of its edges present. The same holds for every pattern
                // from here to the end.
                String_Add(ref Sprite_Name, str_Top + str_Bottom);
            }
            else if (ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Top] &&
                     ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Middle] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Middle])
            {
                // Left and right missing: str_Left + str_Right. This pattern is its own mirror, so
                // it has no symmetry branch.
                String_Add(ref Sprite_Name, str_Left + str_Right);
            }
            else if (!ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Middle] &&
                      ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Middle])
            {
                // Only the right edge present: the three missing sides are named in the order Top,
                // Bottom, Left.
                String_Add(ref Sprite_Name, str_Top + str_Bottom + str_Left);
            }
            else if (!ts.tp.term_2[ts.tp.x_Middle,
                          ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Middle,
                          ts.tp.y_Bottom] &&
                      ts.tp.term_2[ts.tp.x_Left,
                          ts.tp.y_Middle] &&
                    !ts.tp.term_2[ts.tp.x_Right,
                          ts.tp.y_Middle])
            {
                // Only the left edge present: the right-handed counterpart of the previous case.
                // Is_Symmetry rewrites it as str_Top + str_Bottom + str_Left with a ScaleMultiplyX
                // call, the same string the right-only case produces.
                if (!Is_Symmetry)
                {
                    String_Add(ref Sprite_Name,
                        str_Top + str_Bottom + str_Right);
                }
                else
                {
                    String_Add(ref Sprite_Name,
                        str_Top + str_Bottom + str_Left);
                    ScaleMultiplyX(Object, -1);
                }
            }
            else if (!ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Top] &&
                      ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Middle] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Middle])
            {
                // Only the bottom edge present: the three missing sides are named with the top
                // first. The pattern maps to itself left to right, so there is no symmetry branch.
                String_Add(ref Sprite_Name,
                        str_Top + str_Left + str_Right);
            }
            else if (ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Top] &&
                    !ts.tp.term_2[ts.tp.x_Middle, ts.tp.y_Bottom] &&
                    !ts.tp.term_2[ts.tp.x_Left, ts.tp.y_Middle] &&
                    !ts.tp.term_2[ts.tp.x_Right, ts.tp.y_Middle])
            {
                // Only the top edge present. This is the last of the fourteen mixed patterns, so
                // no edge combination passes str_Space without a following piece.
                String_Add(ref Sprite_Name,
                        str_Bottom + str_Left + str_Right);
            }
        }
    }
    /// <summary>
    /// Runs Ninebox once per slot, pairing objs[a] with sprite_Names[a] by index. objs needs at
    /// least as many entries as sprite_Names, or the loop throws IndexOutOfRangeException. Ninebox
    /// itself never assigns term_2, so each slot is tested against the same grid, and with
    /// Is_Symmetry each object in a mirrored pattern gets its own ScaleMultiplyX call.
    /// </summary>
    public void Nineboxs(bool Is_Symmetry = false)
    {
        for (int a = 0; a < ts.tp.sprite_Names.Length; a++)
        {
            Ninebox(ref ts.tp.objs[a],
                ref ts.tp.sprite_Names[a], Is_Symmetry);
        }
    }

    /// <summary>
    /// Sets up one nine-box sprite name in a fixed order. First come the three ts Ninebox calls,
    /// with Check_Same_Ninebox given the tile array, Depth, X, Y, I, J and Id; then the base name;
    /// then Ninebox; then the refresh. Only slot 0 of objs and sprite_Names is used, unlike
    /// Nineboxs.
    /// </summary>
    public void Assign
        (Tile__Manager.Tile[,,] Tiles, int Depth,
         int X, int Y, int I, int J, int Id,
         string Sprite_Name, bool Is_Symmetry = false)
    {
        // These calls run before Ninebox, which only reads ts.tp.term_2; whatever term_2 holds
        // once they return is what the edge pattern and suffix are chosen from.
        ts.Same_Container_Ninebox();
        ts.Same_Slot_Ninebox();
        ts.Check_Same_Ninebox(Tiles, Depth, X, Y, I, J, Id);
        // Ninebox concatenates onto sprite_Names[0] instead of replacing it, so the base name has
        // to be handed over before the suffix is appended.
        ts._Set_Sprite_Name(Sprite_Name);
        // Slot 0 is fixed here, so objs[0] and sprite_Names[0] must exist. With Is_Symmetry, a
        // mirrored pattern calls ScaleMultiplyX on objs[0] every time Assign runs.
        Ninebox(ref ts.tp.objs[0],
            ref ts.tp.sprite_Names[0], Is_Symmetry);
        // Runs last, once the suffix is in place in slot 0.
        ts._Sprite_Refresh();
    }
}
