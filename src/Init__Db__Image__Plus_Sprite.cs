/*
 * Loads the plus-sprite image table. Init assigns the ids, resource paths and database column
 * indices, allocates a grid of Plus_Sprites entries by id and state, and starts the shared image
 * loader. Progress works in two steps chosen by image.progress_Step. In the read step it reads the
 * table at the current id's path; in the set step it converts a batch of rows into body and hand
 * pivots, sprites, depths and colours. The column indices kept in _column must match the table's
 * column layout.
 */
using UnityEngine;
using System.Globalization;

public class Init__Db__Image__Plus_Sprite : MyBehaviour
{
public Init__Database db;
public Init__Db__Image image;
                                    /// <summary>
                                    /// paths is indexed by plus-sprite id and is filled in Path_,
                                    /// which needs the id count from Id_.
                                    /// </summary>
                                    public _Path _path = new _Path(); string[] paths;
                                    _Column _column = new _Column();
                                                    #region __ Init __

                                                    /// <summary>
                                                    /// Id_ must run before Path_ and the allocation,
                                                    /// since both size their arrays by
                                                    /// _Image.plus_Sprite.id.number.
                                                    /// </summary>
                                                    public void Init()
{
                Id_(); Path_(); Column_();
                // The second dimension is sized by the state count, but Progress_Set indexes it
                // with the database line, so each row fills one state slot and the table must not
                // have more rows than there are states.
                _Image.plus_Sprites = new _Image.Plus_Sprites[_Image.plus_Sprite.id.number, _Image.state.number];

                              for(int a = 0; a < _Image.plus_Sprites.GetLength(0); a++)
                                  for(int b = 0; b < _Image.plus_Sprites.GetLength(1); b++) _Image.plus_Sprites[a, b] = new _Image.Plus_Sprites();

                image.Progress_Start();
}
                                            private void Id_()
{
                                int a = -1;

                            Order(ref a, ref _Image.plus_Sprite.id.standard);
                        Order(ref a, ref _Image.plus_Sprite.id.number);

                    // Hands the id count to the shared image loader.
                    Set(ref image.db_Number, _Image.plus_Sprite.id.number);
}
                                            private void Path_()
{
                                paths = new string[_Image.plus_Sprite.id.number];

                            Set(ref paths[_Image.plus_Sprite.id.standard], _path.standard);
}
                                            /// <summary>
                                            /// The counter walks the columns in table order: the
                                            /// head columns, body position x and y, body angle,
                                            /// body sprite columns and body colour, then angle,
                                            /// sprites, depth and colour for the right hand and the
                                            /// same for the left. Inserting a column shifts the
                                            /// index of everything after it.
                                            /// </summary>
                                            private void Column_()
{
                                    int a = -1;

                                image.Column_Head(ref a, ref _column.head_);
                                Order(ref a, ref _column.body.pivot.position.x); Order(ref a, ref _column.body.pivot.position.y); Order(ref a, ref _column.body.pivot.angle);
                            image.Column_Sprites(ref a, ref _column.body.sprite); Order(ref a, ref _column.body._color);
                            Order(ref a, ref _column.hand.right.pivot.angle); image.Column_Sprites(ref a, ref _column.hand.right.sprite); Order(ref a, ref _column.hand.right.depth); Order(ref a, ref _column.hand.right._color);
                        Order(ref a, ref _column.hand.left.pivot.angle); image.Column_Sprites(ref a,ref _column.hand.left.sprite); Order(ref a, ref _column.hand.left.depth); Order(ref a, ref _column.hand.left._color);
}
                                                    #endregion
                                                    #region __ Progress __

