/*
 * Host-side relay for multiplayer world changes. Guest requests arrive as '¦'-separated strings,
 * are parsed field by field and checked against the host's build setting or a narrow per-action
 * rule. The host then applies them to its own world through mag and rebroadcasts them to clients
 * with world.transfer.Send, on a route picked from world.method.server.client. Payloads are built
 * by common, so the field order read here must match what common writes. When building is off,
 * tile requests fall back to enforcement checks, while clear, object add and object remove
 * requests are dropped.
 */
using UnityEngine;

public class Network__Multiplayer__World__Server__Transfer : MyBehaviour
{
    public Manager mag;
    public Network__Multiplayer multi;
    public Network__Multiplayer__Server server;
    public Network__Multiplayer__Common__Transfer common;
    public Network__Multiplayer__World world;

    /// <summary>
    /// Data names the guest whose profile is wanted. The host's own network name gets the server
    /// profile. Any other name is looked up by Term_Have_Guest and answered only if found, so an
    /// unknown name gets no reply at all.
    /// </summary>
    public void Guest__Profile__Request__Receive(string Sender, string Data)
    {
        if (Data == mag.player.Network_Name())
        {
            world.transfer.Send(world.method.server.client.guest.profile.main, common.Guest__Profile__Request__Receive__Server(Sender));
        }
        else
        {
            // Starts at 0 and is filled through ref by the lookup; it is only used when the lookup
            // succeeds.
            int Id = 0;
            if (mag.guest.Term_Have_Guest(ref Id, Data))
            {
                world.transfer.Send(world.method.server.client.guest.profile.main, common.Guest__Profile__Request__Receive__Client(Sender, Data, Id));
            }
        }
    }

    /// <summary>
    /// Replace reuses common's add encoding; only the route tells clients to replace rather than
    /// add.
    /// </summary>
    public void Tile__Replace__Send(Vector2 Position, int Depth, int Tile_Id, int Is_Effect, string String = "")
    {
        world.transfer.Send(world.method.server.client.tile.replace, common.Tile__Add__Send(Position, Depth, Tile_Id, Is_Effect, String));
    }
    public void Tile__Add__Send(Vector2 Position, int Depth, int Tile_Id, int Is_Effect, string String = "")
    {
        world.transfer.Send(world.method.server.client.tile.add, common.Tile__Add__Send(Position, Depth, Tile_Id, Is_Effect, String));
    }
    public void Tile__Remove__Send(Vector2 Position, int Depth, int Effect_Type)
    {
        world.transfer.Send(world.method.server.client.tile.remove, common.Tile__Remove__Send(Position, Depth, Effect_Type));
    }
    public void Tile__Clear__Send(Vector2 Position, int Is_Effect)
    {
        world.transfer.Send(world.method.server.client.tile.clear, common.Tile__Clear__Send(Position, Is_Effect));
    }

