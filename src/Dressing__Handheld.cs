/*
 * Answers yes-or-no questions about handheld item ids, and holds fixed values for the laser gun's
 * bullet. Dressing__Handheld is the part other code reaches: it holds a reference to a
 * Dressing__Handheld__Term component and a _Bullet object built by a field initializer. Each Term
 * predicate takes one int id and returns a bool. It does this either by passing a lower and an
 * upper id from the _Dressing tables to MyExtension.Inside_Equal or by comparing against exact
 * ids. Broader predicates such as Flower, Broom and Umberlla are built by OR-ing narrower ones.
 * Term keeps no state of its own, so its methods can be called in any order.
 */
using UnityEngine;

/// <summary>
/// Dressing__Manager reads handheld.term from this component to test the handheld slot id, so term
/// must be assigned before those tests run.
/// </summary>
public class Dressing__Handheld : MyBehaviour
    {
    #region 【標準】
        /// <summary>
        /// Dressing__Manager.Term__Light__Small dereferences this reference without a null check,
        /// so leaving it unassigned makes that call throw a NullReferenceException.
        /// </summary>
        public Dressing__Handheld__Term        term    ;
    #endregion
    #region 【独自】

    /* 弾 */
        public class _Bullet
        {
            #region レーザー銃
                 /// <summary>
                 /// Groups two readonly values for the laser gun's bullet. They are instance fields
                 /// rather than constants, so each _Laser_Gun object carries its own copy, fixed
                 /// once the object is constructed.
                 /// </summary>
                 public class _Laser_Gun
                 {
                            /// <summary>
                            /// Set to 1 by its initializer; as a readonly field it can only be
                            /// changed here or in a constructor, never by later assignments.
                            /// </summary>
                            public readonly int angle_Offset = 1                ;
                            /// <summary>
                            /// Set to 250 by its initializer; it is an int, so any arithmetic done
                            /// on it before conversion works in whole numbers.
                            /// </summary>
                            public readonly int speed        = 250              ;
                 }

                 /// <summary>
                 /// Created inline, so every _Bullet exposes a ready _laser_Gun and callers can
                 /// read _bullet._laser_Gun.speed without a null check.
                 /// </summary>
                 public _Laser_Gun _laser_Gun = new _Laser_Gun()                ;
            #endregion
        }

            /// <summary>
            /// Built by the field initializer when this component is constructed. _Bullet is a
            /// plain nested class, not a component, so it needs no GameObject and stays reachable
            /// as long as this field holds it.
            /// </summary>
            public _Bullet _bullet = new _Bullet()                              ;
    #endregion
    }

