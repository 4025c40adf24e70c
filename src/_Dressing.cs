/*
 * Converts between a dressing selection, held as one int index per dressing type, and a text form
 * made of key and name pairs. Parsing splits the text into pairs and, for each type, looks for a
 * pair whose key equals that type's data_Keys entry and a _commons entry of that type whose
 * data_Name equals the pair's name. The matching index goes to Set, or the type's _id._defaults
 * value when nothing matches. Writing walks _commons in type order and joins each key with the
 * chosen entry's data_Name. data_Keys, _commons and _id._defaults must be filled before either
 * direction runs.
 */
using UnityEngine;
using System;

public partial class _Dressing : MyBehaviour {
    #region Data_Keys
    /// <summary>
    /// One text key per type index, matched against the first part of each parsed pair.
    /// </summary>
    public static string[] data_Keys;
    #endregion

    #region Dressing.
    /// <summary>
    /// Item records indexed first by dressing type and then by the item index that a selection
    /// stores.
    /// </summary>
    public static _Common[][] _commons;

    #region Faces
    public static Types.Faces[] faces;
    public static Types._Face.Eyes[] face_Eyess;
    public static Types._Face.Eyes_Plus[] face_Eyes_Pluss;
    public static Types._Face.Eyes_Parts[] face_Eyes_Partss;
    public static Types._Face.Brow[] face_Brows;
    public static Types._Face.Nose[] face_Noses;
    public static Types._Face.Face_Plus[] face_Face_Pluss;
    public static Types._Face.Beard[] face_Beards;
    public static Types._Face.Mouth[] face_Mouths;
    #endregion

    #region Heads
    public static Types.Heads[] heads;
    #endregion

    #region Hats
    public static Types.Hats[] hats;
    #endregion

    #region Bodys
    public static Types.Bodys[] bodys;
    #endregion

    #region Foots
    public static Types.Foots[] foots;
    #endregion

    #region Handhelds
    public static Types.Handhelds[] handhelds;
    #endregion
    #endregion

    #region Slot_Type
    public static Slot_Types[][] slot_Types; 
    #endregion

    #region Function.

    #region String_To_Id.
    /// <summary>
    /// Dressings must already be allocated. Its length decides how many types are parsed, and each
    /// position is a type index into data_Keys, _commons and _id._defaults.
    /// </summary>
    public static void String_To_Id(ref int[] Dressings, string Data) {
        string[] _Data_S = String_Resolve(Data, chr_Comma);
        string[][] _Data_SS = new string[_Data_S.Length][];
        for (int A = 0; A < _Data_S.Length; A++) _Data_SS[A] = String_Resolve(_Data_S[A], chr_Colon);

        for (int _A = 0; _A < Dressings.Length; _A++) String_To_Id_(ref Dressings, _A, _Data_SS);
    }
    public static bool String_To_Id_(ref int[] Dressings, int Type, string[][] Datass) {
        if (Datass.Length > 0) {
            for (int _A = 0; _A < Datass.Length; _A++) {
                // Duplicate keys are tolerated: if a pair's name matches no entry, later pairs
                // with the same key are still tried, and the first matching pair and the lowest
                // matching index win. Example: with pairs [K, missing] then [K, B],
                // data_Keys[Type] equal to K and _commons[Type][3].data_Name equal to B, index 3
                // is passed to Set.
                if (Datass[_A][0] == data_Keys[Type]) {
                    for (int _B = 0; _B < _commons[Type].Length; _B++) {
                        if (Datass[_A][1] == _commons[Type][_B].data_Name) {
                            Set(ref Dressings[Type], _B);
                            return true;
                        }
                    }
                }
            }
        }
        // Reached when no pair matches, including when there are no pairs at all. Both paths
        // return true, so the result never signals a miss.
        Set(ref Dressings[Type], _id._defaults[Type]);
        return true;
    }
    /// <summary>
    /// Same search for a single type, writing to one int instead of an array slot.
    /// </summary>
    public static bool String_To_Id_(ref int Dressing, int Type, string[][] Datass) {
        if (Datass.Length > 0) {
            for (int _A = 0; _A < Datass.Length; _A++) {
                if (Datass[_A][0] == data_Keys[Type]) {
                    for (int _B = 0; _B < _commons[Type].Length; _B++) {
                        if (Datass[_A][1] == _commons[Type][_B].data_Name) {
                            Set(ref Dressing, _B);
                            return true;
                        }
                    }
                }
            }
        }
        Set(ref Dressing, _id._defaults[Type]);
        return true;
    }
    #endregion

    #region Id_To_String
    /// <summary>
    /// The loop writes one entry per _commons row into an array of _type.number entries, so that
    /// count must be at least _commons.Length. Dressing_Id needs a valid index for every row.
    /// Entries beyond _commons.Length stay null and are passed to String_Merge as they are.
    /// </summary>
    public static string Id_To_String(int[] Dressing_Id) {
        string[] _Data_S = new string[_type.number];
        for(int _A = 0; _A < _commons.Length; _A++)
            Set(ref _Data_S[_A], data_Keys[_A] + str_Colon + _commons[_A][Dressing_Id[_A]].data_Name);
        
        return String_Merge(_Data_S, str_Comma);
    }
    #endregion
    #endregion
}
