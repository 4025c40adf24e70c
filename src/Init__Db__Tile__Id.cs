/*
 * Passes one counter, starting at -1, by reference through Order for empty, the four groups, then
 * number, so each call sees the counter as the previous one left it; afterwards derives each slot
 * type's number.
 */
using UnityEngine;
public class Init__Db__Tile__Id : MyBehaviour {
    public Init__Db__Tile__Id__Nature _nature;
    public Init__Db__Tile__Id__Home _home;
    public Init__Db__Tile__Id__Place _place;
    public Init__Db__Tile__Id__Other _other;
    public void _Order () {
        var i = -1;
        MyBehaviour .Order (ref i, ref _Tile.id.empty);
        _nature._Order (ref i);
        _home._Order (ref i);
        _place._Order (ref i);
        _other._Order (ref i);
        MyBehaviour .Order (ref i, ref _Tile.id.number);

        for (var i3 = 0; i3 < _Tile.slot_Types.Length; i3++) {
            // Inclusive span from slot.start to all, e.g. start 4 and all 10 give 7.
            _Tile.slot_Types [i3].number = _Tile.slot_Types [i3].all - _Tile.slot_Types [i3].slot.start + 1;
        }
    }
    /// <summary>
    /// Left is ordered before right, both on the caller's counter.
    /// </summary>
    public void Order__Left_Right (ref int i, ref _Tile.Id.Left_Right Cls) {
        MyBehaviour .Order (ref i, ref Cls.left);
        MyBehaviour .Order (ref i, ref Cls.right);
    }
}
