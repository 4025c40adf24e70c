/*
 * Answers whether a set of worn dressing ids gives off light or makes a particular footstep sound.
 * Hat and body checks live here, and handheld checks are delegated to Dressing__Handheld__Term
 * through the handheld field. The bulk light methods take an int array indexed by _Dressing._type
 * values, pick one slot and pass its id to a single-id predicate. The body and foot predicates
 * test one id against ranges or exact ids from _Dressing. Nothing is stored between calls, but
 * handheld and its term must be assigned before Term__Light__Small runs.
 */
using UnityEngine;

public class Dressing__Manager : MyBehaviour
    {
        #region 【標準】
            #region ハンドヘルド
                         /// <summary>
                         /// Only Term__Light__Small uses this, reaching the predicates through
                         /// handheld.term, so both references must be set before that method runs.
                         /// </summary>
                         public Dressing__Handheld              handheld      ;
            #endregion
        #endregion

            #region 一括
                #region 光る
                            /// <summary>
                            /// A middle-sized light comes only from the hat slot: reads Dressing_Id
                            /// at the _Dressing._type.hat index and tests it with Term__Hat__Light.
                            /// The array must have an entry at that index, or the indexing throws
                            /// IndexOutOfRangeException. A null array throws
                            /// NullReferenceException.
                            /// </summary>
                            public bool Term__Light__Middle
                                       (
                                               int[]         Dressing_Id
                                       )
                            {
                                            /* 各種 */
                                                    int         a                                            ;

                                /* 帽子 */
                                    #region 帽子
                                            a             = Dressing_Id[_Dressing._type.hat                 ];

                                    // Only the hat slot is consulted, so items in other slots
                                    // never make this method return true.
                                    if(Term__Hat__Light(a) )
                                    { return true                                                            ;}
                                    #endregion

                                return false                                                                 ;
                            }
                            /// <summary>
                            /// A small light comes only from the handheld slot: true when that id
                            /// is a glowing flower, a torch or a light saber. The tests run in that
                            /// order, and the first match returns early.
                            /// </summary>
                            public bool Term__Light__Small
                                       (
                                               int[]         Dressing_Id
                                       )
                            {
                                           /* 手持ちもの */
                                               if(handheld.term.Flower__Light( Dressing_Id[_Dressing._type.handheld] ) )
                                               {return true                                                 ;}
                                               if(handheld.term.Torch        ( Dressing_Id[_Dressing._type.handheld] ) )
                                               {return true                                                 ;}
                                               if(handheld.term.Light_Saber  ( Dressing_Id[_Dressing._type.handheld] ) )
                                               {return true                                                 ;}

                                // Reached only when none of the three handheld tests matched. Hat
                                // items are not considered here; they count in
                                // Term__Light__Middle.
                                return false                                                                ;
                            }
                #endregion
                #region 帽子
                    #region 光る
                                /// <summary>
                                /// Hat light: true for a miner or a fireman hat, each decided by
                                /// its own range test.
                                /// </summary>
                                public bool Term__Hat__Light
                                           (
                                                   int      Id
                                           )
                                {
                                    if(Term__Hat__Miner(Id) || Term__Hat__Fireman(Id) )
                                    {
                                          return true                           ;
                                    }

                                    return false                                ;
                                }
            #region 登山家
                        /// <summary>
                        /// Range test from the orange to the brown miner hat.
                        /// </summary>
                        public bool Term__Hat__Miner
                                   (
                                           int         Id
                                   )
                        {
                            if(MyExtension.Inside_Equal( Id ,

                                _Dressing._id.hat.miner.orange,
                                _Dressing._id.hat.miner.brown))
                            {
                                      return true                               ;
                            }

                            return false                                        ;
                        }
            #endregion
            #region 消防士
                        /// <summary>
                        /// Range test from the red to the black fireman hat.
                        /// </summary>
                        public bool Term__Hat__Fireman
                                   (
                                           int         Id
                                   )
                        {
                            if(MyExtension.Inside_Equal( Id ,

                                _Dressing._id.hat.fireman.red,
                                _Dressing._id.hat.fireman.black))
                            {
                                      return true                               ;
                            }

                            return false                                        ;
                        }
            #endregion
                    #endregion
            #endregion
            #region 体
                    #region 裏
                        #region ケープ
                            /// <summary>
                            /// Range test over the worker cape overalls under body.common, from the
                            /// orange one to the pink one.
                            /// </summary>
                            public bool Term__Body__Back__Cape
                                       (
                                               int         Id
                                       )
                            {
                                if(MyExtension.Inside_Equal( Id ,

                                       _Dressing._id.body.common.worker.cape_Overalls.orange ,
                                       _Dressing._id.body.common.worker.cape_Overalls.pink   ))
                                {
                                      return true                               ;
                                }

                                return false                                    ;
                            }
                        #endregion
                    #endregion

                    #region 足音
                        #region 革
                            /// <summary>
                            /// Leather footstep test over body ids: ten alternatives joined by ||.
                            /// Eight are ranges passed to MyExtension.Inside_Equal and two are
                            /// exact ids, the medieval outfit and the female casual outfit.
                            /// Evaluation stops at the first alternative that holds, so the order
                            /// affects only cost. For example, an id equal to the medieval grey
                            /// outfit id returns true whatever the range checks say.
                            /// </summary>
                            public bool Term__Body__Footstep__Sound__Leather
                                       (
                                               int          Id
                                       )
                            {
                                // Two pairs span sub-groups: the male business pair runs from a
                                // jacket outfit to a waistcoat outfit, and the female school pair
                                // from a coat outfit to a long-shirt outfit. Any ids lying between
                                // those bounds in the table count as leather too.
                                if(MyExtension.Inside_Equal( Id ,

                                       _Dressing._id.body.common.researcher.gown_Short.white__Blue_A__Blue_B,
                                       _Dressing._id.body.common.researcher.gown_Short.white__Brown_B__Brown_B   )

                                || MyExtension.Inside_Equal( Id ,

                                       _Dressing._id.body.common.researcher.gown_Middle.white__Red__Black    ,
                                       _Dressing._id.body.common.researcher.gown_Middle.white__Brown_A__Black)

                                || MyExtension.Inside_Equal( Id ,

                                       _Dressing._id.body.common.police.man.blue_B__Blue_B__Blue_B__Grey__Blue_B,
                                       _Dressing._id.body.common.police.man.black__Grey__Grey__Grey__Black)

                                || MyExtension.Inside_Equal( Id ,

                                       _Dressing._id.body.common.police.woman.blue_B__Blue_B__Blue_B__Grey__Blue_B,
                                       _Dressing._id.body.common.police.woman.black__Grey__Grey__Grey__Black      )

                                || MyExtension.Inside_Equal( Id ,

                                       _Dressing._id.body.common.fireman.red__Black__Black ,
                                       _Dressing._id.body.common.fireman.pink_A__Black__Red)

                                || Id == _Dressing._id.body.common.medieval.jacket_Cover_Shirt_Belt_Buckle_Trousers.grey__Grey__Brown_B__Yellow_4__Grey

                                || MyExtension.Inside_Equal( Id ,

                                       _Dressing._id.body.male.business.jacket.standard.shirt.trousers.white__Red__Black   ,
                                       _Dressing._id.body.male.business.waistcoat.shirt_Long.trousers.white__Black__Black  )

                                || Id == _Dressing._id.body.female.casual.jacket.shirt.trousers.purple_B__Purple_B__Black

                                || MyExtension.Inside_Equal( Id ,

                                       _Dressing._id.body.female.business.jacket.standard.shirt.trousers.black__White__Black,
                                       _Dressing._id.body.female.business.jacket.standard.shirt.trousers.black__Black__Black)

                                || MyExtension.Inside_Equal( Id ,

                                       _Dressing._id.body.female.school.coat.shirt.collar.skirt.blue_B__White__Red__Grey                     ,
                                       _Dressing._id.body.female.school.shirt._long.collar.tie_Upper.trousers.black__Purple__White__Purple__Black))
                                { return true                                   ;}

                                return false                                    ;
                            }
                        #endregion
                    #endregion
                #endregion
                #region 足
                    #region 足音
                        #region 下駄
                            /// <summary>
                            /// Geta footsteps: range from the brown_B._5 geta to the red._3 geta.
                            /// The bounds differ in both colour and numbered suffix, so the
                            /// accepted set depends on how the table orders geta ids across
                            /// colours.
                            /// </summary>
                            public bool Term__Foot__Footstep__Sound__Geta
                                       (
                                               int          Id
                                       )
                            {
                                if(MyExtension.Inside_Equal( Id ,

                                       _Dressing._id.foot.geta.brown_B._5 ,
                                       _Dressing._id.foot.geta.red   ._3))
                                {
                                      return true                               ;
                                }

                                return false                                    ;
                            }
                        #endregion
                    #endregion
                #endregion
            #endregion
    }
