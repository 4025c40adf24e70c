/*
 * Builds the three-sprite bed lamp: two bottom layers and a top shade. The public predicates sort
 * lamp ids by top colour through id ranges. The private ones pair the white-top and yellow-top ids
 * that share a bottom colour. A placed lamp goes through Bed_Lamp, which takes its step from the
 * tile's toggle state, while Bed_Lamp__Slot draws with the default step of 1. Both end in
 * Bed_Lamp__Set, which writes names into ts.tp.sprite_Names, refreshes, then tints.
 */
using UnityEngine;

public partial class Tile_Sprite__Home__Object
{
  public bool Term__Bed_Lamp(int Id)
  {
    if (Term__Bed_Lamp__Top__White(Id) || Term__Bed_Lamp__Top__Yellow(Id)) return true;

    return false;
  }
  public bool Term__Bed_Lamp__Top__White(int Id)
  {
    if (Id.Inside_Equal(_Tile.id.home._object.bed_Lamp.white.brown_B, _Tile.id.home._object.bed_Lamp.white.white)) return true;

    return false;
  }
  public bool Term__Bed_Lamp__Top__Yellow(int Id)
  {
    if (Id.Inside_Equal(_Tile.id.home._object.bed_Lamp.yellow.brown_B, _Tile.id.home._object.bed_Lamp.yellow.white)) return true;

    return false;
  }

  /// <summary>
  /// Each bottom colour exists once under the white top and once under the yellow top, so both ids
  /// are tested.
  /// </summary>
  bool Term__Bed_Lamp__Bottom__Brown_B(int Id)
  {
    if (Id == _Tile.id.home._object.bed_Lamp.white.brown_B || Id == _Tile.id.home._object.bed_Lamp.yellow.brown_B) return true;

    return false;
  }
  bool Term__Bed_Lamp__Bottom__Black(int Id)
  {
    if (Id == _Tile.id.home._object.bed_Lamp.white.black || Id == _Tile.id.home._object.bed_Lamp.yellow.black) return true;

    return false;
  }
  bool Term__Bed_Lamp__Bottom__White(int Id)
  {
    if (Id == _Tile.id.home._object.bed_Lamp.white.white || Id == _Tile.id.home._object.bed_Lamp.yellow.white) return true;

    return false;
  }

  public void Bed_Lamp(Tile__Manager.Tile[,,] Tiles, int Depth, int X, int Y, int I, int J, int Id)
  {
    // Sets the tile's effect flag from the light-effect test for row Y before the sprites are
    // built.
    Active(ref Tiles[X, Y, Depth].effect, ts.effect.Term_Light_Tile_Effect(Y));

    Bed_Lamp__Set(Id, Tiles[X, Y, Depth].toggle.state);
  }
  public void Bed_Lamp__Slot(int Id)
  {
    Bed_Lamp__Set(Id);
  }
  public void Bed_Lamp__Set(int Id, int Step = 1)
  {
    // All three sprites start from the base lamp name, and the suffixes below are appended to it:
    // sprite 0 back bottom, sprite 1 front bottom, sprite 2 top.
    ts.Tile_Reset_Multi(Id, 3, _bed_Lamp.sprite_Name);

    int sprite__Index = 0;
    ts.tp.sprite_Names[sprite__Index] += str_Bottom + str_Back;
    sprite__Index++;
    ts.tp.sprite_Names[sprite__Index] += str_Bottom + str_Front;
    sprite__Index++;
    ts.tp.sprite_Names[sprite__Index] += str_Top;
    sprite__Index++;

    // Points back at sprite 2, the top, which receives the colour suffix.
    Set(ref sprite__Index, 2);

    // When Step equals off, both top colours use the white-suffixed sprite, and the tint further
    // down tells them apart; otherwise each top uses its own colour sprite.
    if (Step == off)
      String_Add(ref ts.tp.sprite_Names[sprite__Index], str_White);
    else if (Term__Bed_Lamp__Top__White(Id))
      String_Add(ref ts.tp.sprite_Names[sprite__Index], str_White);
    else if (Term__Bed_Lamp__Top__Yellow(Id))
      String_Add(ref ts.tp.sprite_Names[sprite__Index], str_Yellow);

    // Names must be complete before this refresh; all colours are applied after it.
    ts._Sprites_Refresh();

    // The bottom colour picks the pair of candidates, and Bed_Lamp__Set__Color__Bottom then picks
    // one pair by step.
    if (Term__Bed_Lamp__Bottom__Brown_B(Id))
      Bed_Lamp__Set__Color__Bottom(Step, _Palette._brown.b._4, _Palette._brown.b._3, _Palette._brown.b._3, _Palette._brown.b._2);
    else if (Term__Bed_Lamp__Bottom__Black(Id))
      Bed_Lamp__Set__Color__Bottom(Step, _Palette._grey._95, _Palette._grey._80, _Palette._grey._85, _Palette._grey._70);
    else if (Term__Bed_Lamp__Bottom__White(Id))
      Bed_Lamp__Set__Color__Bottom(Step, _Palette._grey._40, _Palette._grey._15, _Palette._grey._30, _Palette.white);

    // An unlit top is tinted by its colour (grey._30 or yellow._3_5), while a lit top is left
    // white so its own sprite colours show.
    if (Step == off)
    {
      if (Term__Bed_Lamp__Top__White(Id))
        ts._Sprite_Color(_Palette._grey._30, sprite__Index);
      else if (Term__Bed_Lamp__Top__Yellow(Id))
        ts._Sprite_Color(_Palette._yellow._3_5, sprite__Index);
    }
    else
      ts._Sprite_Color(_Palette.white, sprite__Index);
  }
  /// <summary>
  /// Passes the first colour pair with index 0 when Step equals off, and the second pair otherwise.
  /// </summary>
  void Bed_Lamp__Set__Color__Bottom(int Step, Color Color_1, Color Color_2, Color Color_3, Color Color_4)
  {
    if (Step == off)
      ts._Sprite_Color(Color_1, Color_2, 0);
    else
      ts._Sprite_Color(Color_3, Color_4, 0);
  }
}