    /// <summary>
    /// Reads seven fields in order: X, Y, Depth, Type, Is_Effect, String, Permission. _Count walks
    /// them one by one, so the sender must write them in exactly this order.
    /// </summary>
    public void Tile__Replace__Request__Receive(string Data)
    {
        int _Count = 0;
        string[] _Data = String_Resolve(Data, '¦');

        int _X = String__To__Int(_Data[_Count]);
        _Count++;
        int _Y = String__To__Int(_Data[_Count]);
        _Count++;
        int _Depth = String__To__Int(_Data[_Count]);
        _Count++;
        int _Type = String__To__Int(_Data[_Count]);
        _Count++;
        int _Is_Effect = String__To__Int(_Data[_Count]);
        _Count++;
        string _String = _Data[_Count];
        _Count++;
        bool _Permission_Build = String__To__Bool(_Data[_Count]);
        _Count++;

        // && binds tighter than ||, so this is allow_Build || (flag && enforcement). With building
        // off and the flag true, the enforcement check alone decides. With the flag false, the
        // request is refused.
        if (multi._setting.allow_Build || _Permission_Build && Term__Enforcement__Replace(_X, _Y, _Depth, _Type))
        {
            Vector2 _Position = new Vector2(_X, _Y);

            // Applying locally before rebroadcasting keeps the host's tiles identical to what
            // clients are told.
            mag.tile.change.Receive__Replace(_Position, _Depth, _Type, _Is_Effect, _String);

            Tile__Replace__Send(_Position, _Depth, _Type, _Is_Effect, _String);
        }
    }
    /// <summary>
    /// Same seven-field layout as replace, but its enforcement uses only X, Y and Type; Depth is
    /// not checked.
    /// </summary>
    public void Tile__Add__Request__Receive(string Data)
    {
        int _Count = 0;
        string[] _Data = String_Resolve(Data, '¦');

        int _X = String__To__Int(_Data[_Count]);
        _Count++;
        int _Y = String__To__Int(_Data[_Count]);
        _Count++;
        int _Depth = String__To__Int(_Data[_Count]);
        _Count++;
        int _Type = String__To__Int(_Data[_Count]);
        _Count++;
        int _Is_Effect = String__To__Int(_Data[_Count]);
        _Count++;
        string _String = _Data[_Count];
        _Count++;
        bool _Permission_Build = String__To__Bool(_Data[_Count]);
        _Count++;

        if (multi._setting.allow_Build || _Permission_Build && Term__Enforcement__Add(_X, _Y, _Type))
        {
            Vector2 _Position = new Vector2(_X, _Y);

            mag.tile.change.Receive__Add(_Position, _Depth, _Type, _Is_Effect, _String);

            Tile__Add__Send(_Position, _Depth, _Type, _Is_Effect, _String);
        }
    }
    /// <summary>
    /// Reads five fields: X, Y, Depth, Type, Permission. Type is forwarded as the effect type to
    /// both the local remove and the broadcast.
    /// </summary>
    public void Tile__Remove__Request__Receive(string Data)
    {
        int _Count = 0;
        string[] _Data = String_Resolve(Data, '¦');

        int _X = String__To__Int(_Data[_Count]);
        _Count++;
        int _Y = String__To__Int(_Data[_Count]);
        _Count++;
        int _Depth = String__To__Int(_Data[_Count]);
        _Count++;
        int _Type = String__To__Int(_Data[_Count]);
        _Count++;
        bool _Permission_Build = String__To__Bool(_Data[_Count]);
        _Count++;

        if (multi._setting.allow_Build || _Permission_Build && Term__Enforcement__Remove(_X, _Y, _Depth))
        {
            Vector2 _Position = new Vector2(_X, _Y);

            mag.tile.change.Receive__Remove(_Position, _Depth, _Type);

            Tile__Remove__Send(_Position, _Depth, _Type);
        }
    }
    // The guest's own permission flag is its word only: while building is off the host lets a change
    // through only when its own tiles show the step the guest takes there (a chair turned where it sits,
    // a tile watered, a drink put down on a free platform cell or picked up).
    bool Term__Enforcement__Replace(int X, int Y, int Depth, int Tile_Id)
    {
        // Range checks come first so the tiles array is never indexed outside the world or outside
        // depths 0 to number - 1.
        if (!mag.tile.Inside__World(X, Y) || !Depth.Inside_Equal(0, _Tile.depth.number - 1)) return false;

        int _Id = mag.tile.tiles[X, Y, Depth].id;
        // Each Sit call can set _Is_Sit and fill its own direction id from the current tile; a
        // direction left at -1 never matches a real request.
        bool _Is_Sit = false; int _Right = -1, _Left = -1, _Front = -1;
        mag.converter.tile.Sit__Change_Direction__Right(ref _Is_Sit, ref _Right, _Id);
        mag.converter.tile.Sit__Change_Direction__Left(ref _Is_Sit, ref _Left, _Id);
        mag.converter.tile.Sit__Change_Direction__Front(ref _Is_Sit, ref _Front, _Id);
        int _Watering = mag.converter.tile.Watering__Change(_Id);

        // Read as (seat && direction match) || (non-empty && watering id exists && match). For
        // example, if the current tile waters into id 57, a request for 57 passes, while a request
        // for 58 fails unless it is a seat direction.
        return _Is_Sit && (Tile_Id == _Right || Tile_Id == _Left || Tile_Id == _Front) || !mag.tile.term.Id__Empty(_Id) && _Watering != -1 && Tile_Id == _Watering;
    }
    /// <summary>
    /// An add passes only for a drink id placed in the world on a free front layer, with a solid
    /// platform in the cell below. The &amp;&amp; chain short-circuits, so the row below is
    /// range-checked before its platform is looked up.
    /// </summary>
    bool Term__Enforcement__Add(int X, int Y, int Tile_Id)
    {
        return mag.tile.Inside__World(X, Y) && mag.tile.Inside__World__Y(Y - 1) && mag.tile.term.Id__Drink(Tile_Id) && !mag.tile.tiles[X, Y, _Tile.depth.front].exist && mag.tile.Term__Position__Solid__Platform(X, Y - 1);
    }
    bool Term__Enforcement__Remove(int X, int Y, int Depth)
    {
        // Only front-depth removals pass. The drink test uses Origin_Id of the stored tile rather
        // than the guest's Type, and the world and existence checks run before the lookup.
        return Depth == _Tile.depth.front && mag.tile.Inside__World(X, Y) && mag.tile.tiles[X, Y, Depth].exist && mag.tile.term.Id__Drink(mag.tile.Origin_Id(X, Y, Depth));
    }
    /// <summary>
    /// Carries no permission field and has no enforcement fallback, so it is ignored unless
    /// building is allowed. Layout: X, Y, Is_Effect.
    /// </summary>
    public void Tile__Clear__Request__Receive(string Data)
    {
        if (multi._setting.allow_Build)
        {
            int _Count = 0;
            string[] _Data = String_Resolve(Data, '¦');

            int _X = String__To__Int(_Data[_Count]);
            _Count++;
            int _Y = String__To__Int(_Data[_Count]);
            _Count++;
            int _Is_Effect = String__To__Int(_Data[_Count]);
            _Count++;

            Vector2 _Position = new Vector2(_X, _Y);

            mag.tile.change.Receive__Clear(_Position, _Is_Effect);

            Tile__Clear__Send(_Position, _Is_Effect);
        }
    }
    public void Tile__Trigger_Origin__Send(int X, int Y, int Type)
    {
        world.transfer.Send(world.method.server.client.tile.trigger_Origin, common.Tile__Trigger_Origin__Send(X, Y, Type));
    }
    /// <summary>
    /// No permission check at all; every trigger is applied on the host and echoed to clients.
    /// Layout: X, Y, tile id.
    /// </summary>
    public void Tile__Trigger_Origin__Receive(string Data)
    {
        int _Count = 0;
        string[] _Data = String_Resolve(Data, '¦');

        int _X = String__To__Int(_Data[_Count]);
        _Count++;
        int _Y = String__To__Int(_Data[_Count]);
        _Count++;
        int _Tile_Id = String__To__Int(_Data[_Count]);
        _Count++;

        mag.tile.toggle.Trigger_Origin(new Vector2(_X, _Y), _Tile_Id, true);

        Tile__Trigger_Origin__Send(_X, _Y, _Tile_Id);
    }

