/*
 * Converts multiplayer game events to and from text messages whose fields are separated by '¦'.
 * Each ...__Send method, and each tile ...__Request builder, adds its values in a fixed order to a
 * list of strings. It returns String_Merge of that list with "¦" and transmits nothing itself. The
 * matching ...__Receive method splits the text with String_Resolve on the same character and reads
 * the fields by a running index, so both sides must keep the same field order and count. Decoded
 * values go to mag's player, guests, tiles, objects, minigame UI, effects and sound. Many
 * receivers compare a name field with mag.player.Network_Name() to choose between the local player
 * and a guest, and corrections to the local player are followed by multi.Update__State__Reset().
 */
using UnityEngine;
using System;
using System.Collections.Generic; // "List" and "Dictionary" uses this.

/// <summary>
/// The class declares none of String_Merge, String_Resolve, String__To__Int, String__To__Float,
/// String__To__Bool, Bool__To__String, Set or Zero, so the unqualified calls to them resolve to
/// members reached through MyBehaviour. Every encoder and decoder here relies on those helpers
/// agreeing on the separator and the text forms of numbers and booleans.
/// </summary>
public class Network__Multiplayer__Common__Transfer : MyBehaviour
{
    /// <summary>
    /// Shared root reference that the receive handlers use to reach the player, the guest list,
    /// tiles, objects, UI minigames, effects, sound and saved data. It is not assigned in this
    /// class, so it must be set before any handler runs, or the first member access on it throws
    /// NullReferenceException.
    /// </summary>
    public Manager mag;
    /// <summary>
    /// Used for two things only: Update__State__Reset() after a received correction is applied to
    /// mag.player, and the _setting.allow_Build check that gates explosion range requests. Like
    /// mag, it must be assigned before those handlers run.
    /// </summary>
    public Network__Multiplayer multi;
    /// <summary>
    /// Builds an 11-field message announcing a new guest. The fields are: receiver name, added
    /// user, x, y, direction, state, kind id, object id, parent name, parent id and dressing.
    /// Guest__Add__Receive reads exactly this order.
    /// </summary>
    public string Guest__Add__Send(string User_Receive, string User_Add, Vector2 Position, int Direction, int State, int Kind_Id, int Object_Id, string Parent_Name, int Parent_Id, string Dressing)
    {
        List<string> term = new List<string>();
        term.Add(User_Receive);
        term.Add(User_Add);
        // The cast truncates toward zero before formatting, so fractional positions are lost. For
        // example, x = 12.7 is sent as "12" and x = -3.6 as "-3". Guest__Add__Receive parses these
        // fields back with String__To__Int.
        term.Add(((int)Position.x).ToString());
        term.Add(((int)Position.y).ToString());
        term.Add(Direction.ToString());
        term.Add(State.ToString());
        term.Add(Kind_Id.ToString());
        term.Add(Object_Id.ToString());
        // Parent_Name and Dressing are inserted as raw text. If either contains '¦', the
        // receiver's split yields extra fields and every later index reads the wrong value, so
        // callers must keep the separator out of them.
        term.Add(Parent_Name);
        term.Add(Parent_Id.ToString());
        term.Add(Dressing);
        return String_Merge(term, "¦");
    }
    /// <summary>
    /// Decodes the Guest__Add__Send layout. The local variable i is the read cursor; it is
    /// incremented after every field, so adding or moving a field here requires the same change on
    /// the sending side.
    /// </summary>
    public void Guest__Add__Receive(string Data)
    {
        int i = 0;
        // If the split returns fewer than 11 entries, the first index past the end throws
        // IndexOutOfRangeException, and nothing is added.
        string[] dat = String_Resolve(Data, '¦');
        string sender = dat[i];
        i++;
        string user = dat[i];
        i++;
        int position_x = String__To__Int(dat[i]);
        i++;
        int position_y = String__To__Int(dat[i]);
        i++;
        int direction = String__To__Int(dat[i]);
        i++;
        int state = String__To__Int(dat[i]);
        i++;
        int kind_Id = String__To__Int(dat[i]);
        i++;
        int obejct_Id = String__To__Int(dat[i]);
        i++;
        string parent_Name = dat[i];
        i++;
        int parent_Id = String__To__Int(dat[i]);
        i++;
        string dressing = dat[i];
        i++;
        // The first field names the addressee, and only the instance whose
        // mag.player.Network_Name() equals it adds the guest. For example, with User_Receive "A"
        // and User_Add "B", the client whose network name is "A" creates guest "B" and every other
        // client ignores the message. Fields are still parsed before this check.
        if (mag.player.Network_Name() == sender)
        {
            mag.guest.Add(user, position_x, position_y, direction, state, kind_Id, obejct_Id, parent_Name, parent_Id, dressing);
        }
    }
    /// <summary>
    /// Builds a 12-field profile reply from the local Global.account. The fields are: requester,
    /// mag.player's network name, login flag, id, register date, portrait, introduction, user name,
    /// gender, and birthday day, month and year. Guest__Profile__Receive reads exactly this order.
    /// </summary>
    public string Guest__Profile__Request__Receive__Server(string Sender)
    {
        List<string> term = new List<string>();
        // The requester's name comes first because Guest__Profile__Receive applies the profile
        // only on the instance whose network name equals this field.
        term.Add(Sender);
        term.Add(mag.player.Network_Name());
        // The flag is written with Bool__To__String and read back with String__To__Bool, so both
        // must use the same text form.
        term.Add(Bool__To__String(Global.account.is_Logined));
        term.Add(Global.account.elvito_Id);
        // The register date and portrait are copied as the strings Global.account holds. The
        // guest-based variant below converts its values, so both variants must end up in the same
        // text format for the receiver.
        term.Add(Global.account.register_Date);
        term.Add(Global.account.portrait);
        term.Add(Global.account.introduce);
        term.Add(Global.account.user_Name);
        term.Add(Global.account.gender.ToString());
        term.Add(Global.account.birthday.day.ToString());
        term.Add(Global.account.birthday.month.ToString());
        term.Add(Global.account.birthday.year.ToString());
        return String_Merge(term, "¦");
    }
    /// <summary>
    /// Builds the same 12-field layout as the server variant, but from the stored guest record at
    /// index Guest_Id rather than from Global.account. Data fills the second slot, which
    /// Guest__Profile__Receive treats as the name of the profile's owner, so it must be that
    /// guest's network name.
    /// </summary>
    public string Guest__Profile__Request__Receive__Client(string Sender, string Data, int Guest_Id)
    {
        List<string> term = new List<string>();
        term.Add(Sender);
        term.Add(Data);
        // guests[Guest_Id] is indexed directly on every line with no bounds check, so the caller
        // must pass a valid index or the first access throws.
        term.Add(Bool__To__String(mag.guest.guests[Guest_Id].account.is_Logined));
        term.Add(mag.guest.guests[Guest_Id].account.elvito_Id);
        // The guest's register date is stored in another form and is turned into text by
        // DateTime__Array_To_MySql, and the portrait id is turned into text by
        // _Portrait.Id_To_String. This puts both in the string form that the server variant copies
        // straight from the account.
        term.Add(mag.account.DateTime__Array_To_MySql(mag.guest.guests[Guest_Id].account.date_Register));
        term.Add(_Portrait.Id_To_String(mag.guest.guests[Guest_Id].account.portrait));
        term.Add(mag.guest.guests[Guest_Id].account.introduce);
        term.Add(mag.guest.guests[Guest_Id].account.user_Name);
        term.Add(mag.guest.guests[Guest_Id].account.gender.ToString());
        term.Add(mag.guest.guests[Guest_Id].account.birthday.day.ToString());
        term.Add(mag.guest.guests[Guest_Id].account.birthday.month.ToString());
        term.Add(mag.guest.guests[Guest_Id].account.birthday.year.ToString());
        return String_Merge(term, "¦");
    }
    /// <summary>
    /// Decodes either profile-reply variant. It reads all 12 fields by position before the
    /// addressee check, so a shorter message throws even when it was meant for another client.
    /// </summary>
    public void Guest__Profile__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        string receiver = dat[i];
        i++;
        string sender = dat[i];
        i++;
        // The login flag is the third field and is parsed with String__To__Bool. It must match the
        // Bool__To__String output used by both builders.
        bool is_Logined = String__To__Bool(dat[i]);
        i++;
        string elvito_Id = dat[i];
        i++;
        string date_Register = dat[i];
        i++;
        string portrait = dat[i];
        i++;
        string introduce = dat[i];
        i++;
        string user_Name = dat[i];
        i++;
        int gender = String__To__Int(dat[i]);
        i++;
        int birthday_Day = String__To__Int(dat[i]);
        i++;
        int birthday_Month = String__To__Int(dat[i]);
        i++;
        int birthday_Year = String__To__Int(dat[i]);
        i++;
        // Applies the profile only when the first field equals mag.player.Network_Name(). The
        // second field then selects which guest receives the values.
        if (mag.player.Network_Name() == receiver)
        {
            // Account__Common stores six fields at once, and the user name, gender and the three
            // birthday parts are then set by separate setters. The same setters are used by the
            // single-field update handlers below, which keeps full and partial updates consistent.
            mag.guest.Account__Common(sender, is_Logined, elvito_Id, date_Register, portrait, introduce);
            mag.guest.Account__User_Name(sender, user_Name);
            mag.guest.Account__Gender(sender, gender);
            mag.guest.Account__Birthday_Day(sender, birthday_Day);
            mag.guest.Account__Birthday_Month(sender, birthday_Month);
            mag.guest.Account__Birthday_Year(sender, birthday_Year);
        }
    }
    /// <summary>
    /// Sends only a name change as two fields: mag.player's network name and the account user name.
    /// The receiver has no addressee field, so any instance that decodes it updates that guest.
    /// </summary>
    public string Guest__Profile__Name__Send()
    {
        List<string> term = new List<string>();
        term.Add(mag.player.Network_Name());
        term.Add(Global.account.user_Name);
        return String_Merge(term, "¦");
    }
    public void Guest__Profile__Name__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        string sender = dat[i];
        i++;
        string user_Name = dat[i];
        i++;
        // The first field is the guest to update. No comparison with the local name is made here,
        // so a message carrying the local player's own name is still handed to mag.guest.
        mag.guest.Account__User_Name(sender, user_Name);
    }
    /// <summary>
    /// Sends the gender as the ToString() of the account's gender value, after the sender's network
    /// name.
    /// </summary>
    public string Guest__Profile__Gender__Send()
    {
        List<string> term = new List<string>();
        term.Add(mag.player.Network_Name());
        term.Add(Global.account.gender.ToString());
        return String_Merge(term, "¦");
    }
    public void Guest__Profile__Gender__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        string sender = dat[i];
        i++;
        string gender = dat[i];
        i++;
        // The gender text is converted with _User.Gender__String_To_Id, whereas
        // Guest__Profile__Receive parses the same value with String__To__Int. Whatever
        // Gender__String_To_Id accepts must therefore include the form produced on the sending
        // side.
        mag.guest.Account__Gender(sender, _User.Gender__String_To_Id(gender));
    }
    /// <summary>
    /// Sends only the birthday day, as two fields: sender name and day number. The month and year
    /// have their own message pairs below, so a full birthday change takes three messages.
    /// </summary>
    public string Guest__Profile__Birthday__Day__Send()
    {
        List<string> term = new List<string>();
        term.Add(mag.player.Network_Name());
        term.Add(Global.account.birthday.day.ToString());
        return String_Merge(term, "¦");
    }
    public void Guest__Profile__Birthday__Day__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        string sender = dat[i];
        i++;
        string birthday_Day = dat[i];
        i++;
        // The day text is parsed to int here, at the call, rather than when it is read. A
        // non-numeric field therefore fails at this point, through String__To__Int.
        mag.guest.Account__Birthday_Day(sender, String__To__Int(birthday_Day));
    }
    /// <summary>
    /// Month counterpart of the day message, with the same two-field layout of sender name and
    /// month number.
    /// </summary>
    public string Guest__Profile__Birthday__Month__Send()
    {
        List<string> term = new List<string>();
        term.Add(mag.player.Network_Name());
        term.Add(Global.account.birthday.month.ToString());
        return String_Merge(term, "¦");
    }
    public void Guest__Profile__Birthday__Month__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        string sender = dat[i];
        i++;
        string birthday_Month = dat[i];
        i++;
        mag.guest.Account__Birthday_Month(sender, String__To__Int(birthday_Month));
    }
    /// <summary>
    /// Year counterpart of the day and month messages, with the same two-field layout.
    /// </summary>
    public string Guest__Profile__Birthday__Year__Send()
    {
        List<string> term = new List<string>();
        term.Add(mag.player.Network_Name());
        term.Add(Global.account.birthday.year.ToString());
        return String_Merge(term, "¦");
    }
    public void Guest__Profile__Birthday__Year__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        string sender = dat[i];
        i++;
        string birthday_Year = dat[i];
        i++;
        mag.guest.Account__Birthday_Year(sender, String__To__Int(birthday_Year));
    }
    /// <summary>
    /// Sends mag.player's world x as a float. Unlike Guest__Add__Send, it is not truncated, so 12.7
    /// travels as "12.7" in the current culture's number format.
    /// </summary>
    public string Guest__Position_X__Send()
    {
        List<string> term = new List<string>();
        term.Add(mag.player.Network_Name());
        term.Add(mag.player.phy.position.world.x.ToString());
        return String_Merge(term, "¦");
    }
    public void Guest__Position_X__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        string sender = dat[i];
        i++;
        string position_X = dat[i];
        i++;
        // Parsed as float and passed to the guest whose name is the first field. The y axis
        // arrives in a separate message, so the two coordinates can update in different frames.
        mag.guest.Position_X(sender, String__To__Float(position_X));
    }
    /// <summary>
    /// Y counterpart of Guest__Position_X__Send, with the same layout of sender name and float.
    /// </summary>
    public string Guest__Position_Y__Send()
    {
        List<string> term = new List<string>();
        term.Add(mag.player.Network_Name());
        term.Add(mag.player.phy.position.world.y.ToString());
        return String_Merge(term, "¦");
    }
    public void Guest__Position_Y__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        string sender = dat[i];
        i++;
        string position_Y = dat[i];
        i++;
        mag.guest.Position_Y(sender, String__To__Float(position_Y));
    }
    /// <summary>
    /// Sends mag.player's physics direction after the sender name. The receiver parses it as an
    /// int, so the value's ToString() must produce integer text.
    /// </summary>
    public string Guest__Direction__Send()
    {
        List<string> term = new List<string>();
        term.Add(mag.player.Network_Name());
        term.Add(mag.player.phy.direction.ToString());
        return String_Merge(term, "¦");
    }
    public void Guest__Direction__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        string sender = dat[i];
        i++;
        string direction = dat[i];
        i++;
        // Passes the direction to the named guest. For the variant that can also target the local
        // player, see Direction__Receive.
        mag.guest.Direction(sender, String__To__Int(direction));
    }
    /// <summary>
    /// Sends the x component of mag.player's physics speed as a float string. Speed_Y below uses
    /// the same layout for the y component.
    /// </summary>
    public string Guest__Speed_X__Send()
    {
        List<string> term = new List<string>();
        term.Add(mag.player.Network_Name());
        term.Add(mag.player.phy.speed.x.ToString());
        return String_Merge(term, "¦");
    }
    public void Guest__Speed_X__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        string sender = dat[i];
        i++;
        string speed_X = dat[i];
        i++;
        mag.guest.Speed_X(sender, String__To__Float(speed_X));
    }
    /// <summary>
    /// Y speed counterpart. The receiver parses it with String__To__Float.
    /// </summary>
    public string Guest__Speed_Y__Send()
    {
        List<string> term = new List<string>();
        term.Add(mag.player.Network_Name());
        term.Add(mag.player.phy.speed.y.ToString());
        return String_Merge(term, "¦");
    }
    public void Guest__Speed_Y__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        string sender = dat[i];
        i++;
        string speed_Y = dat[i];
        i++;
        mag.guest.Speed_Y(sender, String__To__Float(speed_Y));
    }
    /// <summary>
    /// Sends phy.root.position_Y of mag.player after the sender name.
    /// </summary>
    public string Guest__Root_Position_Y__Send()
    {
        List<string> term = new List<string>();
        term.Add(mag.player.Network_Name());
        term.Add(mag.player.phy.root.position_Y.ToString());
        return String_Merge(term, "¦");
    }
    public void Guest__Root_Position_Y__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        string sender = dat[i];
        i++;
        string position_Y = dat[i];
        i++;
        mag.guest.Root_Position_Y(sender, String__To__Float(position_Y));
    }
    /// <summary>
    /// Sends phy.root.angle of mag.player after the sender name. The receiver forwards it as a
    /// float to Root_Angle.
    /// </summary>
    public string Guest__Root_Angle__Send()
    {
        List<string> term = new List<string>();
        term.Add(mag.player.Network_Name());
        term.Add(mag.player.phy.root.angle.ToString());
        return String_Merge(term, "¦");
    }
    public void Guest__Root_Angle__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        string sender = dat[i];
        i++;
        string angle = dat[i];
        i++;
        mag.guest.Root_Angle(sender, String__To__Float(angle));
    }
    /// <summary>
    /// Sends mag.player.state after the sender name. The receiver parses it with String__To__Int,
    /// so state must print as integer text.
    /// </summary>
    public string Guest__State__Send()
    {
        List<string> term = new List<string>();
        term.Add(mag.player.Network_Name());
        term.Add(mag.player.state.ToString());
        return String_Merge(term, "¦");
    }
    public void Guest__State__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        string sender = dat[i];
        i++;
        string state = dat[i];
        i++;
        // Hands the parsed state to State_To for the named guest.
        mag.guest.State_To(sender, String__To__Int(state));
    }
    /// <summary>
    /// Builds a three-field dressing change message: user, slot type and item id. User may name the
    /// local player or another user, because Dressing__Change__Receive branches on it.
    /// </summary>
    public string Dressing__Change__Send(string User, int Type, int Id)
    {
        List<string> term = new List<string>();
        term.Add(User);
        term.Add(Type.ToString());
        term.Add(Id.ToString());
        return String_Merge(term, "¦");
    }
    /// <summary>
    /// Decodes a dressing change. All three fields are read before branching, so a short message
    /// throws in either branch.
    /// </summary>
    public void Dressing__Change__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        string sender = dat[i];
        i++;
        int type = String__To__Int(dat[i]);
        i++;
        int id = String__To__Int(dat[i]);
        i++;
        // When the named user is the local player, the change is written into mag.player's own
        // dressing and saved. Any other name is forwarded to the guest list.
        if (mag.player.Network_Name() == sender)
        {
            // Rejects slot indices outside dressing_Id before the array write. For example, with a
            // length of 8, type 8 or -1 returns here with nothing set, saved or redrawn.
            if (type < 0 || type >= mag.player.dressing_Id.Length)
            {
                return;
            }
            // The id is stored first so that the save and the sprite refreshes that follow all see
            // the new value. Save__Dressing runs before the visual refresh.
            Set(ref mag.player.dressing_Id[type], id);
            mag.data.Save__Dressing();
            // The sprite is rebuilt in this order: image state for the current state, sprite name,
            // a general refresh, and then the hat. The new dressing item becomes visible only
            // after these calls.
            mag.player.sprite.Image_State_Refresh(mag.player.state);
            mag.player.sprite.Sprite_Name_Set(true);
            mag.player.sprite.Refresh();
            mag.player.sprite.Hat_Trilinear_Refresh();
        }
        else
        {
            // The guest branch does no range check in this method. Dressing_Set_Receive receives
            // the raw type and id.
            mag.guest.Dressing_Set_Receive(sender, type, id);
        }
    }
    /// <summary>
    /// Six fields: x, y, depth, tile id, effect flag and a free text string. x and y are formatted
    /// as floats with no truncation, and Tile__Add__Receive parses them back with String__To__Int.
    /// </summary>
    public string Tile__Add__Send(Vector2 Position, int Depth, int Tile_Id, int Is_Effect, string String)
    {
        List<string> term = new List<string>();
        term.Add(Position.x.ToString());
        term.Add(Position.y.ToString());
        term.Add(Depth.ToString());
        term.Add(Tile_Id.ToString());
        term.Add(Is_Effect.ToString());
        // The free text parameter is inserted as is, so it must not contain '¦' or the receiver's
        // field positions shift.
        term.Add(String);
        return String_Merge(term, "¦");
    }
    /// <summary>
    /// Four fields: x, y, depth and effect type. Tile__Remove__Receive reads exactly this order.
    /// </summary>
    public string Tile__Remove__Send(Vector2 Position, int Depth, int Effect_Type)
    {
        List<string> term = new List<string>();
        term.Add(Position.x.ToString());
        term.Add(Position.y.ToString());
        term.Add(Depth.ToString());
        term.Add(Effect_Type.ToString());
        return String_Merge(term, "¦");
    }
    /// <summary>
    /// Three fields: x, y and effect flag. There is no depth, because the receiver's Receive__Clear
    /// takes only a position and the flag.
    /// </summary>
    public string Tile__Clear__Send(Vector2 Position, int Is_Effect)
    {
        List<string> term = new List<string>();
        term.Add(Position.x.ToString());
        term.Add(Position.y.ToString());
        term.Add(Is_Effect.ToString());
        return String_Merge(term, "¦");
    }
    /// <summary>
    /// Same six fields as Tile__Add__Send, plus a seventh Enforcement flag written with
    /// Bool__To__String. Tile__Replace__Receive reads only the first six fields.
    /// </summary>
    public string Tile__Replace__Request(Vector2 Position, int Depth, int Tile_Id, int Is_Effect, string String, bool Enforcement)
    {
        List<string> term = new List<string>();
        term.Add(Position.x.ToString());
        term.Add(Position.y.ToString());
        term.Add(Depth.ToString());
        term.Add(Tile_Id.ToString());
        term.Add(Is_Effect.ToString());
        term.Add(String);
        term.Add(Bool__To__String(Enforcement));
        return String_Merge(term, "¦");
    }
    /// <summary>
    /// For the same arguments this produces exactly the same text as Tile__Replace__Request. The
    /// string itself does not say whether it is a replace or an add, so the message kind has to be
    /// kept separately from the text.
    /// </summary>
    public string Tile__Add__Request(Vector2 Position, int Depth, int Tile_Id, int Is_Effect, string String, bool Enforcement)
    {
        List<string> term = new List<string>();
        term.Add(Position.x.ToString());
        term.Add(Position.y.ToString());
        term.Add(Depth.ToString());
        term.Add(Tile_Id.ToString());
        term.Add(Is_Effect.ToString());
        term.Add(String);
        term.Add(Bool__To__String(Enforcement));
        return String_Merge(term, "¦");
    }
    /// <summary>
    /// Same four fields as Tile__Remove__Send, followed by the Enforcement flag.
    /// </summary>
    public string Tile__Remove__Request(Vector2 Position, int Depth, int Effect_Type, bool Enforcement)
    {
        List<string> term = new List<string>();
        term.Add(Position.x.ToString());
        term.Add(Position.y.ToString());
        term.Add(Depth.ToString());
        term.Add(Effect_Type.ToString());
        term.Add(Bool__To__String(Enforcement));
        return String_Merge(term, "¦");
    }
    /// <summary>
    /// Produces the same three fields, in the same order, as Tile__Clear__Send.
    /// </summary>
    public string Tile__Clear__Request(Vector2 Position, int Is_Effect)
    {
        List<string> term = new List<string>();
        term.Add(Position.x.ToString());
        term.Add(Position.y.ToString());
        term.Add(Is_Effect.ToString());
        return String_Merge(term, "¦");
    }
    /// <summary>
    /// Reads the first six fields. x and y are parsed as ints and then widened into a Vector2, so a
    /// fractional coordinate must already be whole or String__To__Int decides how it is read. A
    /// seventh field, if present, is ignored.
    /// </summary>
    public void Tile__Replace__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        int position_X = String__To__Int(dat[i]);
        i++;
        int position_Y = String__To__Int(dat[i]);
        i++;
        int depth = String__To__Int(dat[i]);
        i++;
        int tile_Id = String__To__Int(dat[i]);
        i++;
        int is_Effect = String__To__Int(dat[i]);
        i++;
        string string_ = dat[i];
        i++;
        // Delegates the change to mag.tile.change. This method neither checks bounds nor checks
        // mag.player's network name.
        mag.tile.change.Receive__Replace(new Vector2(position_X, position_Y), depth, tile_Id, is_Effect, string_);
    }
    /// <summary>
    /// Same six-field decode as the replace handler, forwarded to Receive__Add instead.
    /// </summary>
    public void Tile__Add__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        int position_X = String__To__Int(dat[i]);
        i++;
        int position_Y = String__To__Int(dat[i]);
        i++;
        int depth = String__To__Int(dat[i]);
        i++;
        int tile_Id = String__To__Int(dat[i]);
        i++;
        int is_Effect = String__To__Int(dat[i]);
        i++;
        string string_ = dat[i];
        i++;
        mag.tile.change.Receive__Add(new Vector2(position_X, position_Y), depth, tile_Id, is_Effect, string_);
    }
    /// <summary>
    /// Decodes x, y, depth and effect type, and forwards them to Receive__Remove with the position
    /// widened to a Vector2.
    /// </summary>
    public void Tile__Remove__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        int position_X = String__To__Int(dat[i]);
        i++;
        int position_Y = String__To__Int(dat[i]);
        i++;
        int depth = String__To__Int(dat[i]);
        i++;
        int effect_Type = String__To__Int(dat[i]);
        i++;
        mag.tile.change.Receive__Remove(new Vector2(position_X, position_Y), depth, effect_Type);
    }
    /// <summary>
    /// Decodes x, y and the effect flag, and forwards them to Receive__Clear.
    /// </summary>
    public void Tile__Clear__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        int position_X = String__To__Int(dat[i]);
        i++;
        int position_Y = String__To__Int(dat[i]);
        i++;
        int is_Effect = String__To__Int(dat[i]);
        i++;
        mag.tile.change.Receive__Clear(new Vector2(position_X, position_Y), is_Effect);
    }
    /// <summary>
    /// Four fields: integer x and y, depth, and an enable flag written with Bool__To__String.
    /// </summary>
    public string Tile__Lock__Send(int X, int Y, int Depth, bool Enable)
    {
        List<string> term = new List<string>();
        term.Add(X.ToString());
        term.Add(Y.ToString());
        term.Add(Depth.ToString());
        term.Add(Bool__To__String(Enable));
        return String_Merge(term, "¦");
    }
    public void Tile__Lock__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        int x = String__To__Int(dat[i]);
        i++;
        int y = String__To__Int(dat[i]);
        i++;
        int depth = String__To__Int(dat[i]);
        i++;
        bool enable = String__To__Bool(dat[i]);
        i++;
        // Forwards the raw integer coordinates to mag.tile.Lock with the parsed flag. No range
        // check is made in this method.
        mag.tile.Lock(x, y, depth, enable);
    }
    /// <summary>
    /// Three integer fields: x, y and Type.
    /// </summary>
    public string Tile__Trigger_Origin__Send(int X, int Y, int Type)
    {
        List<string> term = new List<string>();
        term.Add(X.ToString());
        term.Add(Y.ToString());
        term.Add(Type.ToString());
        return String_Merge(term, "¦");
    }
    public void Tile__Trigger_Origin__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        int x = String__To__Int(dat[i]);
        i++;
        int y = String__To__Int(dat[i]);
        i++;
        int depth = String__To__Int(dat[i]);
        i++;
        // The third field, sent as Type, is read into depth and passed as Trigger_Origin's depth
        // argument. The final argument is the constant true for every received trigger.
        mag.tile.toggle.Trigger_Origin(new Vector2(x, y), depth, true);
    }
    /// <summary>
    /// Five integer fields: x, y, depth, state and direction, consumed in this order by
    /// Tile__Toggle_State__Receive.
    /// </summary>
    public string Tile__Toggle_State__Send(int X, int Y, int Depth, int State, int Direction)
    {
        List<string> term = new List<string>();
        term.Add(X.ToString());
        term.Add(Y.ToString());
        term.Add(Depth.ToString());
        term.Add(State.ToString());
        term.Add(Direction.ToString());
        return String_Merge(term, "¦");
    }
    public void Tile__Toggle_State__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        int x = String__To__Int(dat[i]);
        i++;
        int y = String__To__Int(dat[i]);
        i++;
        int depth = String__To__Int(dat[i]);
        i++;
        int state = String__To__Int(dat[i]);
        i++;
        int direction = String__To__Int(dat[i]);
        i++;
        // The decoded integers go straight to mag.tile.toggle._State, with no bounds check here.
        mag.tile.toggle._State(x, y, depth, state, direction);
    }
    /// <summary>
    /// Four integer fields: x, y, depth and the new step value.
    /// </summary>
    public string Tile__State__Step__Send(int X, int Y, int Depth, int Step)
    {
        List<string> term = new List<string>();
        term.Add(X.ToString());
        term.Add(Y.ToString());
        term.Add(Depth.ToString());
        term.Add(Step.ToString());
        return String_Merge(term, "¦");
    }
    public void Tile__State__Step__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        int x = String__To__Int(dat[i]);
        i++;
        int y = String__To__Int(dat[i]);
        i++;
        int depth = String__To__Int(dat[i]);
        i++;
        int step = String__To__Int(dat[i]);
        i++;
        // Checks the coordinates against the tile array before indexing. Out-of-range input from
        // the network drops the message instead of throwing IndexOutOfRangeException.
        if (!Tile__In_Range(x, y, depth))
        {
            return;
        }
        // Writes the step into the tile's state in place, then calls Refresh_Now so the graphics
        // update without waiting.
        Set(ref mag.tile.tiles[x, y, depth].state.step, step);
        mag.graphic.Refresh_Now();
    }
    /// <summary>
    /// Five fields: integer x, y and depth, followed by a float timer and a float speed.
    /// </summary>
    public string Tile__State__Swing_Leave_Jump__Send(int X, int Y, int Depth, float Timer, float Speed)
    {
        List<string> term = new List<string>();
        term.Add(X.ToString());
        term.Add(Y.ToString());
        term.Add(Depth.ToString());
        term.Add(Timer.ToString());
        term.Add(Speed.ToString());
        return String_Merge(term, "¦");
    }
    public void Tile__State__Swing_Leave_Jump__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        int x = String__To__Int(dat[i]);
        i++;
        int y = String__To__Int(dat[i]);
        i++;
        int depth = String__To__Int(dat[i]);
        i++;
        float timer = String__To__Float(dat[i]);
        i++;
        float speed = String__To__Float(dat[i]);
        i++;
        // Uses the same bounds check as the step handler, so coordinates outside the tile array
        // are ignored.
        if (!Tile__In_Range(x, y, depth))
        {
            return;
        }
        // The state id is forced to the swing id regardless of the tile's previous state, and then
        // the timer and speed are copied in. No graphic refresh is requested here, unlike the step
        // and drum kit handlers.
        Set(ref mag.tile.tiles[x, y, depth].state.id, mag.tile.__state.id.swing);
        Set(ref mag.tile.tiles[x, y, depth].state.timer, timer);
        Set(ref mag.tile.tiles[x, y, depth].state.speed, speed);
    }
    /// <summary>
    /// Four integer fields: x, y, depth and the state id to apply.
    /// </summary>
    public string Tile__State__Drum_Kit__Send(int X, int Y, int Depth, int State_Id)
    {
        List<string> term = new List<string>();
        term.Add(X.ToString());
        term.Add(Y.ToString());
        term.Add(Depth.ToString());
        term.Add(State_Id.ToString());
        return String_Merge(term, "¦");
    }
    public void Tile__State__Drum_Kit__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        int x = String__To__Int(dat[i]);
        i++;
        int y = String__To__Int(dat[i]);
        i++;
        int depth = String__To__Int(dat[i]);
        i++;
        int state_Id = String__To__Int(dat[i]);
        i++;
        if (!Tile__In_Range(x, y, depth))
        {
            return;
        }
        // Sets the received state id, then zeroes step and timer so the new state starts from its
        // beginning. Refresh_Now follows so the change is drawn at once. The bounds check above
        // guards all three writes.
        Set(ref mag.tile.tiles[x, y, depth].state.id, state_Id);
        Zero(ref mag.tile.tiles[x, y, depth].state.step);
        Zero(ref mag.tile.tiles[x, y, depth].state.timer);
        mag.graphic.Refresh_Now();
    }
    /// <summary>
    /// Returns true only if all three indices are inside the matching dimensions of mag.tile.tiles.
    /// For example, with an array of 100 by 50 by 4, (99, 49, 3) passes, while (100, 0, 0), (0, -1,
    /// 0) and (0, 0, 4) fail.
    /// </summary>
    private bool Tile__In_Range(int X, int Y, int Depth)
    {
        return X >= 0 && X < mag.tile.tiles.GetLength(0)
            && Y >= 0 && Y < mag.tile.tiles.GetLength(1)
            && Depth >= 0 && Depth < mag.tile.tiles.GetLength(2);
    }
    /// <summary>
    /// Four fields: kind id, float x, float y and direction. Object positions keep their fractions
    /// here, unlike the truncated minigame positions further down.
    /// </summary>
    public string Objects__Add__Send(int Kind_Id, Vector2 Position, int Direction)
    {
        List<string> term = new List<string>();
        term.Add(Kind_Id.ToString());
        term.Add(Position.x.ToString());
        term.Add(Position.y.ToString());
        term.Add(Direction.ToString());
        return String_Merge(term, "¦");
    }
    public void Objects__Add__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        int kind_Id = String__To__Int(dat[i]);
        i++;
        float position_X = String__To__Float(dat[i]);
        i++;
        float position_Y = String__To__Float(dat[i]);
        i++;
        int direction = String__To__Int(dat[i]);
        i++;
        // Adds the object at the decoded position and passes true for both trailing flags on every
        // received add.
        mag.objects.Add(kind_Id, new Vector2(position_X, position_Y), direction, true, true);
    }
    /// <summary>
    /// Four fields: kind id, float x, float y and an integer x speed.
    /// </summary>
    public string Objects__Add__Gacha_Ball__Send(int Kind_Id, Vector2 Position, int Speed_X)
    {
        List<string> term = new List<string>();
        term.Add(Kind_Id.ToString());
        term.Add(Position.x.ToString());
        term.Add(Position.y.ToString());
        term.Add(Speed_X.ToString());
        return String_Merge(term, "¦");
    }
    public void Objects__Add__Gacha_Ball__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        int kind_Id = String__To__Int(dat[i]);
        i++;
        float position_X = String__To__Float(dat[i]);
        i++;
        float position_Y = String__To__Float(dat[i]);
        i++;
        int speed_X = String__To__Int(dat[i]);
        i++;
        mag.objects.Add_Gacha_Ball(kind_Id, new Vector2(position_X, position_Y), speed_X);
    }
    /// <summary>
    /// Seven fields: kind id, float x, float y, integer angle, integer speed, parent name and
    /// bullet id. Parent_Name is raw text and must not contain '¦'.
    /// </summary>
    public string Objects__Add__Bullet__Send(int Kind_Id, Vector2 Position, int Angle, int Speed, string Parent_Name, int Bullet_Id)
    {
        List<string> term = new List<string>();
        term.Add(Kind_Id.ToString());
        term.Add(Position.x.ToString());
        term.Add(Position.y.ToString());
        term.Add(Angle.ToString());
        term.Add(Speed.ToString());
        term.Add(Parent_Name);
        term.Add(Bullet_Id.ToString());
        return String_Merge(term, "¦");
    }
    public void Objects__Add__Bullet__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        int kind_Id = String__To__Int(dat[i]);
        i++;
        float position_X = String__To__Float(dat[i]);
        i++;
        float position_Y = String__To__Float(dat[i]);
        i++;
        int angle = String__To__Int(dat[i]);
        i++;
        int speed = String__To__Int(dat[i]);
        i++;
        string parent_Name = dat[i];
        i++;
        int bullet_Id = String__To__Int(dat[i]);
        i++;
        // Passes every decoded value to Add__Bullet in the same order it was read.
        mag.objects.Add__Bullet(kind_Id, new Vector2(position_X, position_Y), angle, speed, parent_Name, bullet_Id);
    }
    /// <summary>
    /// Two integer fields: kind id and object id, which Objects__Remove__Receive passes to
    /// mag.objects.Remove.
    /// </summary>
    public string Objects__Remove__Send(int Kind_Id, int Object_Id)
    {
        List<string> term = new List<string>();
        term.Add(Kind_Id.ToString());
        term.Add(Object_Id.ToString());
        return String_Merge(term, "¦");
    }
    public void Objects__Remove__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        int kind_Id = String__To__Int(dat[i]);
        i++;
        int object_Id = String__To__Int(dat[i]);
        i++;
        mag.objects.Remove(kind_Id, object_Id);
    }
    /// <summary>
    /// Puts mag.player's network name first, so the receiver knows which guest picked the object
    /// up. This is followed by kind id, object id and pick id.
    /// </summary>
    public string Objects__Pick_Up__Send(int Kind_Id, int Object_Id, int Pick_Id)
    {
        List<string> term = new List<string>();
        term.Add(mag.player.Network_Name());
        term.Add(Kind_Id.ToString());
        term.Add(Object_Id.ToString());
        term.Add(Pick_Id.ToString());
        return String_Merge(term, "¦");
    }
    public void Objects__Pick_Up__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        string sender = dat[i];
        i++;
        int kind_Id = String__To__Int(dat[i]);
        i++;
        int object_Id = String__To__Int(dat[i]);
        i++;
        int pick_Id = String__To__Int(dat[i]);
        i++;
        // Applies the pick-up to the guest named in the first field, through State__Pick_Up.
        mag.guest.State__Pick_Up(sender, kind_Id, object_Id, pick_Id);
    }
    /// <summary>
    /// Six fields: sender name, kind id, parent id, float x, float y and direction.
    /// </summary>
    public string Objects__Pick_Down__Send(int Kind_Id, int Parent_Id, Vector2 Position, int Direction)
    {
        List<string> term = new List<string>();
        term.Add(mag.player.Network_Name());
        term.Add(Kind_Id.ToString());
        term.Add(Parent_Id.ToString());
        term.Add(Position.x.ToString());
        term.Add(Position.y.ToString());
        term.Add(Direction.ToString());
        return String_Merge(term, "¦");
    }
    public void Objects__Pick_Down__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        string sender = dat[i];
        i++;
        int kind_Id = String__To__Int(dat[i]);
        i++;
        int parent_Id = String__To__Int(dat[i]);
        i++;
        float position_X = String__To__Float(dat[i]);
        i++;
        float position_Y = String__To__Float(dat[i]);
        i++;
        int direction = String__To__Int(dat[i]);
        i++;
        mag.guest.State__Pick_Down(sender, kind_Id, parent_Id, new Vector2(position_X, position_Y), direction);
    }
    /// <summary>
    /// Nine fields: sender name, kind id, parent id, float x, float y, direction, integer x and y
    /// speed, and throw state. Speeds are ints here, unlike the float speeds of the ride-out move
    /// message.
    /// </summary>
    public string Objects__Throw__Send(int Kind_Id, int Parent_Id, Vector2 Position, int Direction, int Speed_X, int Speed_Y, int Throw_State)
    {
        List<string> term = new List<string>();
        term.Add(mag.player.Network_Name());
        term.Add(Kind_Id.ToString());
        term.Add(Parent_Id.ToString());
        term.Add(Position.x.ToString());
        term.Add(Position.y.ToString());
        term.Add(Direction.ToString());
        term.Add(Speed_X.ToString());
        term.Add(Speed_Y.ToString());
        term.Add(Throw_State.ToString());
        return String_Merge(term, "¦");
    }
    public void Objects__Throw__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        string sender = dat[i];
        i++;
        int kind_Id = String__To__Int(dat[i]);
        i++;
        int parent_Id = String__To__Int(dat[i]);
        i++;
        float position_X = String__To__Float(dat[i]);
        i++;
        float position_Y = String__To__Float(dat[i]);
        i++;
        int direction = String__To__Int(dat[i]);
        i++;
        int speed_X = String__To__Int(dat[i]);
        i++;
        int speed_Y = String__To__Int(dat[i]);
        i++;
        int throw_State = String__To__Int(dat[i]);
        i++;
        // Forwards all nine decoded fields to State__Throw for the named guest, keeping the wire
        // order.
        mag.guest.State__Throw(sender, kind_Id, parent_Id, new Vector2(position_X, position_Y), direction, speed_X, speed_Y, throw_State);
    }
    /// <summary>
    /// Four fields: sender name, kind id, object id and parent id.
    /// </summary>
    public string Objects__Ride__Send(int Kind_Id, int Object_Id, int Parent_Id)
    {
        List<string> term = new List<string>();
        term.Add(mag.player.Network_Name());
        term.Add(Kind_Id.ToString());
        term.Add(Object_Id.ToString());
        term.Add(Parent_Id.ToString());
        return String_Merge(term, "¦");
    }
    public void Objects__Ride__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        string sender = dat[i];
        i++;
        int vehicle_Id = String__To__Int(dat[i]);
        i++;
        int object_Id = String__To__Int(dat[i]);
        i++;
        int parent_Id = String__To__Int(dat[i]);
        i++;
        // The argument order differs from the field order. The second field (read as vehicle_Id)
        // goes first and the sender name third, so any change must keep this mapping in step with
        // State_Ride's parameters.
        mag.guest.State_Ride(vehicle_Id, object_Id, sender, parent_Id);
    }
    /// <summary>
    /// Six fields: sender name, kind id, parent id, float x, float y and direction.
    /// </summary>
    public string Objects__Ride_Out__Idle__Send(int Kind_Id, int Parent_Id, Vector2 Position, int Direction)
    {
        List<string> term = new List<string>();
        term.Add(mag.player.Network_Name());
        term.Add(Kind_Id.ToString());
        term.Add(Parent_Id.ToString());
        term.Add(Position.x.ToString());
        term.Add(Position.y.ToString());
        term.Add(Direction.ToString());
        return String_Merge(term, "¦");
    }
    public void Objects__Ride_Out__Idle__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        string sender = dat[i];
        i++;
        int kind_Id = String__To__Int(dat[i]);
        i++;
        int parent_Id = String__To__Int(dat[i]);
        i++;
        float position_X = String__To__Float(dat[i]);
        i++;
        float position_Y = String__To__Float(dat[i]);
        i++;
        int direction = String__To__Int(dat[i]);
        i++;
        // Kind id is passed before the sender name here, reversing the field order of the message.
        mag.guest.State__Ride_Out__Idle(kind_Id, sender, parent_Id, new Vector2(position_X, position_Y), direction);
    }
    /// <summary>
    /// Eight fields: sender name, kind id, parent id, float x, float y, direction, float x speed
    /// and float y speed.
    /// </summary>
    public string Objects__Ride_Out__Move__Send(int Kind_Id, int Parent_Id, Vector2 Position, int Direction, float Speed_X, float Speed_Y)
    {
        List<string> term = new List<string>();
        term.Add(mag.player.Network_Name());
        term.Add(Kind_Id.ToString());
        term.Add(Parent_Id.ToString());
        term.Add(Position.x.ToString());
        term.Add(Position.y.ToString());
        term.Add(Direction.ToString());
        term.Add(Speed_X.ToString());
        term.Add(Speed_Y.ToString());
        return String_Merge(term, "¦");
    }
    public void Objects__Ride_Out__Move__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        string sender = dat[i];
        i++;
        int kind_Id = String__To__Int(dat[i]);
        i++;
        int parent_Id = String__To__Int(dat[i]);
        i++;
        float position_X = String__To__Float(dat[i]);
        i++;
        float position_Y = String__To__Float(dat[i]);
        i++;
        int direction = String__To__Int(dat[i]);
        i++;
        float speed_X = String__To__Float(dat[i]);
        i++;
        float speed_Y = String__To__Float(dat[i]);
        i++;
        // As with idle ride-out, the kind id precedes the sender name in the call. The speeds stay
        // floats throughout.
        mag.guest.State__Ride_Out__Move(kind_Id, sender, parent_Id, new Vector2(position_X, position_Y), direction, speed_X, speed_Y);
    }
    /// <summary>
    /// Four fields: kind id, parent name, parent id and light step. Parent_Name must not contain
    /// '¦'.
    /// </summary>
    public string Objects__Bicycle__Light__Step__Send(int Kind_Id, string Parent_Name, int Parent_Id, int Step)
    {
        List<string> term = new List<string>();
        term.Add(Kind_Id.ToString());
        term.Add(Parent_Name);
        term.Add(Parent_Id.ToString());
        term.Add(Step.ToString());
        return String_Merge(term, "¦");
    }
    public void Objects__Bicycle__Light__Step__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        int kind_Id = String__To__Int(dat[i]);
        i++;
        string parent_Name = dat[i];
        i++;
        int parent_Id = String__To__Int(dat[i]);
        i++;
        int step = String__To__Int(dat[i]);
        i++;
        // There is no name check, so each decoded light step is applied through mag.objects.
        mag.objects.Bicycle__Light__Step(kind_Id, parent_Name, parent_Id, step);
    }
    /// <summary>
    /// Same four-field layout as the bicycle message, routed to a different handler on receipt.
    /// </summary>
    public string Objects__Motorcycle__Light__Step__Send(int Kind_Id, string Parent_Name, int Parent_Id, int Step)
    {
        List<string> term = new List<string>();
        term.Add(Kind_Id.ToString());
        term.Add(Parent_Name);
        term.Add(Parent_Id.ToString());
        term.Add(Step.ToString());
        return String_Merge(term, "¦");
    }
    public void Objects__Motorcycle__Light__Step__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        int kind_Id = String__To__Int(dat[i]);
        i++;
        string parent_Name = dat[i];
        i++;
        int parent_Id = String__To__Int(dat[i]);
        i++;
        int step = String__To__Int(dat[i]);
        i++;
        mag.objects.Motorcycle_Light_Step(kind_Id, parent_Name, parent_Id, step);
    }
    /// <summary>
    /// Nine fields: kind id, previous parent name and id, new parent name and id, float x, float y,
    /// integer angle and integer speed. The two parent names are raw text.
    /// </summary>
    public string Objects__Bounce__Send(int Kind_Id, string Prev_Parent, int Prev_Id, string New_Parent, int New_Id, Vector2 Position, int Angle, int Speed)
    {
        List<string> term = new List<string>();
        term.Add(Kind_Id.ToString());
        term.Add(Prev_Parent);
        term.Add(Prev_Id.ToString());
        term.Add(New_Parent);
        term.Add(New_Id.ToString());
        term.Add(Position.x.ToString());
        term.Add(Position.y.ToString());
        term.Add(Angle.ToString());
        term.Add(Speed.ToString());
        return String_Merge(term, "¦");
    }
    public void Objects__Bounce__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        int kind_Id = String__To__Int(dat[i]);
        i++;
        string prev_Parent = dat[i];
        i++;
        int prev_Id = String__To__Int(dat[i]);
        i++;
        string new_Parent = dat[i];
        i++;
        int new_Id = String__To__Int(dat[i]);
        i++;
        float position_X = String__To__Float(dat[i]);
        i++;
        float position_Y = String__To__Float(dat[i]);
        i++;
        int angle = String__To__Int(dat[i]);
        i++;
        int speed = String__To__Int(dat[i]);
        i++;
        // Passes both parent pairs and the motion values to Bounce in field order.
        mag.objects.Bounce(kind_Id, prev_Parent, prev_Id, new_Parent, new_Id, new Vector2(position_X, position_Y), angle, speed);
    }
    /// <summary>
    /// Two fields: target user and direction. The target may be the local player or any other user.
    /// </summary>
    public string Direction__Send(string User, int Direction)
    {
        List<string> term = new List<string>();
        term.Add(User);
        term.Add(Direction.ToString());
        return String_Merge(term, "¦");
    }
    /// <summary>
    /// Decodes a direction that may be meant for this instance's own player. The same branch
    /// pattern recurs in the position, speed and state handlers below.
    /// </summary>
    public void Direction__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        string sender = dat[i];
        i++;
        int direction = String__To__Int(dat[i]);
        i++;
        if (sender == mag.player.Network_Name())
        {
            mag.player.Direction(direction);
            // After the local player is changed from outside, Update__State__Reset is called on
            // multi. The four correction handlers below (position, x speed, y speed and state) do
            // the same after their changes.
            multi.Update__State__Reset();
        }
        else
        {
            // Otherwise the direction is applied to the guest with that name.
            mag.guest.Direction(sender, direction);
        }
    }
    /// <summary>
    /// Three fields: target user, float x and float y.
    /// </summary>
    public string Position__Send(string User, Vector2 Position)
    {
        List<string> term = new List<string>();
        term.Add(User);
        term.Add(Position.x.ToString());
        term.Add(Position.y.ToString());
        return String_Merge(term, "¦");
    }
    public void Position__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        string sender = dat[i];
        i++;
        float position_X = String__To__Float(dat[i]);
        i++;
        float position_Y = String__To__Float(dat[i]);
        i++;
        if (sender == mag.player.Network_Name())
        {
            // Overwrites mag.player's world position directly with the received values, then
            // resets the multiplayer state as the direction handler does.
            Set(ref mag.player.phy.position.world, new Vector2(position_X, position_Y));
            multi.Update__State__Reset();
        }
        else
        {
            // For guests, the single two-field message is applied through the separate x and y
            // setters, in that order.
            mag.guest.Position_X(sender, position_X);
            mag.guest.Position_Y(sender, position_Y);
        }
    }
    /// <summary>
    /// Two fields: target user and float x speed. Speed_Y__Send has the same layout for y.
    /// </summary>
    public string Speed_X__Send(string User, float Speed)
    {
        List<string> term = new List<string>();
        term.Add(User);
        term.Add(Speed.ToString());
        return String_Merge(term, "¦");
    }
    public void Speed_X__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        string sender = dat[i];
        i++;
        float speed_X = String__To__Float(dat[i]);
        i++;
        if (sender == mag.player.Network_Name())
        {
            // Writes only the x component of mag.player's speed and leaves y unchanged.
            Set(ref mag.player.phy.speed.x, speed_X);
            multi.Update__State__Reset();
        }
        else
        {
            mag.guest.Speed_X(sender, speed_X);
        }
    }
    /// <summary>
    /// Y speed counterpart with the same two-field layout.
    /// </summary>
    public string Speed_Y__Send(string User, float Speed)
    {
        List<string> term = new List<string>();
        term.Add(User);
        term.Add(Speed.ToString());
        return String_Merge(term, "¦");
    }
    public void Speed_Y__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        string sender = dat[i];
        i++;
        float speed_Y = String__To__Float(dat[i]);
        i++;
        if (sender == mag.player.Network_Name())
        {
            // Writes only the y component of mag.player's speed before the state reset.
            Set(ref mag.player.phy.speed.y, speed_Y);
            multi.Update__State__Reset();
        }
        else
        {
            mag.guest.Speed_Y(sender, speed_Y);
        }
    }
    /// <summary>
    /// Two fields: target user and integer state.
    /// </summary>
    public string State__To__Send(string User, int State)
    {
        List<string> term = new List<string>();
        term.Add(User);
        term.Add(State.ToString());
        return String_Merge(term, "¦");
    }
    public void State__To__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        string sender = dat[i];
        i++;
        int state = String__To__Int(dat[i]);
        i++;
        if (sender == mag.player.Network_Name())
        {
            // Local state changes go through _state.To__Receive rather than being assigned
            // directly, followed by the multiplayer state reset.
            mag.player._state.To__Receive(state);
            multi.Update__State__Reset();
        }
        else
        {
            mag.guest.State_To(sender, state);
        }
    }
    /// <summary>
    /// Takes no data and has no name check. Calling it switches mag.player into the common Shy
    /// state and then resets the multiplayer state.
    /// </summary>
    public void Shy__Receive()
    {
        mag.player._state.common.Shy();
        multi.Update__State__Reset();
    }
    /// <summary>
    /// Like Shy__Receive, it has no payload and always acts on mag.player, here through the static
    /// ground Stun state.
    /// </summary>
    public void Stun__Receive()
    {
        mag.player._state.standard.ground._static.Stun();
        multi.Update__State__Reset();
    }
    /// <summary>
    /// Two fields: the initiating user and the user being joined.
    /// </summary>
    public string Hand_In_Hand__Join__Send(string User_Self, string User_Other)
    {
        List<string> term = new List<string>();
        term.Add(User_Self);
        term.Add(User_Other);
        return String_Merge(term, "¦");
    }
    public void Hand_In_Hand__Join__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        string user_Self = dat[i];
        i++;
        string user_Other = dat[i];
        i++;
        // The second field decides who reacts. If it equals mag.player's network name, the local
        // hand-in-hand state joins with the first user.
        if (user_Other == mag.player.Network_Name())
        {
            mag.player._state.standard.action.hand.hand_In_Hand.Join__Receive(user_Self);
        }
        else
        {
            // Otherwise the guest index is looked up by name. Term_Have_Guest fills guest_Id
            // through ref, and if it returns false the message is dropped.
            int guest_Id = 0;
            if (mag.guest.Term_Have_Guest(ref guest_Id, user_Other))
            {
                mag.guest.guests[guest_Id]._state.standard.action.hand.hand_In_Hand.Join__Receive(user_Self);
            }
        }
    }
    /// <summary>
    /// These hand-in-hand handlers take the other user's name as a plain argument rather than a
    /// message to split. They all act on mag.player's hand-in-hand state.
    /// </summary>
    public void Hand_In_Hand__Relieve__Receive(string User)
    {
        mag.player._state.standard.action.hand.hand_In_Hand.Relieve__Receive(User);
    }
    /// <summary>
    /// The four shake handlers differ only in front or back and start or end. Each forwards the
    /// user to the matching method with the same words in a different order.
    /// </summary>
    public void Hand_In_Hand__Shake__Initiative__Front__Start__Receive(string User)
    {
        mag.player._state.standard.action.hand.hand_In_Hand.Shake__Front__Initiative__Start__Receive(User);
    }
    public void Hand_In_Hand__Shake__Initiative__Front__End__Receive(string User)
    {
        mag.player._state.standard.action.hand.hand_In_Hand.Shake__Front__Initiative__End__Receive(User);
    }
    public void Hand_In_Hand__Shake__Initiative__Back__Start__Receive(string User)
    {
        mag.player._state.standard.action.hand.hand_In_Hand.Shake__Back__Initiative__Start__Receive(User);
    }
    public void Hand_In_Hand__Shake__Initiative__Back__End__Receive(string User)
    {
        mag.player._state.standard.action.hand.hand_In_Hand.Shake__Back__Initiative__End__Receive(User);
    }
    /// <summary>
    /// Two fields: target user and slap step.
    /// </summary>
    public string Slap_Bear__Send(string User, int Step)
    {
        List<string> term = new List<string>();
        term.Add(User);
        term.Add(Step.ToString());
        return String_Merge(term, "¦");
    }
    public void Slap_Bear__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        string user = dat[i];
        i++;
        int step = String__To__Int(dat[i]);
        i++;
        // Only the instance named in the first field acts. There is no guest branch, so other
        // clients ignore the message entirely.
        if (user == mag.player.Network_Name())
        {
            mag.player._state.common.Slap_Bear(step);
            multi.Update__State__Reset();
        }
    }
    /// <summary>
    /// Stores the given user's name as the umbrella-together partner in mag.player's state, and
    /// then calls the standard together action. The name is therefore already set when that action
    /// runs.
    /// </summary>
    public void Umberlla__Together__Receive(string User)
    {
        Set(ref mag.player.__state._umberlla.together.guest_Name, User);
        mag.player._state.standard.action.handheld.Umberlla__Together__Standard();
    }
    /// <summary>
    /// Unlike the other senders, the sender identity comes from
    /// Global.multiplayer.beside.network_Id.self rather than mag.player.Network_Name(). The
    /// receiver uses that first field as the guest name.
    /// </summary>
    public string Swing__Speed__Send(float Speed)
    {
        List<string> term = new List<string>();
        term.Add(Global.multiplayer.beside.network_Id.self);
        term.Add(Speed.ToString());
        return String_Merge(term, "¦");
    }
    public void Swing__Speed__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        string user = dat[i];
        i++;
        float speed = String__To__Float(dat[i]);
        i++;
        // Applies the float speed to the guest named in the first field.
        mag.guest.Swing__Speed(user, speed);
    }
    /// <summary>
    /// Two fields: the game's x and y, truncated to ints. For example, (40.9, 7.2) is sent as "40"
    /// and "7", so the position acts as a whole-number key for the game.
    /// </summary>
    public string Crocodile_Dentist__Ready__Request__Send(Vector2 Position)
    {
        List<string> term = new List<string>();
        term.Add(((int)Position.x).ToString());
        term.Add(((int)Position.y).ToString());
        return String_Merge(term, "¦");
    }
    /// <summary>
    /// The requester's name is passed separately in Sender, not in Data. The position is parsed as
    /// int and then stored in floats, which rebuilds the same whole-number position that the sender
    /// truncated.
    /// </summary>
    public void Crocodile_Dentist__Ready__Request__Receive(string Sender, string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        float position_X = String__To__Int(dat[i]);
        i++;
        float position_Y = String__To__Int(dat[i]);
        i++;
        mag.ui.gameplay.crocodile_Dentist.Receive__Ready__Request(Sender, new Vector2(position_X, position_Y));
    }
    /// <summary>
    /// Variable-length message: the receiver name, then one boolean field per tooth in index order.
    /// With 13 teeth, for example, it holds 14 fields.
    /// </summary>
    public string Crocodile_Dentist__Ready__Send__Open__Send(string Receiver, bool[] Tooth_Presseds)
    {
        List<string> term = new List<string>();
        term.Add(Receiver);
        for (int i = 0; i < Tooth_Presseds.Length; i++)
        {
            term.Add(Bool__To__String(Tooth_Presseds[i]));
        }
        return String_Merge(term, "¦");
    }
    /// <summary>
    /// Decodes the open-state reply. The receiver name is checked before the tooth flags are read.
    /// </summary>
    public void Crocodile_Dentist__Ready__Send__Open__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        string receiver = dat[i];
        i++;
        if (mag.player.Network_Name() == receiver)
        {
            // The number of flags read comes from the local tooths array, not from the message.
            // Both sides must have the same tooth count; if the message has fewer flags, indexing
            // dat throws.
            bool[] tooth_Presseds = new bool[mag.ui.gameplay.crocodile_Dentist.tooths.Length];
            for (int ii=0;ii< tooth_Presseds.Length; ii++)
            {
                Set(ref tooth_Presseds[ii], String__To__Bool(dat[i]));
                i++;
            }
            // Hands the rebuilt flag array to the crocodile dentist UI only after every flag has
            // been read.
            mag.ui.gameplay.crocodile_Dentist.Receive__Ready__Send__Open(tooth_Presseds);
        }
    }
    /// <summary>
    /// Three fields: truncated integer x and y, then the state.
    /// </summary>
    public string Crocodile_Dentist__State__Send(Vector2 Position, int State)
    {
        List<string> term = new List<string>();
        term.Add(((int)Position.x).ToString());
        term.Add(((int)Position.y).ToString());
        term.Add(State.ToString());
        return String_Merge(term, "¦");
    }
    public void Crocodile_Dentist__State__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        float position_X = String__To__Int(dat[i]);
        i++;
        float position_Y = String__To__Int(dat[i]);
        i++;
        int state = String__To__Int(dat[i]);
        i++;
        // The position, rebuilt from whole numbers, identifies the game that receives the state.
        mag.ui.gameplay.crocodile_Dentist.Receive__State(new Vector2(position_X, position_Y), state);
    }
    /// <summary>
    /// Three fields: truncated x and y, then the pressed tooth's id.
    /// </summary>
    public string Crocodile_Dentist__Tooth__Press__Send(Vector2 Position, int Tooth_Id)
    {
        List<string> term = new List<string>();
        term.Add(((int)Position.x).ToString());
        term.Add(((int)Position.y).ToString());
        term.Add(Tooth_Id.ToString());
        return String_Merge(term, "¦");
    }
    public void Crocodile_Dentist__Tooth__Press__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        float position_X = String__To__Int(dat[i]);
        i++;
        float position_Y = String__To__Int(dat[i]);
        i++;
        int tooth_Id = String__To__Int(dat[i]);
        i++;
        mag.ui.gameplay.crocodile_Dentist.Receive__Tooth__Press(new Vector2(position_X, position_Y), tooth_Id);
    }
    /// <summary>
    /// Same layout as the tooth press message, consumed by Receive__To_Close.
    /// </summary>
    public string Crocodile_Dentist__To_Close__Send(Vector2 Position, int Tooth_Id)
    {
        List<string> term = new List<string>();
        term.Add(((int)Position.x).ToString());
        term.Add(((int)Position.y).ToString());
        term.Add(Tooth_Id.ToString());
        return String_Merge(term, "¦");
    }
    public void Crocodile_Dentist__To_Close__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        float position_X = String__To__Int(dat[i]);
        i++;
        float position_Y = String__To__Int(dat[i]);
        i++;
        int tooth_Id = String__To__Int(dat[i]);
        i++;
        mag.ui.gameplay.crocodile_Dentist.Receive__To_Close(new Vector2(position_X, position_Y), tooth_Id);
    }
    /// <summary>
    /// Two truncated integer fields, the same as the crocodile dentist request. The requester name
    /// again travels separately as the receive method's Sender argument.
    /// </summary>
    public string Penguin_Trap__Ready__Request__Send(Vector2 Position)
    {
        List<string> term = new List<string>();
        term.Add(((int)Position.x).ToString());
        term.Add(((int)Position.y).ToString());
        return String_Merge(term, "¦");
    }
    public void Penguin_Trap__Ready__Request__Receive(string Sender, string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        float position_X = String__To__Int(dat[i]);
        i++;
        float position_Y = String__To__Int(dat[i]);
        i++;
        mag.ui.gameplay.penguin_Trap.Receive__Ready__Request(Sender, new Vector2(position_X, position_Y));
    }
    /// <summary>
    /// Four fields: receiver name, state, ice cube data and a float wheel angle. Ice_Cube_Data is
    /// embedded as one field, so it must not contain '¦' or the wheel angle is read from the wrong
    /// index.
    /// </summary>
    public string Penguin_Trap__Ready__Send__Send(string Receiver, int State, string Ice_Cube_Data, float Wheel_Angle)
    {
        List<string> term = new List<string>();
        term.Add(Receiver);
        term.Add(State.ToString());
        term.Add(Ice_Cube_Data);
        term.Add(Wheel_Angle.ToString());
        return String_Merge(term, "¦");
    }
    public void Penguin_Trap__Ready__Send__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        string receiver = dat[i];
        i++;
        // Only the addressed instance parses the remaining three fields. Other clients read just
        // the receiver name and stop, so a short message throws only on the addressee.
        if (mag.player.Network_Name() == receiver)
        {
            int state = String__To__Int(dat[i]);
            i++;
            string ice_Cube_Data = dat[i];
            i++;
            float wheel_Angle = String__To__Float(dat[i]);
            i++;
            mag.ui.gameplay.penguin_Trap.Receive__Ready__Send(state, ice_Cube_Data, wheel_Angle);
        }
    }
    /// <summary>
    /// Three fields: truncated x and y and the ice cube data string, which must not contain '¦'.
    /// </summary>
    public string Penguin_Trap__State__Start__Send(Vector2 Position, string Ice_Cube_Data)
    {
        List<string> term = new List<string>();
        term.Add(((int)Position.x).ToString());
        term.Add(((int)Position.y).ToString());
        term.Add(Ice_Cube_Data);
        return String_Merge(term, "¦");
    }
    public void Penguin_Trap__State__Start__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        float position_X = String__To__Int(dat[i]);
        i++;
        float position_Y = String__To__Int(dat[i]);
        i++;
        string ice_Cube_Data = dat[i];
        i++;
        mag.ui.gameplay.penguin_Trap.Receive__State__Start(new Vector2(position_X, position_Y), ice_Cube_Data);
    }
    /// <summary>
    /// Two truncated integer fields that identify which penguin trap game ends.
    /// </summary>
    public string Penguin_Trap__State__End__Send(Vector2 Position)
    {
        List<string> term = new List<string>();
        term.Add(((int)Position.x).ToString());
        term.Add(((int)Position.y).ToString());
        return String_Merge(term, "¦");
    }
    public void Penguin_Trap__State__End__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        float position_X = String__To__Int(dat[i]);
        i++;
        float position_Y = String__To__Int(dat[i]);
        i++;
        mag.ui.gameplay.penguin_Trap.Receive__State__End(new Vector2(position_X, position_Y));
    }
    /// <summary>
    /// Three fields: truncated x and y and the ice cube id.
    /// </summary>
    public string Penguin_Trap__Ice_Cube__Input_Effect__Send(Vector2 Position, int Id)
    {
        List<string> term = new List<string>();
        term.Add(((int)Position.x).ToString());
        term.Add(((int)Position.y).ToString());
        term.Add(Id.ToString());
        return String_Merge(term, "¦");
    }
    public void Penguin_Trap__Ice_Cube__Input_Effect__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        float position_X = String__To__Int(dat[i]);
        i++;
        float position_Y = String__To__Int(dat[i]);
        i++;
        int id = String__To__Int(dat[i]);
        i++;
        mag.ui.gameplay.penguin_Trap.Receive__Ice_Cube__Input_Effect(new Vector2(position_X, position_Y), id);
    }
    /// <summary>
    /// Five fields: truncated x and y, cube id, then hp and angle as floats.
    /// </summary>
    public string Penguin_Trap__Ice_Cube__Hit__Send(Vector2 Position, int Id, float Hp, float Angle)
    {
        List<string> term = new List<string>();
        term.Add(((int)Position.x).ToString());
        term.Add(((int)Position.y).ToString());
        term.Add(Id.ToString());
        term.Add(Hp.ToString());
        term.Add(Angle.ToString());
        return String_Merge(term, "¦");
    }
    public void Penguin_Trap__Ice_Cube__Hit__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        float position_X = String__To__Int(dat[i]);
        i++;
        float position_Y = String__To__Int(dat[i]);
        i++;
        int id = String__To__Int(dat[i]);
        i++;
        float hp = String__To__Float(dat[i]);
        i++;
        float angle = String__To__Float(dat[i]);
        i++;
        // The decoded hp and angle are forwarded as floats, while the position stays
        // whole-numbered.
        mag.ui.gameplay.penguin_Trap.Receive__Ice_Cube__Hit(new Vector2(position_X, position_Y), id, hp, angle);
    }
    /// <summary>
    /// Four fields: truncated x and y, cube id and float angle.
    /// </summary>
    public string Penguin_Trap__Ice_Cube__Drop__Send(Vector2 Position, int Id, float Angle)
    {
        List<string> term = new List<string>();
        term.Add(((int)Position.x).ToString());
        term.Add(((int)Position.y).ToString());
        term.Add(Id.ToString());
        term.Add(Angle.ToString());
        return String_Merge(term, "¦");
    }
    public void Penguin_Trap__Ice_Cube__Drop__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        float position_X = String__To__Int(dat[i]);
        i++;
        float position_Y = String__To__Int(dat[i]);
        i++;
        int id = String__To__Int(dat[i]);
        i++;
        float angle = String__To__Float(dat[i]);
        i++;
        mag.ui.gameplay.penguin_Trap.Receive__Ice_Cube__Drop(new Vector2(position_X, position_Y), id, angle);
    }
    /// <summary>
    /// Four fields: truncated x and y, then float time and speed for the wheel rotation.
    /// </summary>
    public string Penguin_Trap__Wheel__Rotate__Send(Vector2 Position, float Time_, float Speed)
    {
        List<string> term = new List<string>();
        term.Add(((int)Position.x).ToString());
        term.Add(((int)Position.y).ToString());
        term.Add(Time_.ToString());
        term.Add(Speed.ToString());
        return String_Merge(term, "¦");
    }
    public void Penguin_Trap__Wheel__Rotate__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        float position_X = String__To__Int(dat[i]);
        i++;
        float position_Y = String__To__Int(dat[i]);
        i++;
        float time_ = String__To__Float(dat[i]);
        i++;
        float speed = String__To__Float(dat[i]);
        i++;
        mag.ui.gameplay.penguin_Trap.Receive__Wheel__Rotate(new Vector2(position_X, position_Y), time_, speed);
    }
    /// <summary>
    /// Three fields: truncated x and y and the wheel's float angle.
    /// </summary>
    public string Penguin_Trap__Wheel__Angle__Send(Vector2 Position, float Angle)
    {
        List<string> term = new List<string>();
        term.Add(((int)Position.x).ToString());
        term.Add(((int)Position.y).ToString());
        term.Add(Angle.ToString());
        return String_Merge(term, "¦");
    }
    public void Penguin_Trap__Wheel__Angle__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        float position_X = String__To__Int(dat[i]);
        i++;
        float position_Y = String__To__Int(dat[i]);
        i++;
        float angle = String__To__Float(dat[i]);
        i++;
        mag.ui.gameplay.penguin_Trap.Receive__Wheel__Angle(new Vector2(position_X, position_Y), angle);
    }
    /// <summary>
    /// Two truncated integer fields. The requester's name travels as the receive method's Sender
    /// argument, as in the other minigame requests.
    /// </summary>
    public string Connect_Four__Ready__Request__Send(Vector2 Position)
    {
        List<string> term = new List<string>();
        term.Add(((int)Position.x).ToString());
        term.Add(((int)Position.y).ToString());
        return String_Merge(term, "¦");
    }
    public void Connect_Four__Ready__Request__Receive(string Sender, string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        float position_X = String__To__Int(dat[i]);
        i++;
        float position_Y = String__To__Int(dat[i]);
        i++;
        mag.ui.gameplay.connect_Four.Receive__Ready__Request(Sender, new Vector2(position_X, position_Y));
    }
    /// <summary>
    /// Two fields: receiver name and a slot data string. The slot data must not contain '¦',
    /// because only the second field is read as slot data.
    /// </summary>
    public string Connect_Four__Ready__Send__Send(string Receiver, string Slot_Data)
    {
        List<string> term = new List<string>();
        term.Add(Receiver);
        term.Add(Slot_Data);
        return String_Merge(term, "¦");
    }
    public void Connect_Four__Ready__Send__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        string receiver = dat[i];
        i++;
        // Only the addressed instance reads the slot data and passes it to the board.
        if (mag.player.Network_Name() == receiver)
        {
            string slot_Data = dat[i];
            i++;
            mag.ui.gameplay.connect_Four.Receive__Ready__Send(slot_Data);
        }
    }
    /// <summary>
    /// Five fields: the board position truncated to ints, the piece type, and the piece position
    /// kept as floats. A board at (12.5, 3.0) with a piece at (12.75, 4.5) is sent as 12, 3, type,
    /// 12.75, 4.5.
    /// </summary>
    public string Connect_Four__Piece__Pick__Send(Vector2 Position, int Type, Vector2 Piece_Position)
    {
        List<string> term = new List<string>();
        term.Add(((int)Position.x).ToString());
        term.Add(((int)Position.y).ToString());
        term.Add(Type.ToString());
        term.Add(Piece_Position.x.ToString());
        term.Add(Piece_Position.y.ToString());
        return String_Merge(term, "¦");
    }
    /// <summary>
    /// Parses the board position as ints and the piece position as floats, matching the sender, and
    /// forwards both with the separately supplied Sender.
    /// </summary>
    public void Connect_Four__Piece__Pick__Receive(string Sender, string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        int position_X = String__To__Int(dat[i]);
        i++;
        int position_Y = String__To__Int(dat[i]);
        i++;
        int type = String__To__Int(dat[i]);
        i++;
        float piece_Position_X = String__To__Float(dat[i]);
        i++;
        float piece_Position_Y = String__To__Float(dat[i]);
        i++;
        mag.ui.gameplay.connect_Four.Receive__Piece__Pick(Sender, new Vector2(position_X, position_Y), type, new Vector2(piece_Position_X, piece_Position_Y));
    }
    /// <summary>
    /// Same five-field layout as the pick message. It is routed to Receive__Piece__Keep instead.
    /// </summary>
    public string Connect_Four__Piece__Keep__Send(Vector2 Position, int Type, Vector2 Piece_Position)
    {
        List<string> term = new List<string>();
        term.Add(((int)Position.x).ToString());
        term.Add(((int)Position.y).ToString());
        term.Add(Type.ToString());
        term.Add(Piece_Position.x.ToString());
        term.Add(Piece_Position.y.ToString());
        return String_Merge(term, "¦");
    }
    public void Connect_Four__Piece__Keep__Receive(string Sender, string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        int position_X = String__To__Int(dat[i]);
        i++;
        int position_Y = String__To__Int(dat[i]);
        i++;
        int type = String__To__Int(dat[i]);
        i++;
        float piece_Position_X = String__To__Float(dat[i]);
        i++;
        float piece_Position_Y = String__To__Float(dat[i]);
        i++;
        mag.ui.gameplay.connect_Four.Receive__Piece__Keep(Sender, new Vector2(position_X, position_Y), type, new Vector2(piece_Position_X, piece_Position_Y));
    }
    /// <summary>
    /// Two truncated integer fields. The acting user travels separately as Sender.
    /// </summary>
    public string Connect_Four__Piece__Fall__Drop__Send(Vector2 Position)
    {
        List<string> term = new List<string>();
        term.Add(((int)Position.x).ToString());
        term.Add(((int)Position.y).ToString());
        return String_Merge(term, "¦");
    }
    public void Connect_Four__Piece__Fall__Drop__Receive(string Sender, string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        int position_X = String__To__Int(dat[i]);
        i++;
        int position_Y = String__To__Int(dat[i]);
        i++;
        mag.ui.gameplay.connect_Four.Receive__Piece__Fall__Drop(Sender, new Vector2(position_X, position_Y));
    }
    public string Connect_Four__Piece__Fall__Slot__Send(Vector2 Position, int Type, Vector2 Piece_Position, int I, int J)
    {
        List<string> term = new List<string>();
        term.Add(((int)Position.x).ToString());
        term.Add(((int)Position.y).ToString());
        term.Add(Type.ToString());
        term.Add(Piece_Position.x.ToString());
        term.Add(Piece_Position.y.ToString());
        term.Add(I.ToString());
        term.Add(J.ToString());
        return String_Merge(term, "¦");
    }
    public void Connect_Four__Piece__Fall__Slot__Receive(string Sender, string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        int position_X = String__To__Int(dat[i]);
        i++;
        int position_Y = String__To__Int(dat[i]);
        i++;
        int type = String__To__Int(dat[i]);
        i++;
        float piece_Position_X = String__To__Float(dat[i]);
        i++;
        float piece_Position_Y = String__To__Float(dat[i]);
        i++;
        int slot_I = String__To__Int(dat[i]);
        i++;
        int slot_J = String__To__Int(dat[i]);
        i++;
        // Passes the slot indices on unchecked, together with both positions and Sender.
        mag.ui.gameplay.connect_Four.Receive__Piece__Fall__Slot(Sender, new Vector2(position_X, position_Y), type, new Vector2(piece_Position_X, piece_Position_Y), slot_I, slot_J);
    }
    /// <summary>
    /// Two truncated integer fields identifying which board resets.
    /// </summary>
    public string Connect_Four__Reset__Send(Vector2 Position)
    {
        List<string> term = new List<string>();
        term.Add(((int)Position.x).ToString());
        term.Add(((int)Position.y).ToString());
        return String_Merge(term, "¦");
    }
    public void Connect_Four__Reset__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        int position_X = String__To__Int(dat[i]);
        i++;
        int position_Y = String__To__Int(dat[i]);
        i++;
        mag.ui.gameplay.connect_Four.Receive__Reset(new Vector2(position_X, position_Y));
    }
    /// <summary>
    /// Three fields: float x and y and the explosion step.
    /// </summary>
    public string Explosion__Range__Request__Send(Vector2 Position, int Step)
    {
        List<string> term = new List<string>();
        term.Add(Position.x.ToString());
        term.Add(Position.y.ToString());
        term.Add(Step.ToString());
        return String_Merge(term, "¦");
    }
    public void Explosion__Range__Request__Receive(string Data)
    {
        // The request is applied only when multi's allow_Build setting is true. Otherwise the data
        // is not even parsed.
        if (multi._setting.allow_Build)
        {
            int i = 0;
            string[] dat = String_Resolve(Data, '¦');
            float position_X = String__To__Float(dat[i]);
            i++;
            float position_Y = String__To__Float(dat[i]);
            i++;
            int step = String__To__Int(dat[i]);
            i++;
            mag.tile.explode.Receive__Range(new Vector2(position_X, position_Y), step);
        }
    }
    /// <summary>
    /// Two float fields giving where the camera shake comes from.
    /// </summary>
    public string Explosion__Camera_Shake__Send(Vector2 Position)
    {
        List<string> term = new List<string>();
        term.Add(Position.x.ToString());
        term.Add(Position.y.ToString());
        return String_Merge(term, "¦");
    }
    public void Explosion__Camera_Shake__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        float position_X = String__To__Float(dat[i]);
        i++;
        float position_Y = String__To__Float(dat[i]);
        i++;
        mag.tile.explode.Receive_Camera_Shake_(new Vector2(position_X, position_Y));
    }
    /// <summary>
    /// Three fields: float x and y and the explosion step.
    /// </summary>
    public string Explosion__Player__Send(Vector2 Position, int Step)
    {
        List<string> term = new List<string>();
        term.Add(Position.x.ToString());
        term.Add(Position.y.ToString());
        term.Add(Step.ToString());
        return String_Merge(term, "¦");
    }
    public void Explosion__Player__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        float position_X = String__To__Float(dat[i]);
        i++;
        float position_Y = String__To__Float(dat[i]);
        i++;
        int step = String__To__Int(dat[i]);
        i++;
        // There is no name check, so any decoded message makes mag.player tumble from the given
        // position with the given step.
        mag.player._state.standard.air.Tumble__Explode(new Vector2(position_X, position_Y), step);
    }
    /// <summary>
    /// Five fields: effect id, float x and y, direction and type.
    /// </summary>
    public string Effect__Standard__Send(int Effect_Id, Vector2 Position, int Direction, int Type)
    {
        List<string> term = new List<string>();
        term.Add(Effect_Id.ToString());
        term.Add(Position.x.ToString());
        term.Add(Position.y.ToString());
        term.Add(Direction.ToString());
        term.Add(Type.ToString());
        return String_Merge(term, "¦");
    }
    public void Effect__Standard__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        int effect_Id = String__To__Int(dat[i]);
        i++;
        float position_X = String__To__Float(dat[i]);
        i++;
        float position_Y = String__To__Float(dat[i]);
        i++;
        int direction = String__To__Int(dat[i]);
        i++;
        int type = String__To__Int(dat[i]);
        i++;
        mag.effect.Receive(effect_Id, new Vector2(position_X, position_Y), direction, type);
    }
    /// <summary>
    /// Seven fields: effect id, float x and y, the red, green and blue channels, and a count. The
    /// colour's alpha channel is not sent.
    /// </summary>
    public string Effect__Color__Send(int Effect_Id, Vector2 Position, Color Color_, int Number)
    {
        List<string> term = new List<string>();
        term.Add(Effect_Id.ToString());
        term.Add(Position.x.ToString());
        term.Add(Position.y.ToString());
        term.Add(Color_.r.ToString());
        term.Add(Color_.g.ToString());
        term.Add(Color_.b.ToString());
        term.Add(Number.ToString());
        return String_Merge(term, "¦");
    }
    public void Effect__Color__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        int effect_Id = String__To__Int(dat[i]);
        i++;
        float position_X = String__To__Float(dat[i]);
        i++;
        float position_Y = String__To__Float(dat[i]);
        i++;
        float r = String__To__Float(dat[i]);
        i++;
        float g = String__To__Float(dat[i]);
        i++;
        float b = String__To__Float(dat[i]);
        i++;
        int number = String__To__Int(dat[i]);
        i++;
        // new Color(r, g, b) sets alpha to 1, so a translucent colour given to the sender arrives
        // fully opaque.
        mag.effect.Receive(effect_Id, new Vector2(position_X, position_Y), new Color(r, g, b), number);
    }
    /// <summary>
    /// Four fields: sound id, float x and y, and an integer offset.
    /// </summary>
    public string Sound__Play__Position__Send(int Sound_Id, Vector2 Position, int Offset)
    {
        List<string> term = new List<string>();
        term.Add(Sound_Id.ToString());
        term.Add(Position.x.ToString());
        term.Add(Position.y.ToString());
        term.Add(Offset.ToString());
        return String_Merge(term, "¦");
    }
    public void Sound__Play__Position__Receive(string Data)
    {
        int i = 0;
        string[] dat = String_Resolve(Data, '¦');
        int sound_Id = String__To__Int(dat[i]);
        i++;
        float position_X = String__To__Float(dat[i]);
        i++;
        float position_Y = String__To__Float(dat[i]);
        i++;
        int offset = String__To__Int(dat[i]);
        i++;
        // Plays the sound at the decoded position with the offset. There is no addressee or name
        // check.
        mag.sound.Play(sound_Id, new Vector2(position_X, position_Y), offset);
    }
}
