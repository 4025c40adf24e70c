/*
 * Draws the trumpet held in a character's hand and spawns the musical-note effects it plays.
 * Trumpet_Handheld_Sprite sets the trumpet sprite for a given step and then refreshes the handheld
 * image. Trumpet_Effect places a note near the instrument's pivot with a small random vertical
 * jitter. It aims the note toward the facing direction with a random spread and tints it with a
 * color from the effect manager.
 */
using UnityEngine;
using static MyExtension;

public class Character__State__Special__Handheld : MyBehaviour
{
    public Manager mag;
    public Character__Manager chr;
    public Character__State state;
    public Character__Sprite sprite;
    public Character__State__Special special;

    //  --  Variables  --------------------------------------------------------------------------------------------------------//
    //  --  Sub-classes  ------------------------------------------------------------------------------------------------------//
    public _Trumpet _trumpet = new _Trumpet(); public class _Trumpet
    {
        public _Time _time = new _Time(); public class _Time
        {
            public readonly float bell = .1f;
            public readonly float end = 1f;

            public Effect effect = new Effect(); public class Effect
            {
                public readonly float standard = .4f;
                public readonly float offset = .05f;
            }
        }

        public Effect effect = new Effect(); public class Effect
        {
            public Move move = new Move(); public class Move
            {
                public readonly float angle_Offset = 20f;
            }

            public Position position = new Position(); public class Position
            {
                public readonly Vector2 standard = new Vector2(7.5f, .5f);
                public readonly float y_Offset = 1f;
            }
        }
    }

    //  --  Methods  ----------------------------------------------------------------------------------------------------------//
    public void Trumpet_Handheld_Sprite(ref Player__Image Image, int[] Dressing_Id, int Step = 2)
    {
        mag.character.sprite.handheld.Trumpet(ref Image, Dressing_Id[_Dressing._type.handheld], Step);
        mag.character.sprite.handheld.Refresh(ref Image);

        return;
    }

    public void Trumpet_Effect(ref Player__Image Image, int Direction)
    {
        // Unity's float Random.Range includes both ends, so the jitter spans the whole y_Offset
        // band around the standard offset.
        float                _y_Poisition = Random.Range(Opposite(_trumpet.effect.position.y_Offset), _trumpet.effect.position.y_Offset);
        Vector2 _position = (_trumpet.effect.position.standard + new Vector2(0f, _y_Poisition));

        // The offset is measured from the handheld pivot under the default camera's root, giving a
        // UI position. It is then taken to world space and made relative to the player root.
        Vector2 _ui__position = mag.ui.Positor(Image.handheld_Pivot, _position, mag.camera.root_Objs[mag.camera._id._default]);

        Vector2 _effect__position = (mag.converter.Position__Input__To__World(_ui__position) - PosXY(mag.player.root));

        float _move__angle = 0f;
        // Facing right aims notes at 0 degrees; any other direction aims them at 180.
        if (Direction == right) { Set(ref _move__angle, 0f); }
        else { Set(ref _move__angle, 180f); }
        // The random spread of up to 20 degrees either way can push the angle below 0, for example
        // 0 plus -20. Loop wraps the sum by 360.
        float _move__angle_Offset = Random.Range(Opposite(_trumpet.effect.move.angle_Offset), _trumpet.effect.move.angle_Offset);
        float _angle = (_move__angle + _move__angle_Offset);
        Loop(ref _angle, 360f);

        Color _color = mag.effect._instrument.Musical_Note__Color();

        // Only the color's r, g and b reach the effect, so its alpha is dropped. The move speed is
        // shared with the tile instrument's note effect.
        mag.effect.Set__Move__Color(mag.effect._id.instrument.musical_Note, _effect__position, _angle, special.tile.instrument._musical_Note_Effect.move_Speed, _color.r, _color.g, _color.b);

        return;
    }
}
