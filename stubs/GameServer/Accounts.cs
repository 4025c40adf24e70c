// Stand-in for the game server's user/*.php scripts: accounts (MD5 password hashes as the game posts
// them), profiles, portraits, friend lists, friend verify requests and passes, blacklists, messages and
// last-online times, one JSON file a user under <data>/users/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace GameServer
{
	public class User
	{
		public string Id, Password, Email = string.Empty, Registered, Last_Online, Portrait, Name, Gender, Year, Month, Day, Introduce;
		public List<Friend> Friends = new List<Friend>();
		public List<Entry> Blacklist = new List<Entry>();
		public List<Entry> Requests = new List<Entry>();	// friend verify requests waiting for this user
		public List<Entry> Passes = new List<Entry>();		// accepted requests this user has not taken yet
		public List<Entry> Inbox = new List<Entry>();		// messages this user has not taken yet

		public class Friend { public string Id, Added, Reject = "0"; }
		public class Entry { public string Id, Date, Content; }

		/// <summary>The user row the game reads: Network__Account__Manager.__user._id order.</summary>
		public string Row()
		{
			return string.Join("¦", Id, Registered, Last_Online, Portrait, Name, Gender, Year, Month, Day, Introduce);
		}

		public Friend Friend_Of(string id) { return Friends.Find(f => f.Id == id); }
		public bool Blocks(string id) { return Blacklist.Exists(b => b.Id == id); }
	}

	public partial class Server
	{
		static readonly JsonSerializerOptions json = new JsonSerializerOptions { IncludeFields = true, WriteIndented = true };

		string User_File(string id)
		{
			string name = Regex.IsMatch(id, "^[A-Za-z0-9_]+$") ? id : "~" + Convert.ToHexString(Encoding.UTF8.GetBytes(id));
			return Path.Combine(root, "users", name + ".json");
		}

		User Load(string id)
		{
			if (string.IsNullOrEmpty(id)) return null;
			string file = User_File(id);
			return File.Exists(file) ? JsonSerializer.Deserialize<User>(File.ReadAllText(file), json) : null;
		}

		void Save(User user)
		{
			string file = User_File(user.Id);
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllText(file, JsonSerializer.Serialize(user, json));
		}

		IEnumerable<User> All_Users()
		{
			string folder = Path.Combine(root, "users");
			if (!Directory.Exists(folder)) yield break;
			foreach (string file in Directory.GetFiles(folder, "*.json"))
				yield return JsonSerializer.Deserialize<User>(File.ReadAllText(file), json);
		}

		/// <summary>Runs Change on the posting user (Post__Self_ID) and saves it; "Fail" without one.</summary>
		string With_Self(Form form, Action<User> Change)
		{
			User self = Load(form["Post__Self_ID"]);
			if (self == null) return Fail;
			Change(self);
			Save(self);
			return Success;
		}

		static void Add_Friend(User user, string id, string date, string reject = "0")
		{
			user.Friends.RemoveAll(f => f.Id == id);
			user.Friends.Insert(0, new User.Friend { Id = id, Added = date, Reject = reject });
		}

		void Account_Routes()
		{
			const string u = "user/";

			// Sign up.
			Route(u + "sign_up__id_check.php", f => Load(f["Post__Self_ID"]) != null ? "SameId" : "NoSameId");
			Route(u + "sign_up__submit.php", f =>
			{
				string id = f["Post__Self_ID"];
				if (id.Length == 0 || f["Post__Password"].Length == 0) return Fail;
				if (Load(id) != null) return "SameId";
				string date = f["Post__DateTime"];
				Save(new User
				{
					Id = id, Password = f["Post__Password"], Registered = date, Last_Online = date,
					Portrait = f["Post__Portrait"], Name = f["Post__Name"], Gender = f["Post__Gender"],
					Year = f["Post__Birthday_Year"], Month = f["Post__Birthday_Month"], Day = f["Post__Birthday_Day"],
					Introduce = f["Post__Introduce"]
				});
				return Success;
			});

			// Log in: the profile the device holds goes up, the account's stored fields come back.
			Route(u + "login__submit.php", f =>
			{
				User self = Load(f["Post__Self_ID"]);
				if (self == null) return "NoId";
				if (!string.Equals(self.Password, f["Post__Password"], StringComparison.OrdinalIgnoreCase)) return "NoMatch";
				self.Name = f["Post__Name"]; self.Gender = f["Post__Gender"];
				self.Year = f["Post__Birthday_Year"]; self.Month = f["Post__Birthday_Month"]; self.Day = f["Post__Birthday_Day"];
				self.Last_Online = f["Post__DateTime"];
				Save(self);
				return Reply(Success, new[] { Fields(self.Email, self.Portrait, self.Registered, self.Introduce) });
			});

			// Reset password: the new hash is stored and the mail the game composes goes to <data>/mail/.
			Route(u + "login__reset_password.php", f =>
			{
				User self = Load(f["Post__Self_ID"]);
				if (self == null || self.Email.Length == 0 || f["Post__Password_Encrypted"].Length == 0 ||
					!string.Equals(self.Email, f["Post__Email"].Trim(), StringComparison.OrdinalIgnoreCase)) return Fail;
				self.Password = f["Post__Password_Encrypted"];
				Save(self);
				string mail = "To: " + self.Email + "\nFrom: " + f["Post__Mail_From_Name"] + "\nSubject: " + f["Post__Mail_Subject"] +
					"\n\n" + f["Post__Mail_Message_Elvito_Id"] + self.Id + "\n" + f["Post__Mail_Message_Password"] + f["Post__Password_Origin"] + "\n\n";
				Directory.CreateDirectory(Path.Combine(root, "mail"));
				File.AppendAllText(Path.Combine(root, "mail", Path.GetFileNameWithoutExtension(User_File(self.Id)) + ".txt"), mail);
				return Success;
			});

			// Password change.
			Route(u + "password__check.php", f =>
			{
				User self = Load(f["Post__Self_ID"]);
				if (self == null) return "NoId";
				return string.Equals(self.Password, f["Post__Password"], StringComparison.OrdinalIgnoreCase) ? Success : "NoMatchId";
			});
			Route(u + "password__change.php", f => f["Post__Password"].Length == 0 ? Fail : With_Self(f, s => s.Password = f["Post__Password"]));

			// Profile edits.
			Route(u + "personal__edit__introduce.php", f => With_Self(f, s => s.Introduce = f["Post__Introduce"]));
			Route(u + "personal__edit__portrait.php", f => With_Self(f, s => s.Portrait = f["Post__Portrait"]));
			Route(u + "personal__edit__profile.php", f => With_Self(f, s =>
			{
				s.Name = f["Post__Name"]; s.Gender = f["Post__Gender"];
				s.Year = f["Post__Birthday_Year"]; s.Month = f["Post__Birthday_Month"]; s.Day = f["Post__Birthday_Day"];
			}));
			Route(u + "personal__edit__email.php", f =>
			{
				string email = f["Post__Email"].Trim();
				if (email.Length == 0) return Fail;
				string id = f["Post__Self_ID"];
				if (All_Users().Any(x => x.Id != id && string.Equals(x.Email, email, StringComparison.OrdinalIgnoreCase))) return "Used";
				return With_Self(f, s => s.Email = email);
			});

			// Another user's row, and last online.
			Route(u + "user_update.php", f =>
			{
				User other = Load(f["Post__Other_ID"]);
				return other == null ? "NoId" : Reply(Success, new[] { other.Row() });
			});
			Route(u + "message__network_state.php", f =>
			{
				User other = Load(f["Post__Other_ID"]);
				return other == null ? "NoId" : Reply(Success, new[] { other.Last_Online });
			});
			Route(u + "update__last_online.php", f => With_Self(f, s => s.Last_Online = f["Post__DateTime"]));

			// Friend list sync at log in.
			Route(u + "friend_list__download.php", f =>
			{
				User self = Load(f["Post__Self_ID"]);
				if (self == null) return Fail;
				if (self.Friends.Count == 0) return NoData;
				return Reply(Success, new[] { string.Join("¦", self.Friends.Select(x => x.Id)) });
			});
			Route(u + "friend_list__user__download.php", f =>
			{
				User self = Load(f["Post__Self_ID"]);
				if (self == null) return Fail;
				List<string> rows = new List<string>();
				foreach (string id in f["Post__Other_IDs"].Split('¦'))
				{
					User.Friend friend = self.Friend_Of(id);
					User other = friend == null ? null : Load(id);
					if (other != null) rows.Add(Fields(other.Row(), friend.Added, friend.Reject));
				}
				return rows.Count == 0 ? NoData : Reply(Success, rows);
			});
			Route(u + "friend_list__user__upload.php", f => With_Self(f, s =>
			{
				foreach (string row in f["Post__Other_Datas"].Split('¤', StringSplitOptions.RemoveEmptyEntries))
				{
					string[] data = row.Split('¦');
					if (data.Length >= 3 && data[0] != s.Id && Load(data[0]) != null && s.Friend_Of(data[0]) == null)
						s.Friends.Add(new User.Friend { Id = data[0], Added = data[1], Reject = data[2] });
				}
			}));

			// Add friend: find a user, send a verify request.
			Route(u + "add_friend__search.php", f =>
			{
				User self = Load(f["Post__Self_ID"]);
				User other = Load(f["Post__Other_ID"]);
				if (self == null || other == null || other.Id == self.Id || other.Blocks(self.Id)) return Fail;
				if (self.Friend_Of(other.Id) != null) return "InFriendList";
				return Reply(Success, new[] { other.Row() });
			});
			Route(u + "add_friend__submit.php", f =>
			{
				User self = Load(f["Post__Self_ID"]);
				User other = Load(f["Post__Other_ID"]);
				if (self == null || other == null || other.Id == self.Id || other.Blocks(self.Id)) return Fail;
				other.Requests.RemoveAll(r => r.Id == self.Id);
				other.Requests.Insert(0, new User.Entry { Id = self.Id, Date = f["Post__DateTime"], Content = f["Post__Content"] });
				Save(other);
				self.Blacklist.RemoveAll(b => b.Id == other.Id);
				Save(self);
				return Success;
			});

			// Verify: requests and passes are handed over once, newest first.
			Route(u + "update__check__friend_verify__request.php", f =>
			{
				User self = Load(f["Post__Self_ID"]);
				if (self == null) return Fail;
				List<string> rows = new List<string>();
				foreach (User.Entry request in self.Requests)
				{
					User other = Load(request.Id);
					if (other != null) rows.Add(Fields(other.Row(), request.Date, request.Content));
				}
				self.Requests.Clear();
				Save(self);
				return rows.Count == 0 ? NoData : Reply(Success, rows);
			});
			Route(u + "friend_verify__add.php", f =>
			{
				User self = Load(f["Post__Self_ID"]);
				User other = Load(f["Post__Other_ID"]);
				if (self == null || other == null || other.Id == self.Id) return Fail;
				string date = f["Post__DateTime"];
				Add_Friend(self, other.Id, date);
				self.Requests.RemoveAll(r => r.Id == other.Id);
				self.Blacklist.RemoveAll(b => b.Id == other.Id);
				Save(self);
				other.Passes.RemoveAll(p => p.Id == self.Id);
				other.Passes.Insert(0, new User.Entry { Id = self.Id, Date = date });
				Save(other);
				return Reply(Success, new[] { other.Row() });
			});
			Route(u + "update__check__friend_verify__pass__download.php", f =>
			{
				User self = Load(f["Post__Self_ID"]);
				if (self == null) return Fail;
				List<string> rows = new List<string>();
				foreach (User.Entry pass in self.Passes)
				{
					User other = Load(pass.Id);
					if (other != null) rows.Add(Fields(other.Row(), pass.Date));
				}
				return rows.Count == 0 ? NoData : Reply(Success, rows);
			});
			Route(u + "update__check__friend_verify__pass__upload.php", f => With_Self(f, s =>
			{
				foreach (string id in f["Post__Other_IDs"].Split('¦', StringSplitOptions.RemoveEmptyEntries))
				{
					if (!s.Passes.Exists(p => p.Id == id)) continue;
					s.Passes.RemoveAll(p => p.Id == id);
					Add_Friend(s, id, f["Post__DateTime"]);
				}
			}));

			// Friend profile: reject messages, remove, blacklist.
			Route(u + "friend__reject_message.php", f => With_Self(f, s => { User.Friend x = s.Friend_Of(f["Post__Other_ID"]); if (x != null) x.Reject = "1"; }));
			Route(u + "friend__relieve_reject.php", f => With_Self(f, s => { User.Friend x = s.Friend_Of(f["Post__Other_ID"]); if (x != null) x.Reject = "0"; }));
			Route(u + "friend__remove.php", f => With_Self(f, s => s.Friends.RemoveAll(x => x.Id == f["Post__Other_ID"])));
			Route(u + "friend__remove_blacklist.php", f => With_Self(f, s =>
			{
				s.Friends.RemoveAll(x => x.Id == f["Post__Other_ID"]);
				Block(s, f["Post__Other_ID"], f["Post__DateTime"]);
			}));
			Route(u + "blacklist__add.php", f => With_Self(f, s => Block(s, f["Post__Other_ID"], f["Post__DateTime"])));
			Route(u + "blacklist__remove.php", f => With_Self(f, s => s.Blacklist.RemoveAll(b => b.Id == f["Post__Other_ID"])));

			// Messages: only to a user who has the sender as a friend; a rejected sender's are dropped.
			Route(u + "message__send.php", f =>
			{
				User self = Load(f["Post__Self_ID"]);
				User other = Load(f["Post__Other_ID"]);
				if (self == null || other == null) return Fail;
				User.Friend friend = other.Friend_Of(self.Id);
				if (friend == null || other.Blocks(self.Id)) return "Not_Friend";
				if (friend.Reject != "1")
				{
					other.Inbox.Insert(0, new User.Entry { Id = self.Id, Date = f["Post__DateTime"], Content = f["Post__Content"] });
					Save(other);
				}
				return Success;
			});
			Route(u + "update__check__message.php", f =>
			{
				User self = Load(f["Post__Self_ID"]);
				if (self == null) return Fail;
				if (self.Inbox.Count == 0) return NoData;
				List<string> rows = self.Inbox.Select(m => Fields(m.Id, m.Date, m.Content)).ToList();
				self.Inbox.Clear();
				Save(self);
				return Reply(Success, rows);
			});
		}

		static void Block(User user, string id, string date)
		{
			if (id.Length == 0 || user.Blocks(id)) return;
			user.Blacklist.Insert(0, new User.Entry { Id = id, Date = date });
			user.Requests.RemoveAll(r => r.Id == id);
		}
	}
}
