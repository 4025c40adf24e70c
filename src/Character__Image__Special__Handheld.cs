/*
 * Sets up drawing depth for the two trumpet image states, standard and close, which
 * Character__Image__State picks for trumpet states. Init runs the same Trumpet setup for each
 * state: arm order goes through Character__Image helpers, and right-leg depths are written into
 * the character manager's per-state image data.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class Character__Image__Special__Handheld : MyBehaviour
{
    public Manager              mag;
    /// <summary>
    /// Holds the per-state image data (_images) whose right-leg depths are written below.
    /// </summary>
    public Character__Manager   chr;
    public Character__Image     image;

            #region Init
                public void Init()
                {
                    Trumpet(_Image.state.trumpet.standard);
                    Trumpet(_Image.state.trumpet.close);
                }

                // Trumpet__Open
                void Trumpet(int Image_State)
                {
                    // Depth | Arm
                    {
                        // Right
                        image.Init__State__Arm_Right(Image_State, image._arm.depth.fronts 
                            , 1
                            , 0
                            , 3
                            , 2 
                            , 5
                            , 4
                        );

                        // Left
                        image.Init__State__Arm_Left(Image_State, image._arm.depth.backs
                            , 3
                            , 1
                            , 2
                            , 0
                            , 5
                            , 4
                        );
                    }

                    // Depth | Leg
                    {
                        // Right
                        Set(ref chr._images[Image_State].depth.leg.right.upper  , image._leg.depth.backs[_Image._depth.front]);
                        // Both leg parts take entries from the back-depth table: the upper part
                        // its front slot, the lower part its back slot.
                        Set(ref chr._images[Image_State].depth.leg.right.lower  , image._leg.depth.backs[_Image._depth.back]);
                    }
                }
            #endregion
    }
