/*
 * Runs the host's side of letting a guest join a multiplayer world, from the first join request to
 * the guest being placed in the world. A request is checked and queued in multi._name.invites, and
 * the host accepts or rejects it from a confirm dialog, picking from a paged list when several are
 * pending. Once accepted, one invite at a time is tracked in _invite, and every later handler
 * ignores senders other than that one. The guest's account, world size, spawn position,
 * background, period, weather and dressing are exchanged in turn, then the tile files of the
 * auto-save are streamed a batch per frame from _Update. Finally the guest becomes a client, is
 * added on every side and the host's build setting is refreshed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using UnityEngine;

/// <summary>
/// Every outgoing payload is joined with '¦', and its first field names the client it is addressed
/// to.
/// </summary>
public class Network__Multiplayer__World__Server__Invite : MyBehaviour
{
    public Manager mag;

    public Network__Multiplayer multi;
    public Network__Multiplayer__Server server;
    public Network__Multiplayer__Common__Transfer common;
    public Network__Multiplayer__World world;


    /// <summary>
    /// Holds the one guest currently being confirmed or joined: its network name and the nickname
    /// shown in dialogs.
    /// </summary>
    public _Invite _invite = new _Invite(); public class _Invite
    {
        public string id_Name;
        public string nick_Name;
    }

    /// <summary>
    /// Holds what the joining guest sent: the spawn position as comma-separated text, its dressing
    /// string, and account fields kept until the join completes.
    /// </summary>
    public _Client _client = new _Client(); public class _Client
    {
        public string position;
        public string dressing;

        public Account account = new Account(); public class Account
        {
            public bool is_Logined;
            public string elvito_Id;
            public string date_Register;
            public string portrait;
            public string introduce;
            public string user_Name;
            public int gender;
            public Birthday birthday = new Birthday(); public class Birthday
            {
                public int day;
                public int month;
                public int year;
            }
        }
    }


    #region === Network ===

    //――――――――――――――――――――
    // 受信 : Invite ⇒ Pass 或 Reject
    //――――――――――――――――――――
    public void Single__Invite_Verify__Receive(string Sender, string Data)
    {
        // The request is the guest's name and the password it typed. In a private room a wrong
        // password is turned back at once, with a second value that tells the guest so.
        string[] datas = String_Resolve(Data, '¦');
        // Only the final element of the request is compared with the room password. The reject is
        // sent back to Sender with an empty second field.
        if (multi.room.type == Global.multiplayer.world.create.room._type._private && datas[Last(datas.Length)] != multi.room.password)
            world.transfer.Send(world.method.server.single.invite_Reject, String_Merge(new string[] { Sender, string.Empty }, "¦"));

        else if (Term__Single__Invite_Verify(Sender))
        {
            // The new entry is appended and then filled at the last index, so the newest request
            // is always at the end of the list.
            multi._name.invites.Add(new Network__Multiplayer._Player());

            int last = Last(multi._name.invites.Count);
            multi._name.invites[last] = new Network__Multiplayer._Player();
            Set(ref multi._name.invites[last].network, Sender);
            Set(ref multi._name.invites[last].user_Name, datas[0]);

            // Only the screen that is showing is redrawn, so the pending count appears both during
            // gameplay and on the server menu.
            if (mag.main.Term__State(_State.gameplay.active))
                mag.ui.gameplay.Network__Refresh();
            else if (mag.main.Term__State(_State.network.multiplayer.server.menu))
                server.Menu__Refresh();

            mag.sound.Invite();
        }
    }

    bool Term__Single__Invite_Verify(string Name)
    {
        // A banned name is refused silently here: nothing is sent back to it.
        if (Term_String_In_List(multi._name.clients, Name)) return false;
        if (Term_String_In_List(multi._name.banneds, Name)) return false;

        if (multi._name.invites.Count > 0)
        {
            // Matching is on the network name, not the typed user name, so two guests with the
            // same user name can both be pending.
            for (int i = 0; i < multi._name.invites.Count; i++)
            {
                if (multi._name.invites[i].network == Name)
                    return false;
            }
        }

        return true;
    }


    //――――――――――――――――――――
    // 受信 : Invite_Data ⇒ 送信中断
    //――――――――――――――――――――
    public void Single__Invite_Cancel__Receive(string Sender)
    {
        // Called when a guest withdraws its request. Only the first entry with that network name
        // is removed, and nothing happens when the name is not pending.
        if (multi._name.invites.Count > 0)
        {
            for (int i = 0; i < multi._name.invites.Count; i++)
            {
                if (multi._name.invites[i].network == Sender)
                {
                    // With a single entry that entry must be the match, so clearing the list gives
                    // the same result as removing it.
                    if (multi._name.invites.Count <= 1)
                        multi._name.invites.Clear();
                    else
                        multi._name.invites.RemoveAt(i);

                    if (mag.main.Term__State(_State.gameplay.active))
                        mag.ui.gameplay.Network__Refresh();
                    else if (mag.main.Term__State(_State.network.multiplayer.server.menu))
                        server.Menu__Refresh();

                    // Returning at once keeps the loop from going on over a list that has just
                    // changed.
                    return;
                }
            }
        }
    }
    #endregion


    #region === Open ===

    /// <summary>
    /// With one pending invite the confirm dialog opens straight away. With more, a paged menu of
    /// names is shown, and Input_Button later opens the confirm for the chosen one. With none,
    /// nothing happens.
    /// </summary>
    public void Open()
    {
        if (multi._name.invites.Count > 0)
        {
            if (multi._name.invites.Count <= 1)
            {
                int id = 0;
                Set(ref _invite.id_Name, multi._name.invites[id].network);
                Set(ref _invite.nick_Name, multi._name.invites[id].user_Name);

                Confirm(_invite.nick_Name);
            }
            else
            {
                // The message layer is hidden and the state moved to the list state, so the menu
                // buttons below are handled as invite-list input.
                mag.ui.message.Disable(_State.network.multiplayer.server.invite_Verify.list, true);

                mag.ui.menu.Enable(mag.ui.menu._id.button_1);
                mag.ui.menu.Button_Close(mag.ui.menu._close.back);
                mag.ui.menu.Title(mag.multi.server._invite.title, -1);

                mag.ui.menu.Bottom_Disable();
                False(mag.ui.menu.item_Page_Root);

                Setup();

                mag.sound.Tap();
            }
        }
    }

    #endregion


    #region === 前へ ===

    /// <summary>
    /// Resets the page counter, then sets the page count from the number of invites and the number
    /// of button slots on one page, before drawing.
    /// </summary>
    void Setup()
    {
        One(ref mag.multi.server._invite.page);

        // page_Max depends on invites.Count at this moment, so it is computed again each time the
        // list is opened.
        Set(ref mag.multi.server._invite.page_Max, mag.ui.menu.Page_Max_Set(multi._name.invites.Count, mag.ui.menu.button_1_Button_Objs));

        mag.ui.menu.Button_1__Prompt__Disable();

        Refresh();
    }

    /// <summary>
    /// Page_Check receives the page and page_Max before any slot is filled. Each slot is then
    /// mapped to an invite index for the current page.
    /// </summary>
    void Refresh()
    {
        mag.ui.menu.Page_Check(mag.multi.server._invite.page, mag.multi.server._invite.page_Max, mag.ui.menu.button_1__Button__Page__Roots);

        for (int i = 0; i < mag.ui.menu.button_1_Button_Objs.Length; i++)
        {
            int j = mag.ui.menu.Slot_To_Id(mag.multi.server._invite.page, mag.ui.menu.button_1_Button_Objs, i);

            // Slots past the last invite are hidden, so a part-filled last page shows only its
            // real entries.
            if (j < multi._name.invites.Count)
            {
                True(mag.ui.menu.button_1_Button_Objs[i]);

                /// *** アイコン ***
                Sprite_Refresh(ref mag.ui.menu.button_1_Button_Icon_Sprites[i], mag.multi.server._invite.sprite_Name, 0);

                /// *** テキスト ***
                Language_Set(mag.ui.menu.button_1_Button_Text_Objs[i], ref mag.ui.menu.button_1_Button_Text_Labels[i], multi._name.invites[j].user_Name, @dynamic);
            }
            else
                False(mag.ui.menu.button_1_Button_Objs[i]);
        }
    }

    /// <summary>
    /// Id is a slot on the visible page, not a list index, so it goes through Slot_To_Id with the
    /// current page first.
    /// </summary>
    public void Input_Button(int Id)
    {
        int id = mag.ui.menu.Slot_To_Id(mag.multi.server._invite.page, mag.ui.menu.button_1_Button_Objs, Id);

        // アカウントデータ
        Set(ref _invite.id_Name, multi._name.invites[id].network);
        // Copying both names into _invite makes this guest the current one. Confirm and every
        // later handler read _invite rather than the list.
        Set(ref _invite.nick_Name, multi._name.invites[id].user_Name);

        Confirm(_invite.nick_Name);


        mag.sound.Tap();
    }


    // ページ送りボタンを入力
    public void Input_Page(int Toggle)
    {
        // Toggle is added as given, with no clamping here. The new page goes through Page_Check
        // when Refresh runs.
        mag.multi.server._invite.page += Toggle;
        Refresh();

        mag.sound.Tap();
    }
    #endregion


    #region === 確認 ===

    /// <summary>
    /// Both the title and the body have the player-name key replaced with the nickname. The dialog
    /// also carries a ban check box on the "no" button, which starts unticked each time.
    /// </summary>
    void Confirm(string Nick_Name)
    {
        string title;
        string content;

        title = mag.multi.server._invite._message.confirm.title;
        String_Replace(ref title, str_Key_Player_Name, Nick_Name);

        content = mag.multi.server._invite._message.confirm.content;
        String_Replace(ref content, str_Key_Player_Name, Nick_Name);

        mag.ui.message.Confirm(_State.network.multiplayer.server.invite_Verify.confirm, title, content, @dynamic);

        // The box is bound by ref to is_Ban, which Input_Confirm_No reads to decide whether to
        // ban.
        mag.ui.message.Check_Box(mag.ui.message.common.button._id.no, ref mag.multi.server._invite._message.confirm.is_Ban, false);
        mag.ui.message.Check_Box_Text(mag.ui.message.common.button._id.no, mag.multi.server._invite._message.confirm.check_Box, -1);
    }


    // 「はい」ボタンを入力
    public void Input_Confirm_Yes()
    {
        // Building is switched off while the guest loads. Single__Init_Complete__Receive turns it
        // back on through server.Allow_Build_Refresh.
        False(ref multi._setting.allow_Build);


        // The invite leaves the pending list now, but _invite keeps its names for the rest of the
        // join.
        Confirm_Invite_Remove();


        mag.main.State__Set(_State.network.multiplayer.server.invite_Verify.world_Data_Transfer);
        // Setting step to waiting makes _Update animate the progress bar until the guest sends its
        // account data.
        Set(ref mag.multi.server._invite.step, mag.multi.server._invite._step.waiting);

        string progress = mag.multi.server._invite._message.progress;
        String_Replace(ref progress, str_Key_Player_Name, _invite.nick_Name);
        mag.ui.message.Progress(progress, true, @dynamic);

        mag.ui.loading.Progress_New(mag.ui.loading.types.flower, mag.ui.loading._progress.max);

        // invite_Pass carries only the network name, which both addresses the guest and tells it
        // to start sending its data.
        world.transfer.Send(world.method.server.single.invite_Pass, _invite.id_Name);

        mag.sound.Tap();
    }


    // 「いいえ」ボタンを入力
    public void Input_Confirm_No()
    {
        // The invite is removed before the count is checked below, so that count is the number
        // still pending.
        Confirm_Invite_Remove();

        // A ban is added only when the box was ticked and the name is not already banned, so
        // banneds never holds duplicates.
        if (mag.multi.server._invite._message.confirm.is_Ban && !Term_String_In_List(multi._name.banneds, _invite.id_Name))
            multi._name.banneds.Add(_invite.id_Name);


        // With at most one invite left the host goes back to the server menu; otherwise the list
        // is redrawn without the rejected name.
        if (multi._name.invites.Count <= 1)
        {
            mag.ui.message.Disable(_State.network.multiplayer.server.menu, true);
            mag.multi.server.Menu__Refresh();
        }
        else
        {
            mag.ui.message.Disable(_State.network.multiplayer.server.invite_Verify.list, true);
            Refresh();
        }


        world.transfer.Send(world.method.server.single.invite_Reject, _invite.id_Name);

        mag.sound.Tap();
    }


    /// <summary>
    /// Removes the current guest from the pending list. When one entry or none is left the list is
    /// cleared outright, without checking the name.
    /// </summary>
    void Confirm_Invite_Remove()
    {
        if (multi._name.invites.Count <= 1)
            multi._name.invites.Clear();
        else
        {
            for (int i = 0; i < multi._name.invites.Count; i++)
            {
                if (multi._name.invites[i].network == _invite.id_Name)
                {
                    multi._name.invites.RemoveAt(i);
                    break;
                }
            }
        }
    }
    #endregion


    #region === Update ===

    /// <summary>
    /// Runs every frame. The waiting, send_Data and coming steps only animate the loading bar,
    /// while send_World sends the next batch of world files each frame.
    /// </summary>
    public void _Update()
    {
        if ((mag.multi.server._invite.step == mag.multi.server._invite._step.waiting) ||
              mag.multi.server._invite.step == mag.multi.server._invite._step.send_Data ||
              mag.multi.server._invite.step == mag.multi.server._invite._step.coming)
            mag.ui.loading.Progress_Run();

        else if (mag.multi.server._invite.step == mag.multi.server._invite._step.send_World)
            Data__World__Send();
    }
    #endregion


    #region === 可変通信 ===

    //―――――――――――――――――
    // 受信 : アカウントデータ
    //―――――――――――――――――
    public void Data__Account__Receive(string Sender, string Data)
    {
        // Account data is used only from the guest being joined.
        if (Term_Id_Name_Invite(Sender))
        {
            if (Data == null)
                return;

            string[] datas = String_Resolve(Data, '¦');
            // Fewer than ten fields ends the handler before step changes, so the join stays in
            // waiting.
            if (datas == null || datas.Length < 10)
                return;

            Set(ref mag.multi.server._invite.step, mag.multi.server._invite._step.send_Data);

            // Field order is fixed: logged-in flag, id, register date, portrait, introduction,
            // user name, gender, then birthday day, month and year. Fields after the tenth are
            // ignored.
            int p = 0;

            bool   _bool   = String__To__Bool(datas[p]); p++;
            string id      = datas[p]; p++;
            string date    = datas[p]; p++;
            string image   = datas[p]; p++;
            string text    = datas[p]; p++;
            string name    = datas[p]; p++;
            int    gender  = String__To__Int(datas[p]); p++;
            int    day     = String__To__Int(datas[p]); p++;
            int    month   = String__To__Int(datas[p]); p++;
            int    year    = String__To__Int(datas[p]); p++;

            Active(ref _client.account.is_Logined, _bool);
            Set(ref _client.account.elvito_Id, id);
            Set(ref _client.account.date_Register, date);
            Set(ref _client.account.portrait, image);
            Set(ref _client.account.introduce, text);
            Set(ref _client.account.user_Name, name);
            Set(ref _client.account.gender, gender);
            Set(ref _client.account.birthday.day, day);
            Set(ref _client.account.birthday.month, month);
            Set(ref _client.account.birthday.year, year);


            // Once the account is stored, the guest is told to start joining and sent the world
            // size, which leads to its position request.
            Client_Joining_Start__Send();
            Data__World_Size__Send();
        }
    }


    //―――――――――――――――――
    // 送信 (単体) : クライアントはサーバーより単体受信することで、入室を開始する
    //―――――――――――――――――
    void Client_Joining_Start__Send()
    {
        // The guest's own user name goes back to it together with the addressee.
        List<string> list = new List<string>();
        list.Add(_invite.id_Name);
        list.Add(_client.account.user_Name);

        mag.multi.world.transfer.Send(mag.multi.world.method.server.client.connect.joining.start, String_Merge(list, "¦"));
    }


    //―――――――――――――――――
    // 送信 : ワールドサイズ
    //―――――――――――――――――
    void Data__World_Size__Send()
    {
        // Width and height are joined with a comma, so a 400 by 200 world is sent as "400,200".
        string size = string.Empty;
        String_Add(ref size, mag.tile.world_Size.width.ToString(), 0);
        String_Add(ref size, str_Comma, 0);
        String_Add(ref size, mag.tile.world_Size.height.ToString(), 0);

        List<string> list = new List<string>();
        list.Add(_invite.id_Name);
        list.Add(size);

        mag.multi.world.transfer.Send(mag.multi.world.method.server.single.data_World_Size_Send, String_Merge(list, "¦"));
    }



    //―――――――――――――――――
    // 受信 : 座標
    //―――――――――――――――――
    public void Data__Position__Request__Receive(string Sender)
    {
        // The spawn is taken from a portal door in the auto-save when there is one, and from the
        // saved player position otherwise.
        if (Term_Id_Name_Invite(Sender))
        {
            string data = string.Empty;


            string path;

            // 転送部屋が見つかったらドアから座標をランダムでもらう
            if (!Term_Data_Portal(ref data))
            {
                // オートセーブの自身の座標を読み込む
                path = mag.data.File__Path__Player_Position(mag.data._key.id.auto_Save);

                // 自身の座標が無いとき
                if (!File_Exist(path))
                    mag.data.File__Save__Player_Position((int)mag.player.phy.position.tile.x, (int)mag.player.phy.position.tile.y, path);

                // When no position file exists, the host's current tile position is saved first,
                // so the read here always has a file.
                Set(ref data, File_Read_Text(path));
            }

            // The same text is kept in _client.position, because
            // Single__Init_Complete__Send_Single_To_Client parses it later to place the guest.
            Set(ref _client.position, data);


            List<string> list = new List<string>();
            list.Add(_invite.id_Name);
            list.Add(data);

            mag.multi.world.transfer.Send(mag.multi.world.method.server.single.data_Position_Send, String_Merge(list, "¦"));
        }
    }


    /// <summary>
    ///  転送部屋データの座標を乱数で選択
    /// </summary>
    /// <param name="Data">座標</param>
    bool Term_Data_Portal(ref string Data)
    {
        // This writes the auto-save directory into the shared mag.data._key.directory.path.
        // Data__Dressing__Receive sets it again, and Data__World__Send reads it.
        Set(ref mag.data._key.directory.path, mag.data.Directory__New(mag.data._key.id.auto_Save));


        // Blue doors are tried before green, so a green door is used only when no usable blue
        // entry exists.
        if (Directory_Exist(mag.data._key.directory.path))
        {
            // 青色
            if (Term_Data_Portal_(ref Data, _Tile.id.special.portal_Door.blue))
                return true;

            // 緑色
            if (Term_Data_Portal_(ref Data, _Tile.id.special.portal_Door.green))
                return true;
        }
        return false;
    }

    bool Term_Data_Portal_(ref string Data, int Tile_Id)
    {
        // Each door kind has its own file in the auto-save directory, named from the area file
        // prefix and the tile's data name.
        string name = _Tile.tiles[Tile_Id].data_Name;


        string path = mag.data._key.directory.path + str_Symbol_Slash + mag.data._key.file.head.area + name + str_Txt;


        if (File_Exist(path))
        {
            string file = File_Read_Text(path);

            // 要素
            string[] element = String_Resolve(file, chr_Semicolon);


            // The file is split into entries on semicolons, and each entry into fields on commas;
            // the first two fields are read as x and y.
            string[][] data = new string[element.Length][];
            for (int i = 0; i < data.Length; i++)
                data[i] = String_Resolve(element[i], chr_Comma);


            // 1つ以上のドアが出力できる
            if (data.Length > 0)
            {
                // 座標の位置
                int index = UnityEngine.Random.Range(0, data.Length); // 最小値: 0、最大値: length - 1
                // Random.Range with int arguments excludes the upper bound, so every entry can be
                // chosen, including the last.
                int p;

                // 座標
                int x = 0;
                int y = 0;


                // X軸
                p = 0;
                // A field that does not parse makes this door kind fail, and the caller goes on to
                // the next kind or to the player position.
                if (!int.TryParse(data[index][p], out x)) return false; // 要素の段数 , 要素の段列


                // Y軸 (マイナス1で隣接)
                p++;
                if (!int.TryParse(data[index][p], out y)) return false; // 要素の段数 , 要素の段列

                // For an entry "12,7" the result is "12,6", while y of 0 stays 0 and is never made
                // negative.
                if (y > 0)
                    y--;


                // 結果を出力
                String_Add(ref Data, x.ToString(), 0);
                // Data is appended to, not replaced; the caller passes it in empty.
                String_Add(ref Data, str_Comma, 0);
                String_Add(ref Data, y.ToString(), 0);

                return true;
            }
        }
        return false;
    }
    //――――――――――――――――――
    // 受信 : 背景Id
    //――――――――――――――――――
    public void Data__Background__Request__Receive(string Sender)
    {
        // The host's current background id goes back as a decimal string. Period and weather below
        // use the same reply pattern.
        if (Term_Id_Name_Invite(Sender))
        {
            List<string> list = new List<string>();
            list.Add(_invite.id_Name);
            list.Add(mag.bg.background.id.ToString());

            mag.multi.world.transfer.Send(mag.multi.world.method.server.single.data_Background_Send, String_Merge(list, "¦"));
        }
    }


    //――――――――――――――――――
    // 受信 : 時間帯Id
    //――――――――――――――――――
    public void Data__Period__Request__Receive(string Sender)
    {
        if (Term_Id_Name_Invite(Sender))
        {
            List<string> list = new List<string>();
            list.Add(_invite.id_Name);
            list.Add(mag.bg.period.id.ToString());

            mag.multi.world.transfer.Send(mag.multi.world.method.server.single.data_Period_Send, String_Merge(list, "¦"));
        }
    }


    //――――――――――――――――――
    // 受信 : 天気Id
    //――――――――――――――――――
    public void Data__Weather__Request__Receive(string Sender)
    {
        if (Term_Id_Name_Invite(Sender))
        {
            List<string> list = new List<string>();
            list.Add(_invite.id_Name);
            list.Add(mag.bg.weather.id.ToString());

            mag.multi.world.transfer.Send(mag.multi.world.method.server.single.data_Weather_Send, String_Merge(list, "¦"));
        }
    }


    //――――――――――――――――――
    // 受信 : 着せ替えIdの配列
    //――――――――――――――――――
    public void Data__Dressing__Receive(string Sender, string Data)
    {
        // Receiving the dressing is the last request before the world transfer. It also builds the
        // list of files to send.
        if (Term_Id_Name_Invite(Sender))
        {
            Set(ref _client.dressing, Data);


            // The directory path is set again here rather than relying on the portal lookup, which
            // may not have run.
            Set(ref mag.data._key.directory.path, mag.data.Directory__New(mag.data._key.id.auto_Save));
            DirectoryInfo directory = new DirectoryInfo(mag.data._key.directory.path);

            // マップデータの分類
            FileInfo[] data = directory.GetFiles("*", SearchOption.AllDirectories);

            // Only file names that Term__Filename__Tile accepts are kept, and their order from
            // GetFiles is kept too.
            List<int> list = new List<int>();
            int i;
            for (i = 0; i < data.Length; i++)
            {
                if (mag.data.Term__Filename__Tile(data[i].Name))
                    list.Add(i);
            }


            // mag.data.files is shared state: Data__World__Send reads it by index and sets it to
            // null when the transfer ends.
            mag.data.files = new FileInfo[list.Count];
            for (i = 0; i < mag.data.files.Length; i++)
                mag.data.files[i] = data[list[i]];


            List<string> send = new List<string>();
            send.Add(_invite.id_Name);
            // Only the count is sent at this point; the files themselves follow after the guest
            // answers data_World_Start.
            send.Add(mag.data.files.Length.ToString());
            mag.multi.world.transfer.Send(mag.multi.world.method.server.single.data_World_Start, String_Merge(send, "¦"));
        }
    }
    #endregion


    #region === 送信連続送信 ===
    //――――――――――――――――
    // 受信 : ワールドデータ開始
    //――――――――――――――――
    public void Data__World__Start__Receive(string Sender)
    {
        if (Term_Id_Name_Invite(Sender))
        {
            // The bar's maximum is the file count, so its value matches progress, which counts
            // files handled.
            mag.ui.loading.Progress_New(mag.ui.loading.types.flower, mag.data.files.Length);
            Zero(ref mag.multi.server._invite.progress);
            // Switching to send_World makes _Update call Data__World__Send from the next frame on.
            Set(ref mag.multi.server._invite.step, mag.multi.server._invite._step.send_World);
        }
    }

    //――――――――――――――――
    // 送信 : ワールドデータ
    //――――――――――――――――
    public void Data__World__Send()
    {
        // A batch runs from progress up to per_Frame.transfer files further. For example, with a
        // batch of 5, progress 10 and 12 files, files 10 and 11 are sent, progress reaches 12 and
        // the loop stops.
        int n = mag.multi.server._invite.progress;

        for (int i = n + mag.data._progress.per_Frame.transfer, j = n; j < i; j++)
        {
            if (Directory_Exist(mag.data._key.directory.path))
            {
                // The path joins the directory with the file's name only.
                string path = mag.data._key.directory.path + str_Symbol_Slash + mag.data.files[j].Name;

                // A file that is not found at that path is skipped but still counted, so progress
                // always moves forward.
                if (File_Exist(path))
                {
                    List<string> list = new List<string>();
                    list.Add(_invite.id_Name);
                    list.Add(mag.data.files[j].Name);
                    list.Add(File_Read_Text(path));

                    mag.multi.world.transfer.Send(mag.multi.world.method.server.single.data_World_Send, String_Merge(list, "¦"));
                }
            }

            // Progress is counted here after each file, sent or skipped, so the batch stops at the
            // last file even partway through.
            if (Term__Data__World__End())
                break;
        }

        mag.ui.loading.Progress_Set_Refresh(mag.multi.server._invite.progress);


        // When every file is handled the list is released, step becomes coming, and a new bar with
        // the arriving message stays up until the guest reports completion.
        if (mag.multi.server._invite.progress >= mag.data.files.Length)
        {
            mag.data.files = null;

            Set(ref mag.multi.server._invite.step, mag.multi.server._invite._step.coming);
            mag.ui.loading.Progress_New(mag.ui.loading.types.flower, mag.ui.loading._progress.max);

            string coming = mag.multi.server._invite._message.coming;
            String_Replace(ref coming, str_Key_Player_Name, _invite.nick_Name);

            mag.ui.loading.Text(coming, @dynamic);
        }
    }

    bool Term__Data__World__End()
    {
        // This counter is the cursor for the next batch and the value shown on the loading bar.
        mag.multi.server._invite.progress++;
        if (mag.multi.server._invite.progress >= mag.data.files.Length)
            return true;

        return false;
    }
    #endregion


    #region === 初回 ===

    //――――――――――――――
    // 受信 : Data Transer 完了
    //――――――――――――――
    public void Single__Init_Complete__Receive(string Sender)
    {
        // Order matters here: the guest becomes a client first, then learns about the host and the
        // other clients, gets start_Game, and only then is added on the host and on the other
        // clients.
        if (Term_Id_Name_Invite(Sender))
        {
            // The newcomer is added to clients before the loops below, which skip it by comparing
            // with _invite.id_Name.
            multi._name.clients.Add(_invite.id_Name);


            Single__Init_Complete__Send_Self_To_Single();
            Single__Init_Complete__Send_Client_To_Single();


            // クライアント プレイヤー追加
            mag.multi.world.transfer.Send(mag.multi.world.method.server.client.connect.start_Game, _invite.id_Name);


            // This parses _client.position, so Data__Position__Request__Receive must have run
            // before completion.
            Single__Init_Complete__Send_Single_To_Client();


            // ゲスト アカウント
            mag.guest.Account__Common(_invite.id_Name, _client.account.is_Logined, _client.account.elvito_Id, _client.account.date_Register, _client.account.portrait, _client.account.introduce);
            // The account fields gathered in Data__Account__Receive are handed to the guest record
            // keyed by the network name.
            mag.guest.Account__User_Name(_invite.id_Name, _client.account.user_Name);
            mag.guest.Account__Gender(_invite.id_Name, _client.account.gender);
            mag.guest.Account__Birthday_Day(_invite.id_Name, _client.account.birthday.day);
            mag.guest.Account__Birthday_Month(_invite.id_Name, _client.account.birthday.month);
            mag.guest.Account__Birthday_Year(_invite.id_Name, _client.account.birthday.year);


            // お知らせ
            mag.ui.gameplay.message.Is_Arrive(_client.account.user_Name);


            // 入室完了合図を入室者に送信する
            List<string> list = new List<string>();
            list.Add(_invite.id_Name);
            list.Add(_client.account.user_Name);

            mag.multi.world.transfer.Send(mag.multi.world.method.server.client.connect.joining.end, String_Merge(list, "¦"));


            // Closing the menu ends the loading screen shown since the host pressed yes.
            mag.ui.menu.Close(false);


            // Turns building back on after it was switched off in Input_Confirm_Yes.
            server.Allow_Build_Refresh();
        }
    }

    void Single__Init_Complete__Send_Self_To_Single()
    {
        // The host is sent to the newcomer as a guest, with its live position, direction, state,
        // held object and dressing.
        string client__add =
            common.Guest__Add__Send(
                _invite.id_Name,
                mag.player.Network_Name(),
                mag.player.phy.position.world,
                mag.player.phy.direction,
                mag.player.state,
                mag.player.objects.kind_Id,
                mag.player.objects.object_Id,
                mag.player.objects.parent_Name,
                mag.player.objects.parent_Id,
                _Dressing.Id_To_String(mag.player.dressing_Id));


        mag.multi.world.transfer.Send(mag.multi.world.method.server.client.guest.add, client__add);
    }


    void Single__Init_Complete__Send_Client_To_Single()
    {
        // Each existing client other than the newcomer is described to the newcomer from the
        // host's copy of that guest.
        if (server.Term_Have_Client())
        {
            for (int i = 0; i < multi._name.clients.Count; i++)
            {
                if (multi._name.clients[i] != _invite.id_Name)
                {
                    string id_Name = multi._name.clients[i];
                    int guest_Id = 0;
                    // guest_Id is filled by name lookup and then used to read that guest's state.
                    mag.guest.Term_Have_Guest(ref guest_Id, id_Name);

                    string guest__add =
                        common.Guest__Add__Send(
                            _invite.id_Name,
                            id_Name,
                            mag.guest.guests[guest_Id].phy.position.world,
                            mag.guest.guests[guest_Id].phy.direction,
                            mag.guest.guests[guest_Id].state,
                            mag.guest.guests[guest_Id].objects.kind_Id,
                            mag.guest.guests[guest_Id].objects.object_Id,
                            mag.guest.guests[guest_Id].objects.parent_Name,
                            mag.guest.guests[guest_Id].objects.parent_Id,
                            _Dressing.Id_To_String(mag.guest.guests[guest_Id].dressing_Id));


                    mag.multi.world.transfer.Send(mag.multi.world.method.server.client.guest.add, guest__add);
                }
            }
        }
    }


    void Single__Init_Complete__Send_Single_To_Client()
    {
        // 配列の分解
        int p = 0;
        // _client.position is expected as "x,y"; both values are converted with TPS and then moved
        // by the start-up offset.
        string[] array = String_Resolve(_client.position, chr_Comma);

        int _guest__x = String__To__Int(array[p]).TPS(); p++;
        int _guest__y = String__To__Int(array[p]).TPS(); p++;



        _guest__x += (int)mag.character.position.start_Up_Offset.x;
        _guest__y += (int)mag.character.position.start_Up_Offset.y;


        // シングル内にゲストを追加
        mag.guest.Add(_invite.id_Name, _guest__x, _guest__y, right, mag.character.state._id.idle.standard, -1, -1, string.Empty, -1, _client.dressing);

        Single__Init_Complete__Send_Single_To_Client_(_guest__x, _guest__y);
    }

    /// <summary>
    /// Every other client is told about the newcomer at the same coordinates and start state used
    /// on the host.
    /// </summary>
    void Single__Init_Complete__Send_Single_To_Client_(int X, int Y)
    {
        if (server.Term_Have_Client())
        {
            for (int i = 0; i < multi._name.clients.Count; i++)
            {
                if (multi._name.clients[i] != _invite.id_Name)
                {
                    string client__guest__add = common.Guest__Add__Send(multi._name.clients[i], _invite.id_Name, new Vector2(X, Y), right, mag.character.state._id.idle.standard, -1, -1, string.Empty, -1, _client.dressing);

                    mag.multi.world.transfer.Send(mag.multi.world.method.server.client.guest.add, client__guest__add);
                }
            }
        }
    }
    #endregion


    #region === Term ===

    /// <summary>
    /// Only one join runs at a time. Every data handler uses this check, so messages from any other
    /// sender are ignored while a join is in progress.
    /// </summary>
    bool Term_Id_Name_Invite(string Id_Name)
    {
        if (Id_Name == _invite.id_Name)
            return true;

        return false;
    }
    #endregion
}