/// <summary>
/// Set of id predicates that keeps no fields. Each method depends only on its argument and the
/// shared _Dressing tables, so the answer for a given id changes only if those tables change.
/// </summary>
public class Dressing__Handheld__Term : MyBehaviour
    {
    #region （汎用）
        #region 手
                /// <summary>
                /// Returns true when MyExtension.Inside_Equal accepts Id against the start and end
                /// of the hand slot type, looked up in _Dressing.slot_Types. Both lookups index
                /// first by _Dressing._type.handheld and then by _Dressing.handheld_Slot_Type.hand,
                /// so both keys must be present in the table. Handheld_Get__Guest and
                /// Hand_In_Hand__Join both build on this check.
                /// </summary>
                public bool Empty
                           (

                                   int         Id

                           )
                {
                        // The same table entry supplies both bounds. If the hand slot's range is
                        // redefined in _Dressing, this check follows it without edits here.
                        if(MyExtension.Inside_Equal( Id ,

                                   _Dressing.slot_Types[_Dressing._type.handheld][_Dressing.handheld_Slot_Type.hand].start ,
                                   _Dressing.slot_Types[_Dressing._type.handheld][_Dressing.handheld_Slot_Type.hand].end   ))
                        {
                                  return true                                   ;
                        }

                             return false                                       ;
                }
        #endregion
        #region ハンド
                    #region ゲット任せ
                                /// <summary>
                                /// Accepts any id that Empty places in the hand slot range, except
                                /// the slap id, which is rejected even if it lies in that range.
                                /// For example, Id equal to _Dressing._id.handheld.empty.slap gives
                                /// false, and any other id Empty accepts gives true.
                                /// </summary>
                                public bool Handheld_Get__Guest
                                           (

                                                   int         Id

                                           )
                                {
                                        // Empty is evaluated first; the && short-circuits, so the
                                        // slap comparison only runs for ids already inside the
                                        // hand range.
                                        if(Empty(Id) && Id != _Dressing._id.handheld.empty.slap)
                                        {
                                                  return true                   ;
                                        }

                                             return false                       ;
                                }
                    #endregion

                        #region ハンド・イン・ハンド
                                /// <summary>
                                /// Applies the same test as Handheld_Get__Guest in a separate
                                /// method. Changing the rule for one action means editing only its
                                /// method, and the two stay in step only if both are edited.
                                /// </summary>
                                public bool Hand_In_Hand__Join
                                           (

                                                   int         Id

                                           )
                                {
                                        // Excluding the slap entry under handheld.empty here means
                                        // that id never qualifies for joining hands, even though
                                        // it may pass Empty.
                                        if(Empty(Id) && Id != _Dressing._id.handheld.empty.slap)
                                        {
                                                  return true                   ;
                                        }

                                             return false                       ;
                                }
                        #endregion
        #endregion
        #region 花
            #region プレゼント
                        /// <summary>
                        /// True for single flowers and roses. Two-step and one-step flowers are not
                        /// accepted here even though Flower counts them, and Flower in turn does
                        /// not count roses.
                        /// </summary>
                        public bool Flower__Give
                                   (
                                           int         Id
                                   )
                        {
                                    // Flower__Single runs first and Rose only when it fails. The
                                    // order affects only which helper runs, not the result.
                                    if(Flower__Single(Id) || Rose(Id))
                                    {
                                          return true                             ;
                                    }
                            return false                                          ;
                        }
            #endregion

            #region においをかぐ
                        /// <summary>
                        /// Uses exactly the same set as Flower__Give, single flowers or roses, so
                        /// an id accepted by one is accepted by the other.
                        /// </summary>
                        public bool Flower__Smell_Flower
                                   (
                                           int         Id
                                   )
                        {
                                    if(Flower__Single(Id) || Rose(Id))
                                    {
                                          return true                             ;
                                    }
                            return false                                          ;
                        }
            #endregion

            #region 全般
                        /// <summary>
                        /// General flower test: true for ids in the single, two-step or one-step
                        /// flower ranges. Roses, and the ids checked by Flower__Light, count only
                        /// if they fall inside one of those three ranges.
                        /// </summary>
                        public bool Flower
                                   (
                                           int         Id
                                   )
                        {
                                    // Three independent range checks joined by ||. A new flower
                                    // stage is recognized here only once its helper call is added
                                    // to this condition.
                                    if(Flower__Single(Id) || Flower__Step_2(Id) || Flower__Step_1(Id))
                                    {
                                          return true                             ;
                                    }
                            return false                                          ;
                        }
            #endregion

            #region 単一
                    /// <summary>
                    /// Range test with the yellow single flower as the lower bound and the white
                    /// one as the upper. A new single-flower id is recognized only if it sits
                    /// between these two under MyExtension.Inside_Equal.
                    /// </summary>
                    public bool Flower__Single
                               (
                                       int          Id
                               )
                    {
                                if(MyExtension.Inside_Equal( Id ,

                                      _Dressing._id.handheld.flower.single.yellow ,
                                      _Dressing._id.handheld.flower.single.white))
                                {
                                      return true                               ;
                                }

                        return false                                            ;
                    }
            #endregion
            #region 2段階
                    #region 全般
                                /// <summary>
                                /// Same pattern as Flower__Single, using the yellow and white
                                /// two-step flower ids as the bounds.
                                /// </summary>
                                public bool Flower__Step_2
                                           (
                                                   int          Id
                                           )
                                {
                                            if(MyExtension.Inside_Equal( Id ,

                                                  _Dressing._id.handheld.flower.step_2.yellow ,
                                                  _Dressing._id.handheld.flower.step_2.white))
                                            {
                                                  return true                     ;
                                            }

                                    return false                                  ;
                                }
                    #endregion
            #endregion
            #region 1段階
                    #region 全般
                                /// <summary>
                                /// Bounds are the yellow and white one-step flower ids. Together
                                /// with Flower__Single and Flower__Step_2, these three ranges make
                                /// up everything Flower accepts.
                                /// </summary>
                                public bool Flower__Step_1
                                           (
                                                   int          Id
                                           )
                                {
                                            if(MyExtension.Inside_Equal( Id ,

                                                  _Dressing._id.handheld.flower.step_1.yellow ,
                                                  _Dressing._id.handheld.flower.step_1.white))
                                            {
                                                  return true                     ;
                                            }

                                    return false                                  ;
                                }
                    #endregion
            #endregion
            #region 光る
                        /// <summary>
                        /// Exact-match test on two ids, the green and the blue single flower.
                        /// Unlike the range helpers, no neighbouring id is accepted, so any other
                        /// id, even another single flower, returns false.
                        /// Dressing__Manager.Term__Light__Small uses this to detect a glowing
                        /// handheld.
                        /// </summary>
                        public bool Flower__Light
                                   (
                                           int         Id
                                   )
                        {
                                    // Both ids sit under flower.single. If Flower__Single's bounds
                                    // enclose them, a glowing flower also passes Flower,
                                    // Flower__Give and Flower__Smell_Flower.
                                    if(Id == _Dressing._id.handheld.flower.single.green
                                    || Id == _Dressing._id.handheld.flower.single.blue)
                                    {
                                          return true                           ;
                                    }
                            return false                                          ;
                        }
            #endregion

            #region バラ
                    #region バラ
                                /// <summary>
                                /// Bounds are the red and white rose ids. Rose is consulted by
                                /// Flower__Give and Flower__Smell_Flower but not by Flower.
                                /// </summary>
                                public bool Rose
                                           (
                                                   int          Id
                                           )
                                {
                                            if(MyExtension.Inside_Equal( Id ,

                                                  _Dressing._id.handheld.rose.red ,
                                                  _Dressing._id.handheld.rose.white))
                                            {
                                                  return true                     ;
                                            }

                                    return false                                  ;
                                }
                    #endregion
            #endregion

            #region トーチ
            #region トーチ
                                /// <summary>
                                /// Range test from the yellow torch to the purple torch.
                                /// Dressing__Manager.Term__Light__Small calls it, so a torch in the
                                /// handheld slot counts as a small light.
                                /// </summary>
                                public bool Torch
                                           (
                                                   int          Id
                                           )
                                {
                                            if(MyExtension.Inside_Equal( Id ,

                                                  _Dressing._id.handheld.torch.yellow ,
                                                  _Dressing._id.handheld.torch.purple))
                                            {
                                                  return true                     ;
                                            }

                                    return false                                  ;
                                }
            #endregion
            #endregion
        #endregion
        #region ボトル
            #region ワインボトル
                    #region ワインボトル
                                /// <summary>
                                /// Range test whose lower bound is the white mug under cup and
                                /// whose upper bound is a wine bottle under bottle, so the accepted
                                /// span crosses two groups. Which cup or bottle ids count depends
                                /// on where they lie between these two ids.
                                /// </summary>
                                public bool Drink
                                           (
                                                   int          Id
                                           )
                                {
                                            // If the cup or bottle ids are renumbered, this span
                                            // can gain or lose whole item kinds at once, so check
                                            // it whenever either group changes.
                                            if(MyExtension.Inside_Equal( Id ,

                                                  _Dressing._id.handheld.cup.mug.white ,
                                                  _Dressing._id.handheld.bottle.wine.yellow_Black_White))
                                            {
                                                  return true                     ;
                                            }

                                    return false                                  ;
                                }
                    #endregion
            #endregion
        #endregion
        #region グラス
            #region ロンググラス
                    #region ロンググラス
                                /// <summary>
                                /// Range test over the long glasses, from blue_A to purple_B. It is
                                /// independent of Drink, which uses its own pair of bounds.
                                /// </summary>
                                public bool Cup_Glass__Long
                                           (
                                                   int          Id
                                           )
                                {
                                            if(MyExtension.Inside_Equal( Id ,

                                                  _Dressing._id.handheld.cup.glass_Long.blue_A ,
                                                  _Dressing._id.handheld.cup.glass_Long.purple_B))
                                            {
                                                  return true                     ;
                                            }

                                    return false                                  ;
                                }
                    #endregion
            #endregion
            #region ワイングラス
                    #region ワイングラス
                                /// <summary>
                                /// Range test from the red_Dark to the purple_B wine glass. It is
                                /// separate from Cup_Glass__Long, so an id can satisfy both only if
                                /// their bounds overlap.
                                /// </summary>
                                public bool Cup_Glass__Wine
                                           (
                                                   int          Id
                                           )
                                {
                                            if(MyExtension.Inside_Equal( Id ,

                                                  _Dressing._id.handheld.cup.glass_Wine.red_Dark ,
                                                  _Dressing._id.handheld.cup.glass_Wine.purple_B))
                                            {
                                                  return true                     ;
                                            }

                                    return false                                  ;
                                }
                    #endregion
            #endregion
            #region ジュース
                    #region ジュースボトル
                                /// <summary>
                                /// Range test from the red to the purple_B juice glass, following
                                /// the same bound pattern as the other glass predicates.
                                /// </summary>
                                public bool Cup_Glass__Juice
                                           (
                                                   int          Id
                                           )
                                {
                                            if(MyExtension.Inside_Equal( Id ,
                                                 _Dressing._id.handheld.cup.glass_Juice.red ,
                                                 _Dressing._id.handheld.cup.glass_Juice.purple_B))
                                            {
                                                  return true                     ;
                                            }

                                    return false                                  ;
                                }
                    #endregion
            #endregion
        #endregion
        #region ほうき
            #region ほうき
                    #region 全般
                                /// <summary>
                                /// General broom test: true if the hard, soft or coloured check
                                /// accepts the id.
                                /// </summary>
                                public bool Broom
                                           (
                                                   int          Id
                                           )
                                {
                                            // Broom__Hard is a single exact id, while Broom__Soft
                                            // and Broom__Color are ranges. A new broom kind is
                                            // therefore recognized only through a range it falls
                                            // into, or through an explicit comparison.
                                            if(Broom__Hard(Id) || Broom__Soft(Id) || Broom__Color(Id))
                                            {
                                                  return true                     ;
                                            }

                                    return false                                  ;
                                }

                    #endregion
                    #region 種類
                            #region 硬い
                                    /// <summary>
                                    /// Only one hard broom id is recognized, brown_B. A hard broom
                                    /// in another colour would need its own comparison added here.
                                    /// </summary>
                                    public bool Broom__Hard
                                               (
                                                       int          Id
                                               )
                                    {
                                                // Plain equality, so ids adjacent to brown_B in the
                                                // table are not accepted.
                                                if(Id == _Dressing._id.handheld.broom.hard.brown_B)
                                                {
                                                      return true                 ;
                                                }

                                        return false                              ;
                                    }
                            #endregion
                            #region やわらかい
                                    /// <summary>
                                    /// Soft brooms are nested one level deeper, by one colour and
                                    /// then a second, and the range runs from brown_B.brown_B to
                                    /// yellow.black.
                                    /// </summary>
                                    public bool Broom__Soft
                                               (
                                                       int          Id
                                               )
                                    {
                                                if(MyExtension.Inside_Equal( Id ,

                                                      _Dressing._id.handheld.broom.soft.brown_B.brown_B ,
                                                      _Dressing._id.handheld.broom.soft.yellow.black))
                                                {
                                                      return true                 ;
                                                }

                                        return false                              ;
                                    }
                            #endregion
                    #endregion
                    #region 色
                            #region 有色
                                    /// <summary>
                                    /// Range test from the red to the white broom under _color. It
                                    /// is one of the three alternatives Broom combines.
                                    /// </summary>
                                    public bool Broom__Color
                                               (
                                                       int          Id
                                               )
                                    {
                                                if(MyExtension.Inside_Equal( Id ,

                                                      _Dressing._id.handheld.broom._color.red ,
                                                      _Dressing._id.handheld.broom._color.white))
                                                {
                                                      return true                 ;
                                                }

                                        return false                              ;
                                    }
                            #endregion

                    #endregion
            #endregion

        #endregion
        #region 傘
            #region 傘
                    #region 全般
                                /// <summary>
                                /// True for closed or open umbrellas. The colour methods below
                                /// instead pair one closed id and one open id of the same colour.
                                /// </summary>
                                public bool Umberlla
                                           (
                                                   int          Id
                                           )
                                {
                                            if(Umberlla__Close(Id) || Umberlla__Open(Id))
                                            {
                                                  return true                     ;
                                            }

                                    return false                                  ;
                                }
                    #endregion
                    #region 状態
                            #region 閉じた傘
                                    /// <summary>
                                    /// Range from the red closed umbrella to the white closed
                                    /// umbrella. The colour predicates below rely on the same
                                    /// colour names existing under close.
                                    /// </summary>
                                    public bool Umberlla__Close
                                               (
                                                       int          Id
                                               )
                                    {
                                                if(MyExtension.Inside_Equal( Id ,

                                                      _Dressing._id.handheld.umberlla.close.red ,
                                                      _Dressing._id.handheld.umberlla.close.white))
                                                {
                                                      return true                 ;
                                                }

                                        return false                              ;
                                    }
                            #endregion
                            #region 開いた傘
                                    /// <summary>
                                    /// Range from red to white under open, mirroring
                                    /// Umberlla__Close with the open ids.
                                    /// </summary>
                                    public bool Umberlla__Open
                                               (
                                                       int          Id
                                               )
                                    {
                                                if(MyExtension.Inside_Equal( Id ,

                                                      _Dressing._id.handheld.umberlla.open.red ,
                                                      _Dressing._id.handheld.umberlla.open.white))
                                                {
                                                      return true                 ;
                                                }

                                        return false                              ;
                                    }
                            #endregion
                    #endregion
                    #region 色
                            #region 赤
                                    /// <summary>
                                    /// Exact test against the closed and the open red umbrella, so
                                    /// the state is ignored and only the colour matters. For
                                    /// example, open.red and close.red give true, and open.white
                                    /// gives false. The red ids are also the lower bounds of
                                    /// Umberlla__Close and Umberlla__Open.
                                    /// </summary>
                                    public bool Umberlla__Color__Red
                                               (
                                                       int          Id
                                               )
                                    {
                                                if(Id == _Dressing._id.handheld.umberlla.close.red
                                                || Id == _Dressing._id.handheld.umberlla.open.red)
                                                {
                                                      return true                 ;
                                                }

                                        return false                              ;
                                    }
                            #endregion
                            #region 橙Ａ
                                    /// <summary>
                                    /// Orange A in either state. An orange_B umbrella gives false
                                    /// here and is handled by Umberlla__Color__Orange_B.
                                    /// </summary>
                                    public bool Umberlla__Color__Orange_A
                                               (
                                                       int          Id
                                               )
                                    {
                                                if(Id == _Dressing._id.handheld.umberlla.close.orange_A
                                                || Id == _Dressing._id.handheld.umberlla.open.orange_A)
                                                {
                                                      return true                 ;
                                                }

                                        return false                              ;
                                    }
                            #endregion
                            #region 橙Ｂ
                                    /// <summary>
                                    /// Matches only the two orange_B ids, one per state. No range
                                    /// is involved, so ids lying between them are not accepted.
                                    /// </summary>
                                    public bool Umberlla__Color__Orange_B
                                               (
                                                       int          Id
                                               )
                                    {
                                                if(Id == _Dressing._id.handheld.umberlla.close.orange_B
                                                || Id == _Dressing._id.handheld.umberlla.open.orange_B)
                                                {
                                                      return true                 ;
                                                }

                                        return false                              ;
                                    }
                            #endregion
                            #region 黄
                                    /// <summary>
                                    /// Yellow in either state. Combining this with
                                    /// Umberlla__Open(Id) singles out an open yellow umbrella.
                                    /// </summary>
                                    public bool Umberlla__Color__Yellow
                                               (
                                                       int          Id
                                               )
                                    {
                                                if(Id == _Dressing._id.handheld.umberlla.close.yellow
                                                || Id == _Dressing._id.handheld.umberlla.open.yellow)
                                                {
                                                      return true                 ;
                                                }

                                        return false                              ;
                                    }
                            #endregion
                            #region 緑Ａ
                                    /// <summary>
                                    /// Green A, closed or open. Green_B and greenblue ids give
                                    /// false here because each has its own method.
                                    /// </summary>
                                    public bool Umberlla__Color__Green_A
                                               (
                                                       int          Id
                                               )
                                    {
                                                if(Id == _Dressing._id.handheld.umberlla.close.green_A
                                                || Id == _Dressing._id.handheld.umberlla.open.green_A)
                                                {
                                                      return true                 ;
                                                }

                                        return false                              ;
                                    }
                            #endregion
                            #region 緑Ｂ
                                    /// <summary>
                                    /// Green B, closed or open. Green_A ids give false, since only
                                    /// the two green_B ids are compared.
                                    /// </summary>
                                    public bool Umberlla__Color__Green_B
                                               (
                                                       int          Id
                                               )
                                    {
                                                if(Id == _Dressing._id.handheld.umberlla.close.green_B
                                                || Id == _Dressing._id.handheld.umberlla.open.green_B)
                                                {
                                                      return true                 ;
                                                }

                                        return false                              ;
                                    }
                            #endregion
                            #region 青緑
                                    /// <summary>
                                    /// Greenblue, closed or open. It is kept apart from both green
                                    /// and blue tests, so a greenblue id passes none of those.
                                    /// </summary>
                                    public bool Umberlla__Color__Greenblue
                                               (
                                                       int          Id
                                               )
                                    {
                                                if(Id == _Dressing._id.handheld.umberlla.close.greenblue
                                                || Id == _Dressing._id.handheld.umberlla.open.greenblue)
                                                {
                                                      return true                 ;
                                                }

                                        return false                              ;
                                    }
                            #endregion
                            #region 青Ａ
                                    /// <summary>
                                    /// Blue A in either state. Blue_B ids give false and are
                                    /// handled by Umberlla__Color__Blue_B.
                                    /// </summary>
                                    public bool Umberlla__Color__Blue_A
                                               (
                                                       int          Id
                                               )
                                    {
                                                if(Id == _Dressing._id.handheld.umberlla.close.blue_A
                                                || Id == _Dressing._id.handheld.umberlla.open.blue_A)
                                                {
                                                      return true                 ;
                                                }

                                        return false                              ;
                                    }
                            #endregion
                            #region 青Ｂ
                                    /// <summary>
                                    /// Blue B in either state. The check compares exactly two ids
                                    /// and ignores the umbrella's open or closed state.
                                    /// </summary>
                                    public bool Umberlla__Color__Blue_B
                                               (
                                                       int          Id
                                               )
                                    {
                                                if(Id == _Dressing._id.handheld.umberlla.close.blue_B
                                                || Id == _Dressing._id.handheld.umberlla.open.blue_B)
                                                {
                                                      return true                 ;
                                                }

                                        return false                              ;
                                    }
                            #endregion
                            #region 紫Ｂ
                                    /// <summary>
                                    /// Purple B, closed or open. Only these two exact ids pass.
                                    /// </summary>
                                    public bool Umberlla__Color__Purple_B
                                               (
                                                       int          Id
                                               )
                                    {
                                                if(Id == _Dressing._id.handheld.umberlla.close.purple_B
                                                || Id == _Dressing._id.handheld.umberlla.open.purple_B)
                                                {
                                                      return true                 ;
                                                }

                                        return false                              ;
                                    }
                            #endregion
                            #region ピンクＡ
                                    /// <summary>
                                    /// Pink A, closed or open. The result does not depend on the
                                    /// open or closed ranges, only on equality with these two ids.
                                    /// </summary>
                                    public bool Umberlla__Color__Pink_A
                                               (
                                                       int          Id
                                               )
                                    {
                                                if(Id == _Dressing._id.handheld.umberlla.close.pink_A
                                                || Id == _Dressing._id.handheld.umberlla.open.pink_A)
                                                {
                                                      return true                 ;
                                                }

                                        return false                              ;
                                    }
                            #endregion
                            #region 茶Ａ
                                    /// <summary>
                                    /// Brown A in either state. Brown_B ids give false and are
                                    /// handled by Umberlla__Color__Brown_B.
                                    /// </summary>
                                    public bool Umberlla__Color__Brown_A
                                               (
                                                       int          Id
                                               )
                                    {
                                                if(Id == _Dressing._id.handheld.umberlla.close.brown_A
                                                || Id == _Dressing._id.handheld.umberlla.open.brown_A)
                                                {
                                                      return true                 ;
                                                }

                                        return false                              ;
                                    }
                            #endregion
                            #region 茶Ｂ
                                    /// <summary>
                                    /// Brown B in either state, compared by equality against the
                                    /// closed and open entries.
                                    /// </summary>
                                    public bool Umberlla__Color__Brown_B
                                               (
                                                       int          Id
                                               )
                                    {
                                                if(Id == _Dressing._id.handheld.umberlla.close.brown_B
                                                || Id == _Dressing._id.handheld.umberlla.open.brown_B)
                                                {
                                                      return true                 ;
                                                }

                                        return false                              ;
                                    }
                            #endregion
                            #region 黒
                                    /// <summary>
                                    /// Black, closed or open. Like the other colour methods, it
                                    /// returns false for every id outside these two.
                                    /// </summary>
                                    public bool Umberlla__Color__Black
                                               (
                                                       int          Id
                                               )
                                    {
                                                if(Id == _Dressing._id.handheld.umberlla.close.black
                                                || Id == _Dressing._id.handheld.umberlla.open.black)
                                                {
                                                      return true                 ;
                                                }

                                        return false                              ;
                                    }
                            #endregion
                            #region 白
                                    /// <summary>
                                    /// White in either state. The same white ids serve as the upper
                                    /// bounds of Umberlla__Close and Umberlla__Open.
                                    /// </summary>
                                    public bool Umberlla__Color__White
                                               (
                                                       int          Id
                                               )
                                    {
                                                if(Id == _Dressing._id.handheld.umberlla.close.white
                                                || Id == _Dressing._id.handheld.umberlla.open.white)
                                                {
                                                      return true                 ;
                                                }

                                        return false                              ;
                                    }
                            #endregion
                    #endregion
            #endregion
        #endregion
        #region ジョウロ
            #region 全般
                        /// <summary>
                        /// Range test from the red to the pink_A watering can.
                        /// </summary>
                        public bool Watering_Can
                                   (
                                           int      Id
                                   )
                        {
                                    if(MyExtension.Inside_Equal( Id ,

                                          _Dressing._id.handheld.watering_Can.red ,
                                          _Dressing._id.handheld.watering_Can.pink_A))
                                    {
                                          return true                             ;
                                    }

                            return false                                          ;
                        }
            #endregion
        #endregion

        #region 泡吹き
            #region 泡吹き
                        /// <summary>
                        /// Lower bound is the entry named _color under bottle_Bubble, and the upper
                        /// bound is white in the same group.
                        /// </summary>
                        public bool Bottle_Bubble
                                   (
                                           int      Id
                                   )
                        {
                                    if(MyExtension.Inside_Equal( Id ,

                                          _Dressing._id.handheld.bottle_Bubble._color ,
                                          _Dressing._id.handheld.bottle_Bubble.white))
                                    {
                                          return true                             ;
                                    }

                            return false                                          ;
                        }
            #endregion
        #endregion
        #region 汽笛
            #region 汽笛
                        /// <summary>
                        /// Range test from the grey to the black whistle.
                        /// </summary>
                        public bool Whistle
                                   (
                                           int      Id
                                   )
                        {
                                    if(MyExtension.Inside_Equal( Id ,

                                          _Dressing._id.handheld.whistle.grey ,
                                          _Dressing._id.handheld.whistle.black))
                                    {
                                          return true                             ;
                                    }

                            return false                                          ;
                        }
            #endregion
        #endregion
        #region ラッパ
            #region ラッパ
                        /// <summary>
                        /// Range test from the golden to the black__Red trumpet.
                        /// </summary>
                        public bool Trumpet
                                   (
                                           int      Id
                                   )
                        {
                                    if(MyExtension.Inside_Equal( Id ,

                                          _Dressing._id.handheld.trumpet.golden ,
                                          _Dressing._id.handheld.trumpet.black__Red))
                                    {
                                          return true                             ;
                                    }

                            return false                                          ;
                        }
            #endregion
        #endregion

        #region 光る
            #region ライトセーバー
                        /// <summary>
                        /// Range test from the red to the white light saber.
                        /// Dressing__Manager.Term__Light__Small counts a matching handheld id as a
                        /// small light.
                        /// </summary>
                        public bool Light_Saber
                                   (
                                           int      Id
                                   )
                        {
                                    if(MyExtension.Inside_Equal( Id ,

                                          _Dressing._id.handheld.light_Saber.red ,
                                          _Dressing._id.handheld.light_Saber.white))
                                    {
                                          return true                             ;
                                    }

                            return false                                          ;
                        }
            #endregion
        #endregion
        #region レーザー銃
            #region レーザー銃
                        /// <summary>
                        /// Range test from the red to the white laser gun. Term__Light__Small does
                        /// not call it, so a laser gun counts as a light there only if its id falls
                        /// in one of the ranges that method does check.
                        /// </summary>
                        public bool Laser_Gun
                                   (
                                           int      Id
                                   )
                        {
                                    if(MyExtension.Inside_Equal( Id ,

                                          _Dressing._id.handheld.laser_Gun.red ,
                                          _Dressing._id.handheld.laser_Gun.white))
                                    {
                                          return true                             ;
                                    }

                            return false                                          ;
                        }
            #endregion
        #endregion
    #endregion
}
