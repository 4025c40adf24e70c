/*
 * Forms the client side of the World transfer. Outgoing requests are encoded by the common
 * transfer and sent with Send_Server under an id from world.method.client. Most incoming payloads
 * are handed to the matching common receive method. Guest removal and the background, period and
 * weather changes are handled here directly. No state is kept, and each method is a single relay
 * step.
 */
using System.Collections.Generic;
using UnityEngine;

public class Network__Multiplayer__World__Client__Transfer : MyBehaviour
{
    public Manager mag; public Network__Multiplayer multi; public Network__Multiplayer__Client client; public Network__Multiplayer__Common__Transfer common; public Network__Multiplayer__World world;



    ////////////////////////////////////////////////////////////////////////////////////////////////////
    public void Guest__Add__Receive(string Data) // Network__Transfer__Receive__Client.
    {
        common.Guest__Add__Receive(Data);
    }

    public void Guest__Remove__Receive(string Data) // Network__Transfer__Receive__Client.
    {
        // Data is passed to mag.guest.Remove unchanged, with no decoding step.
        mag.guest.Remove(Data);
    }



    //////////////////////////////////////////////////////////////////////////////////////////////
    public void Guest__Account__Request(string User) // Called by Guest_Script.
    {
        // Reaches the World transfer through mag.multi.world rather than the world field. User is
        // sent as is under the guest profile request id.
        mag.multi.world.transfer.Send_Server(mag.multi.world.method.client.guest.profile.request, User);
    }
    public void Guest__Account__Receive(string Data) // Network__Transfer__Receive__Client.
    {
        common.Guest__Profile__Receive(Data);
    }



    ////////////////////////////////////////////////////////////////////////////////////////////////////
    public void Tile__Replace__Request(Vector2 Position, int Depth, int Tile_Id, int Is_Effect, string String = "", bool Enforcement = false)
    {
        // Each tile request is built by the matching common method and sent under its
        // world.method.client.tile id. String and Enforcement default to empty and false.
        world.transfer.Send_Server(world.method.client.tile.replace.request, common.Tile__Replace__Request(Position, Depth, Tile_Id, Is_Effect, String, Enforcement));
    }

    public void Tile__Add__Request(Vector2 Position, int Depth, int Tile_Id, int Is_Effect, string String = "", bool Enforcement = false)
    {
        world.transfer.Send_Server(world.method.client.tile.add.request, common.Tile__Add__Request(Position, Depth, Tile_Id, Is_Effect, String, Enforcement));
    }

    public void Tile__Remove__Request(Vector2 Position, int Depth, int Effect_Type, bool Enforcement = false)
    {
        world.transfer.Send_Server(world.method.client.tile.remove.request, common.Tile__Remove__Request(Position, Depth, Effect_Type, Enforcement));
    }

    /// <summary>
    /// Clear takes no depth and no enforcement flag, unlike the other tile requests.
    /// </summary>
    public void Tile__Clear__Request(Vector2 Position, int Is_Effect)
    {
        world.transfer.Send_Server(world.method.client.tile.clear.request, common.Tile__Clear__Request(Position, Is_Effect));
    }



    ////////////////////////////////////////////////////////////////////////////////////////////////////
    public void Tile__Replace__Receive(string Data) // Network__Transfer__Receive__Client.
    {
        // All four tile receives pass Data unchanged to common, which decodes it.
        common.Tile__Replace__Receive(Data);
    }

    public void Tile__Add__Receive(string Data) // Network__Transfer__Receive__Client.
    {
        common.Tile__Add__Receive(Data);
    }

    public void Tile__Remove__Receive(string Data) // Network__Transfer__Receive__Client.
    {
        common.Tile__Remove__Receive(Data);
    }

    public void Tile__Clear__Receive(string Data) // Network__Transfer__Receive__Client.
    {
        common.Tile__Clear__Receive(Data);
    }



    ////////////////////////////////////////////////////////////////////////////////////////////////////
    public void Tile__Trigger_Origin__Send(int X, int Y, int Type) // Tile_Script.
    {
        // Uses the same send path, with X, Y and Type encoded by common.
        world.transfer.Send_Server(world.method.client.tile.trigger_Origin.request, common.Tile__Trigger_Origin__Send(X, Y, Type));
    }
    public void Tile__Trigger_Origin__Receive(string Data) // Network__Transfer__Receive__Client.
    {
        common.Tile__Trigger_Origin__Receive(Data);
    }



    ////////////////////////////////////////////////////////////////////////////////////////////////////
    public void Objects__Add__Request(int Kind_Id, Vector2 Position, int Direction)
    {
        // Object requests follow the tile pattern: the common Send methods encode the values, and
        // Send_Server delivers them under the objects ids.
        world.transfer.Send_Server(world.method.client.objects.add.request, common.Objects__Add__Send(Kind_Id, Position, Direction));
    }
    public void Objects__Add__Receive(string Data)
    {
        common.Objects__Add__Receive(Data);
    }

    public void Objects__Remove__Request(int Kind_Id, int Object_Id)
    {
        world.transfer.Send_Server(world.method.client.objects.remove.request, common.Objects__Remove__Send(Kind_Id, Object_Id));
    }
    public void Objects__Remove__Receive(string Data)
    {
        common.Objects__Remove__Receive(Data);
    }



    ////////////////////////////////////////////////////////////////////////////////////////////////////
    public void Background__Change__Receive(string Data) // Network__Transfer__Receive__Client.
    {
        // Each environment change carries one integer as text. String__To__Int parses it, and the
        // matching mag.bg setter applies it.
        int background = String__To__Int(Data);
        mag.bg.background._Set(background);
    }

    public void Period__Change__Receive(string Data) // Network__Transfer__Receive__Client.
    {
        int period = String__To__Int(Data);
        mag.bg.period._Set(period);
    }

    public void Weather__Change__Receive(string Data) // Network__Transfer__Receive__Client.
    {
        int weather = String__To__Int(Data);
        mag.bg.weather._Set(weather);
    }



    ////////////////////////////////////////////////////////////////////////////////////////////////////
    public void Explosion__Range__Request__Send(Vector2 Position, int Step)
    {
        // Only the request is sent from here. The results come back through the camera shake and
        // player receives below, and common decodes both.
        world.transfer.Send_Server(world.method.client.explosion.range.request, common.Explosion__Range__Request__Send(Position, Step));
    }

    public void Explosion__Camera_Shake__Receive(string Data)
    {
        common.Explosion__Camera_Shake__Receive(Data);
    }

    public void Explosion__Player__Receive(string Data)
    {
        common.Explosion__Player__Receive(Data);
    }
}
