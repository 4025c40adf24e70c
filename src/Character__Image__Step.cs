/*
 * Gives the image state for one step of the action, clapping and clink sequences, chosen by the
 * body's idle pose or leg closure. Character__Image__State picks step 0 of the same arrays, and
 * these methods return any step.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class Character__Image__Step : MyBehaviour 
{
    public Character__Image     image;

        #region Get

            // Action
            public int Action(int Body_Id, int Step = 0)
            {
                // Starts from the standard image for Step; only pocket and kimono idle poses
                // change it. Step indexes the arrays directly, so it must be within their length.
                int Image_State = _Image.state.action.standard.standard[Step];

                     if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.pocket) Set(ref Image_State, _Image.state.action.standard.pocket[Step]);
                else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.kimono) Set(ref Image_State, _Image.state.action.standard.kimono[Step]);

                return Image_State;
            }
            
            // Clapping
            public int Clapping(int Body_Id, int Step = 0)
            {
                // The standard image is written again in the else branch, so the result is
                // close[Step] for closed-leg bodies and standard[Step] otherwise.
                int Image_State = _Image.state.clapping.standard[Step];

                // Leg_Close
                if(image.Term__Body_Idle__Leg_Close(Body_Id)) Set(ref Image_State, _Image.state.clapping.close[Step]);

                // Leg_Standard
                else Set(ref Image_State ,_Image.state.clapping.standard[Step]);

                return Image_State;
            }

            // Clink__Action
            public int Clink__Action(int Body_Id, int Step = 0)
            {
                int Image_State = _Image.state.drink.clink.action.standard[Step];

                     // All six idle poses are covered; an idle matching none keeps the standard
                     // image for that step, so Step 1 on such a body returns standard[1].
                     if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.standard      ) Set(ref Image_State, _Image.state.drink.clink.action.standard[Step]);
                else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.droop.standard) Set(ref Image_State, _Image.state.drink.clink.action.droop.standard[Step]);
                else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.droop.close   ) Set(ref Image_State, _Image.state.drink.clink.action.droop.close[Step]);
                else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.pocket        ) Set(ref Image_State, _Image.state.drink.clink.action.pocket[Step]);
                else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.slim          ) Set(ref Image_State, _Image.state.drink.clink.action.slim[Step]);
                else if (_Dressing.bodys[Body_Id].body.idle == _Dressing._body.idle.kimono        ) Set(ref Image_State, _Image.state.drink.clink.action.kimono[Step]);
                
                return Image_State;
            }

        #endregion
}