    public void Objects__Add__Send(int Kind_Id, Vector2 Position, int Direction)
    {
        world.transfer.Send(world.method.server.client.objects.add, common.Objects__Add__Send(Kind_Id, Position, Direction));
    }
    /// <summary>
    /// Unlike tile requests, the position is parsed as floats, so objects are not snapped to the
    /// cell grid here. Layout: Kind_Id, X, Y, Direction.
    /// </summary>
    public void Objects__Add__Request__Receive(string Data)
    {
        if (multi._setting.allow_Build)
        {
            int _Count = 0;
            string[] _Data = String_Resolve(Data, '¦');

            int _Kind_Id = String__To__Int(_Data[_Count]);
            _Count++;
            float _X = String__To__Float(_Data[_Count]);
            _Count++;
            float _Y = String__To__Float(_Data[_Count]);
            _Count++;
            int _Direction = String__To__Int(_Data[_Count]);
            _Count++;

            Vector2 _Position = new Vector2(_X, _Y);

            mag.objects.Add(_Kind_Id, _Position, _Direction, true, true);

            Objects__Add__Send(_Kind_Id, _Position, _Direction);
        }
    }

    public void Objects__Remove__Send(int Kind_Id, int Object_Id)
    {
        world.transfer.Send(world.method.server.client.objects.remove, common.Objects__Remove__Send(Kind_Id, Object_Id));
    }
    /// <summary>
    /// Layout: Kind_Id, Object_Id. The pair is passed to mag.objects.Remove as received and then
    /// broadcast with the same ids.
    /// </summary>
    public void Objects__Remove__Request__Receive(string Data)
    {
        if (multi._setting.allow_Build)
        {
            int _Count = 0;
            string[] _Data = String_Resolve(Data, '¦');

            int _Kind_Id = String__To__Int(_Data[_Count]);
            _Count++;
            int _Object_Id = String__To__Int(_Data[_Count]);
            _Count++;

            mag.objects.Remove(_Kind_Id, _Object_Id);

            Objects__Remove__Send(_Kind_Id, _Object_Id);
        }
    }

    /// <summary>
    /// Background, period and weather each send only the host's current id as plain text, with no
    /// separator or extra fields.
    /// </summary>
    public void Background__Change__Send()
    {
        world.transfer.Send(world.method.server.client.background.change, mag.bg.background.id.ToString());
    }
    public void Period__Change__Send()
    {
        world.transfer.Send(world.method.server.client.period.change, mag.bg.period.id.ToString());
    }
    public void Weather__Change__Send()
    {
        world.transfer.Send(world.method.server.client.weather.change, mag.bg.weather.id.ToString());
    }

    /// <summary>
    /// Parsing and handling are left entirely to common; no build setting is checked here.
    /// </summary>
    public void Explosion__Range__Request__Receive(string Data)
    {
        common.Explosion__Range__Request__Receive(Data);
    }
    /// <summary>
    /// Sends only the explosion position, through the camera-shake route.
    /// </summary>
    public void Explosion__Camera_Shake__Send(Vector2 Position)
    {
        world.transfer.Send(world.method.server.client.explosion.camera_Shake, common.Explosion__Camera_Shake__Send(Position));
    }
    /// <summary>
    /// Step travels with the position so clients get the same step value the host used.
    /// </summary>
    public void Explosion__Player__Send(Vector2 Position, int Step)
    {
        world.transfer.Send(world.method.server.client.explosion.player, common.Explosion__Player__Send(Position, Step));
    }
}
