/// <summary>
/// The beard table's column layout and row reading, the part of Init__Db__Dressing__Face__Beard
/// that Init and Progress call: a name column, one face-sprite column group per direction and
/// state (directions outer), then the colour.
/// </summary>
public partial class Init__Db__Dressing__Face__Beard
{
    private void Column_()
    {
        int order = -1;
        Order(ref order, ref _column.name);
        _column.states = new Init__Db__Dressing__Face._Face_Sprite[_Dressing._face.beard.direction.number, _Dressing._face.beard.state.number];
        for (int d = 0; d < _column.states.GetLength(0); d++)
            for (int s = 0; s < _column.states.GetLength(1); s++)
                face.Column__Sprite(ref order, ref _column.states[d, s]);
        Order(ref order, ref _column.color);
    }

    private void Progress_(int Id)
    {
        _Dressing.face_Beards[Id].states = new _Dressing._Face_Sprite[_Dressing._face.beard.direction.number, _Dressing._face.beard.state.number];
        for (int d = 0; d < _Dressing.face_Beards[Id].states.GetLength(0); d++)
            for (int s = 0; s < _Dressing.face_Beards[Id].states.GetLength(1); s++)
            {
                _Dressing.face_Beards[Id].states[d, s] = new _Dressing._Face_Sprite();
                face.Progress__Sprite(ref _Dressing.face_Beards[Id].states[d, s], Id, _column.states[d, s]);
            }
        if (db.db[Id][_column.color] != str_Underline)
        {
            True(ref _Dressing.face_Beards[Id].color_.lock_);
            db.Color_Set(ref _Dressing.face_Beards[Id].color_.value, db.db[Id][_column.color]);
        }
    }
}