                                                   /// <summary>
                                                   /// In the set step it handles db._progress.per_Frame
                                                   /// rows starting at db.progress and returns early as
                                                   /// soon as Progress_Check_Length reports true.
                                                   /// Example: with progress 40 and per_Frame 10, rows
                                                   /// 40 to 49 are processed.
                                                   /// </summary>
                                                   public void Progress()
{
                if(image.progress_Step == image._progress_Step.read) image.Progress_Database_Read(paths[image.id], db._headline.image.plus_Sprite);
                    else if(image.progress_Step == image._progress_Step.set) { int a = db.progress;

                        for(int b = a + db._progress.per_Frame, c = a; c < b; c++)
                        { Progress_Set(c); if(image.Progress_Check_Length()) return; }
                    }
}
                                            /// <summary>
                                            /// Angles are parsed with the invariant culture, so 1.5
                                            /// reads the same under any device locale, and
                                            /// thousands separators are accepted. A failed parse
                                            /// leaves the angle at 0, because TryParse writes the
                                            /// default value. Only the body has a position; each
                                            /// hand stores its angle, sprite, depth and colour.
                                            /// </summary>
                                            private void Progress_Set(int Line)
{
                                    db.Vector2_Set(ref _Image.plus_Sprites[image.id, Line].body.pivot.position, Line, _column.body.pivot.position.x, _column.body.pivot.position.y);
                                float.TryParse(db.db[Line][_column.body.pivot.angle], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Image.plus_Sprites[image.id, Line].body.pivot.angle);
                            image.Sprite_Set(ref _Image.plus_Sprites[image.id, Line].body.sprite, Line, _column.body.sprite);
                        db.Color_Set(ref _Image.plus_Sprites[image.id, Line].body._color, db.db[Line][_column.body._color]);
                    float.TryParse(db.db[Line][_column.hand.right.pivot.angle], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Image.plus_Sprites[image.id, Line].hand.right.pivot.angle);
                image.Sprite_Set(ref _Image.plus_Sprites[image.id, Line].hand.right.sprite, Line, _column.hand.right.sprite);
            db.Depth_Set(ref _Image.plus_Sprites[image.id, Line].hand.right.depth, Line, _column.hand.right.depth);
        db.Color_Set(ref _Image.plus_Sprites[image.id, Line].hand.right._color, db.db[Line][_column.hand.right._color]);
    float.TryParse(db.db[Line][_column.hand.left.pivot.angle], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out _Image.plus_Sprites[image.id, Line].hand.left.pivot.angle);
image.Sprite_Set(ref _Image.plus_Sprites[image.id, Line].hand.left.sprite, Line, _column.hand.left.sprite);
db.Depth_Set(ref _Image.plus_Sprites[image.id, Line].hand.left.depth, Line, _column.hand.left.depth);
db.Color_Set(ref _Image.plus_Sprites[image.id, Line].hand.left._color, db.db[Line][_column.hand.left._color]);
}
 
                                            /// <summary>
                                            /// Resource path of the table that is read for the
                                            /// standard id.
                                            /// </summary>
                                            public class _Path
                                            { public readonly string standard = "Image/Database__Image__Plus_Sprite"; }

                                            /// <summary>
                                            /// Holds column indices only, never cell values;
                                            /// Column_ fills them and Progress_Set reads them.
                                            /// </summary>
                                            private class _Column
                                            {
                                            public Init__Db__Image._Column_Head head_ = new Init__Db__Image._Column_Head();

                                            public Body body = new Body(); public class Body { public int[] sprite;
                                                                                            public Pivot pivot = new Pivot(); public class Pivot { public Position position = new Position(); public class Position { public int x, y; } public int angle; }
                                                                                            public int _color; }

                                            public Hand hand = new Hand(); public class Hand { public _Plus_Hand_Sprite right = new _Plus_Hand_Sprite();
                                                                                                   public _Plus_Hand_Sprite left = new _Plus_Hand_Sprite(); }
                                            }

                                            /// <summary>
                                            /// Hand pivots carry an angle only, with no position
                                            /// columns.
                                            /// </summary>
                                            private class _Plus_Hand_Sprite { public int[] sprite; public int depth;
                                                                           public Pivot pivot = new Pivot(); public class Pivot { public int angle; }
                                                                           public int _color; }
                                                    #endregion
}
