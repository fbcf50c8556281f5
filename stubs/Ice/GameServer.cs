// Stand-in for the game server: a plain TCP server on 127.0.0.1 speaking the Ice protocol of this
// stub. It plays the Glacier2 router (createSession, refreshSession, destroySession, addServant) and
// the role object with its facets "" (role), "hero", "item" and "faction", answering from a small per-account
// state built from the requests; an item request pushes the changes it made to the client's
// "observer" servant (items to its "item" facet, ingots to its role facet ""). Invalid requests
// raise the user exception ::com::GardeVan::Protocol::GameException { int code; string reason; }.
// A client's "notice" servant gets the role's main-menu notes and the announcements pushed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace IceStub
{
    /// <summary>
    /// Sessions here never expire: SessionTimeout is only sent to the client at createSession,
    /// whereas a Glacier2 router destroys a session that stays idle past its timeout.
    /// </summary>
    public class GameServer
    {
        public const string ExceptionId = "::com::GardeVan::Protocol::GameException";
        public int Port;
        public long SessionTimeout = 60;
        public int SkillPointInterval = 300;
        public int MaxSkillPoint = 20;
        // Skill ids a summoned hero of a template starts with, at level 1; other templates get
        // template * 10 + 1.
        public Dictionary<int, int[]> HeroSkills = new Dictionary<int, int[]>();
        // Hero names by template; other templates are named Hero<template>.
        public Dictionary<int, string> HeroNames = new Dictionary<int, string>();
        // The hero templates a new role starts with.
        public List<int> FirstHeroes = new List<int>();

        TcpListener listener;
        Dictionary<string, Role> roles = new Dictionary<string, Role>();
        Dictionary<string, Conn> conns = new Dictionary<string, Conn>();

        class Hero
        {
            public string id;
            public int templateId;
            public short level = 1;
            public byte star = 1;
            public int qColor;
            public List<string> equips = new List<string>();
            public SortedDictionary<byte, string> attendants = new SortedDictionary<byte, string>();
            public SortedDictionary<int, int> skills = new SortedDictionary<int, int>();
            public SortedDictionary<int, int> relations = new SortedDictionary<int, int>();
        }

        class Item
        {
            public string id, templateId;
            public int iType, num;
        }

        class Role
        {
            public string id;
            public int level = 1, vip, yuanbao = 100, jinbi = 1000, skillPoint = 10, skillBuys, nextId;
            public long created = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), pointTime;
            public List<Hero> heroes = new List<Hero>();
            public List<Item> items = new List<Item>();
            // The faction copy: challenges left today, the last fight's result.
            public int copyChallenges = 3, lastWin, lastStar;
            // The line-up (hero id by position, 0-8 the grid) and its formation buff item; the
            // role's formation buff items.
            public SortedDictionary<int, string> lineUp = new SortedDictionary<int, string>();
            public string lineUpBuff;
            public List<FormationBuff> buffs = new List<FormationBuff>();
            // The main-menu notes (MajorMenu -> clear when opened); a new role has its welcome mail.
            public SortedDictionary<int, bool> notes = new SortedDictionary<int, bool> { { MailMenu, true } };
            // The PvE stages the role has records of, by stage id.
            public SortedDictionary<int, Stage> stages = new SortedDictionary<int, Stage>();
        }

        // A PvE stage of a chapter: the stars won and the challenges left today.
        class Stage
        {
            public int chapter, star, challenges = StageChallenges;
        }

        // The souls a star-up takes, by the current star (star_up_config's StarUp).
        static readonly int[] StarSouls = { 10, 20, 50, 100, 200, 0 };

        // A PvE stage's challenges a day.
        const int StageChallenges = 3;

        class FormationBuff
        {
            public string id, templateId;
            public int level, exp;
        }

        class Conn
        {
            public TcpClient tcp;
            public NetworkStream net;
            public string account;
            public HashSet<string> servants = new HashSet<string>();
            public int nextId;
        }

        class Refusal : System.Exception
        {
            public int code;
            public string typeId = ExceptionId;

            public Refusal(int code, string reason) : base(reason)
            {
                this.code = code;
            }
        }

        // Listens on 127.0.0.1; port 0 picks a free port, found in Port afterwards.
        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Thread t = new Thread(AcceptLoop);
            t.IsBackground = true;
            t.Start();
        }

        public void Stop()
        {
            listener.Stop();
            lock (conns)
            {
                foreach (Conn c in conns.Values.ToList())
                {
                    c.tcp.Close();
                }
            }
        }

        // Calls operation op on the client's servant name (and facet) of the account's session;
        // args writes the parameters. Returns false when the client has no such servant.
        public bool Push(string account, string name, string facet, string op, Action<Encoder> args)
        {
            Conn c;
            lock (conns)
            {
                if (!conns.TryGetValue(account, out c) || !c.servants.Contains(name + "#" + (facet ?? "")))
                {
                    return false;
                }
            }
            Encoder e = new Encoder();
            if (args != null)
            {
                args(e);
            }
            Wire.Send(c.net, Wire.Request, Wire.RequestBody(Interlocked.Increment(ref c.nextId), name, "", facet, op, e.ToArray()));
            return true;
        }

        // Drops the account's session; with close the connection goes too, otherwise the next refresh fails.
        public void Kick(string account, bool close)
        {
            Conn c;
            lock (conns)
            {
                if (!conns.TryGetValue(account, out c))
                {
                    return;
                }
                conns.Remove(account);
                c.account = null;
            }
            if (close)
            {
                Wire.Send(c.net, Wire.Close, new byte[0]);
                c.tcp.Close();
            }
        }

        void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    Conn c = new Conn { tcp = listener.AcceptTcpClient() };
                    c.net = c.tcp.GetStream();
                    Thread t = new Thread(() => Serve(c));
                    t.IsBackground = true;
                    t.Start();
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
                // Stop came before the loop's first accept.
            }
        }

        void Serve(Conn c)
        {
            try
            {
                Wire.Send(c.net, Wire.Validate, new byte[0]);
                while (true)
                {
                    byte type;
                    byte[] body = Wire.Read(c.net, out type);
                    if (body == null || type == Wire.Close)
                    {
                        break;
                    }
                    if (type == Wire.Request)
                    {
                        Request(c, new Decoder(body));
                    }
                }
            }
            catch (System.Exception)
            {
            }
            lock (conns)
            {
                if (c.account != null && conns.TryGetValue(c.account, out Conn cur) && cur == c)
                {
                    conns.Remove(c.account);
                }
            }
            c.tcp.Close();
        }

        void Request(Conn c, Decoder d)
        {
            int id;
            string[] r = Wire.ReadRequest(d, out id);
            d.StartEncaps();
            Encoder o = new Encoder();
            o.StartEncaps();
            byte status = 0;
            try
            {
                lock (roles)
                {
                    if (r[1] == "Glacier2" && r[0] == "router")
                    {
                        status = Router(c, r[3], d, o);
                    }
                    else if (r[1] == "role" && c.account != null && r[0] == c.account)
                    {
                        Role role = roles[c.account];
                        status = r[2] == "" ? RoleOp(role, r[3], o) : r[2] == "hero" ? HeroOp(role, r[3], d, o) : r[2] == "item" ? ItemOp(role, r[3], d, o) : r[2] == "faction" ? FactionOp(role, r[3], d, o) : (byte)3;
                    }
                    else
                    {
                        status = 2;
                    }
                }
            }
            catch (Refusal e)
            {
                status = 1;
                o = new Encoder();
                o.StartEncaps();
                o.StartException(e.typeId);
                if (e.typeId == ExceptionId)
                {
                    o.WriteInt(e.code);
                }
                o.WriteString(e.Message);
                o.EndException();
            }
            catch (NativeException e)
            {
                status = 5;
                o = new Encoder();
                o.WriteString(e.Name + ": " + e.Message);
            }
            if (id == 0)
            {
                return;
            }
            Encoder reply = new Encoder();
            reply.WriteInt(id);
            reply.WriteByte(status);
            if (status <= 1)
            {
                o.EndEncaps();
            }
            else if (status <= 4)
            {
                reply.WriteString(r[0]);
                reply.WriteString(r[1]);
                reply.WriteStringSeq(r[2].Length > 0 ? new string[] { r[2] } : new string[0]);
                reply.WriteString(r[3]);
                o = new Encoder();
            }
            reply.WriteBytes(o.ToArray());
            Wire.Send(c.net, Wire.Reply, reply.ToArray());
        }

        // The Glacier2 router part; its exceptions carry only a reason.
        byte Router(Conn c, string op, Decoder d, Encoder o)
        {
            switch (op)
            {
                case "createSession":
                    string account = d.ReadString();
                    string passwd = d.ReadString();
                    if (account.Length == 0 || passwd.Length == 0)
                    {
                        throw new Refusal(0, "account and password are required") { typeId = "::Glacier2::PermissionDeniedException" };
                    }
                    if (!roles.ContainsKey(account))
                    {
                        roles[account] = NewRole(account);
                    }
                    // A second createSession on a connection that already has a session just
                    // rebinds it here, and the same account on another connection replaces the
                    // first one's entry in conns; Glacier2 instead refuses a connection that
                    // already has a session with CannotCreateSessionException.
                    lock (conns)
                    {
                        conns[account] = c;
                    }
                    c.account = account;
                    o.WriteProxy(account, "role", "");
                    // Glacier2's createSession returns only the session proxy, and the client asks
                    // getSessionTimeout for the timeout; this stub writes the timeout as a long
                    // right after the proxy.
                    o.WriteLong(SessionTimeout);
                    return 0;
                case "refreshSession":
                    if (c.account == null)
                    {
                        // Glacier2 declares SessionNotExistException with no data members, but
                        // this stub still writes the reason string after its type id, because
                        // Request writes e.Message for every Refusal.
                        throw new Refusal(0, "no session") { typeId = "::Glacier2::SessionNotExistException" };
                    }
                    return 0;
                case "destroySession":
                    // With no session on the connection, Glacier2's destroySession throws
                    // SessionNotExistException; here Kick finds no entry for "" and the call
                    // succeeds.
                    Kick(c.account ?? "", false);
                    return 0;
                // addServant is not an operation of the Glacier2 Router interface: the client
                // names its servant and facet here so that Push can check them, whereas Glacier2
                // routes callbacks to any identity in the category that getCategoryForClient
                // returns.
                case "addServant":
                    string name = d.ReadString();
                    c.servants.Add(name + "#" + d.ReadString());
                    PushNotices(c, name);
                    return 0;
            }
            // Every other router operation, such as getClientProxy, addProxies,
            // getCategoryForClient or getSessionTimeout, gets operation-not-exist here, while
            // Glacier2 implements them all.
            return 4;
        }

        Role NewRole(string account)
        {
            Role role = new Role { id = account, pointTime = Now() };
            role.items.Add(new Item { id = "i1", templateId = "1001", num = 10 });
            role.items.Add(new Item { id = "i2", templateId = "2001", num = 3 });
            role.items.Add(new Item { id = "i3", templateId = "E100", num = 1, iType = 2 });
            role.items.Add(new Item { id = "i4", templateId = "E101", num = 1, iType = 2 });
            role.nextId = 4;
            // Souls of a hero the role lacks (prop s102, Zhang Fei's), enough to summon him.
            role.items.Add(new Item { id = "s1", templateId = "s102", num = 10 });
            // Souls of Guan Yu (prop s101), enough to raise him from star 1 to 5.
            role.items.Add(new Item { id = "s2", templateId = "s101", num = 370 });
            // The first heroes stand in the middle row, centre first; the first buff item goes with them.
            int[] middle = { 4, 3, 5 };
            foreach (int tmp in FirstHeroes)
            {
                Hero h = NewHero(role, tmp);
                if (role.lineUp.Count < middle.Length)
                {
                    role.lineUp[middle[role.lineUp.Count]] = h.id;
                }
            }
            role.buffs.Add(new FormationBuff { id = "fb1", templateId = "B1", level = 1, exp = 30 });
            role.lineUpBuff = "fb1";
            // The first stage of each chapter (normal 11, elite 21) is open, nothing cleared yet.
            role.stages[11] = new Stage { chapter = 1 };
            role.stages[21] = new Stage { chapter = 2 };
            return role;
        }

        // A hero of that template joins the role, its skills at level 1.
        Hero NewHero(Role role, int tmp)
        {
            Hero h = new Hero { id = "h" + (++role.nextId), templateId = tmp };
            int[] skills;
            if (!HeroSkills.TryGetValue(tmp, out skills))
            {
                skills = new int[] { tmp * 10 + 1 };
            }
            foreach (int s in skills)
            {
                h.skills[s] = 1;
            }
            role.heroes.Add(h);
            return h;
        }

        static long Now()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }

        byte RoleOp(Role role, string op, Encoder o)
        {
            switch (op)
            {
                case "getRoleView":
                    o.WriteString(role.id);
                    o.WriteString(role.id);
                    o.WriteByte(0);
                    // The head image, "head~frame"; none yet.
                    o.WriteString("");
                    o.WriteInt(role.level);
                    o.WriteInt(role.vip);
                    o.WriteInt(role.yuanbao);
                    o.WriteLong(role.created);
                    o.WriteLong(role.created);
                    o.WriteSize(0);
                    return 0;
                case "getHeros":
                    o.WriteSize(role.heroes.Count);
                    foreach (Hero h in role.heroes)
                    {
                        WriteHero(role, h, o);
                    }
                    return 0;
                case "getItems":
                    o.WriteSize(role.items.Count);
                    foreach (Item i in role.items)
                    {
                        WriteItem(i, i.num, o);
                    }
                    return 0;
                // FormationView: id, index, positions (index, hero id), buff item id, advanced type,
                // advanced levels, battle power (the fight values of its heroes, as in WriteHero).
                case "getFormations":
                    o.WriteSize(1);
                    o.WriteString("f1");
                    o.WriteInt(0);
                    o.WriteSize(role.lineUp.Count);
                    foreach (var p in role.lineUp)
                    {
                        o.WriteInt(p.Key);
                        o.WriteString(p.Value);
                    }
                    o.WriteString(role.lineUpBuff ?? "");
                    o.WriteInt(0);
                    o.WriteSize(0);
                    o.WriteInt(role.heroes.Where(h => role.lineUp.ContainsValue(h.id)).Sum(h => 130 * h.level * h.star));
                    return 0;
                // FormationBuffView: id, iType, level, num, templateId, exp, provideExp.
                case "getFormationBuffs":
                    o.WriteSize(role.buffs.Count);
                    foreach (FormationBuff b in role.buffs)
                    {
                        o.WriteString(b.id);
                        o.WriteEnum(1, 2);
                        o.WriteInt(b.level);
                        o.WriteInt(1);
                        o.WriteString(b.templateId);
                        o.WriteInt(b.exp);
                        o.WriteInt(0);
                    }
                    return 0;
                // BigCopyView per chapter: chapter id, resets today, its stages (CopyDetail: stage
                // id, stars, challenges left, challenges a day).
                case "getBigCopyViews":
                    var chapters = role.stages.GroupBy(p => p.Value.chapter).ToList();
                    o.WriteSize(chapters.Count);
                    foreach (var chapter in chapters)
                    {
                        o.WriteInt(chapter.Key);
                        o.WriteInt(0);
                        o.WriteSize(chapter.Count());
                        foreach (var p in chapter)
                        {
                            o.WriteInt(p.Key);
                            o.WriteInt(p.Value.star);
                            o.WriteInt(p.Value.challenges);
                            o.WriteInt(StageChallenges);
                        }
                    }
                    return 0;
            }
            return 4;
        }

        byte HeroOp(Role role, string op, Decoder d, Encoder o)
        {
            Hero h;
            Item item;
            switch (op)
            {
                // A summon takes the first star's souls (star_up_config's row 0).
                case "summonHero":
                    int tmp = d.ReadInt();
                    item = role.items.FirstOrDefault(x => x.templateId == "s" + tmp);
                    if (tmp <= 0 || role.heroes.Any(x => x.templateId == tmp) || item == null || item.num < StarSouls[0])
                    {
                        throw new Refusal(1, "cannot summon hero " + tmp);
                    }
                    Take(role, item, StarSouls[0]);
                    PushItem(role, item);
                    WriteHero(role, NewHero(role, tmp), o);
                    return 0;
                case "setHeroEquip":
                    h = GetHero(role, d.ReadString());
                    item = GetItem(role, d.ReadString());
                    if (item.iType != 2 || role.heroes.Any(x => x.equips.Contains(item.id)) || h.equips.Count >= 7)
                    {
                        throw new Refusal(3, "cannot equip " + item.id);
                    }
                    h.equips.Add(item.id);
                    return 0;
                case "removeHeroEquip":
                    h = GetHero(role, d.ReadString());
                    if (!h.equips.Remove(d.ReadString()))
                    {
                        throw new Refusal(3, "equip is not on the hero");
                    }
                    return 0;
                case "heroStarUp":
                    h = GetHero(role, d.ReadString());
                    if (h.star >= 5)
                    {
                        throw new Refusal(4, "star is at its top");
                    }
                    // The star's souls, as star_up_config counts them by the current star.
                    item = role.items.FirstOrDefault(x => x.templateId == "s" + h.templateId);
                    if (item == null || item.num < StarSouls[h.star])
                    {
                        throw new Refusal(4, "not enough souls for star " + (h.star + 1));
                    }
                    Pay(role, h.star * 100, 0);
                    Take(role, item, StarSouls[h.star]);
                    PushItem(role, item);
                    h.star++;
                    return 0;
                case "heroColorUp":
                    h = GetHero(role, d.ReadString());
                    // Ingot Pouches, from as many stacks as it takes; the reply lists each stack
                    // used.
                    List<Item> pouches = role.items.Where(x => x.templateId == "1001").ToList();
                    int need = (h.qColor + 1) * 2;
                    if (h.qColor >= 4 || pouches.Sum(x => x.num) < need)
                    {
                        throw new Refusal(4, "cannot raise the colour");
                    }
                    h.qColor++;
                    List<KeyValuePair<Item, int>> used = new List<KeyValuePair<Item, int>>();
                    for (int i = 0; need > 0; i++)
                    {
                        used.Add(new KeyValuePair<Item, int>(pouches[i], Math.Min(need, pouches[i].num)));
                        need -= used[i].Value;
                    }
                    o.WriteSize(used.Count);
                    foreach (KeyValuePair<Item, int> u in used)
                    {
                        Take(role, u.Key, u.Value);
                        WriteItem(u.Key, u.Value, o);
                    }
                    return 0;
                case "setHeroAttendant":
                    h = GetHero(role, d.ReadString());
                    byte pos = d.ReadByte();
                    Hero a = GetHero(role, d.ReadString());
                    if (a == h || pos >= 6 || h.attendants.ContainsKey(pos) || role.heroes.Any(x => x.attendants.ContainsValue(a.id)))
                    {
                        throw new Refusal(5, "cannot set attendant");
                    }
                    h.attendants[pos] = a.id;
                    return 0;
                case "resetAttendant":
                    h = GetHero(role, d.ReadString());
                    pos = d.ReadByte();
                    if (!h.attendants.Remove(pos))
                    {
                        throw new Refusal(5, "no attendant at " + pos);
                    }
                    o.WriteByte(pos);
                    o.WriteString("");
                    return 0;
                case "getSkillPointInterval":
                    o.WriteInt(SkillPointInterval);
                    return 0;
                case "getHeroSkillView":
                    Regen(role);
                    o.WriteInt(role.skillPoint);
                    o.WriteInt(role.skillPoint >= MaxSkillPoint ? 0 : (int)(SkillPointInterval - (Now() - role.pointTime) / 1000));
                    o.WriteInt(role.skillBuys);
                    return 0;
                case "heroSkillLevelUp":
                    h = GetHero(role, d.ReadString());
                    int skill = d.ReadInt();
                    int up = d.ReadInt();
                    Regen(role);
                    if (!h.skills.ContainsKey(skill) || up <= 0 || role.skillPoint < up)
                    {
                        throw new Refusal(6, "cannot level up skill " + skill);
                    }
                    // Each level gained costs ten ingots per level reached.
                    int cost = 0;
                    for (int k = 1; k <= up; k++)
                    {
                        cost += (h.skills[skill] + k) * 10;
                    }
                    Pay(role, 0, cost);
                    role.skillPoint -= up;
                    h.skills[skill] += up;
                    return 0;
                case "buyHeroSkillPoint":
                    // The points regrown so far count before the bought ones.
                    Regen(role);
                    Pay(role, 0, 20);
                    role.skillPoint += 10;
                    role.skillBuys++;
                    PushYuanbao(role);
                    return 0;
                case "activeHeroRelation":
                    h = GetHero(role, d.ReadString());
                    int rel = d.ReadInt();
                    int level = d.ReadInt();
                    int cur;
                    h.relations.TryGetValue(rel, out cur);
                    if (level != cur + 1)
                    {
                        throw new Refusal(7, "relation " + rel + " is at level " + cur);
                    }
                    h.relations[rel] = level;
                    return 0;
            }
            return 4;
        }

        byte ItemOp(Role role, string op, Decoder d, Encoder o)
        {
            switch (op)
            {
                // Souls (the s props) are neither sold nor used: they go to star-ups and summons.
                case "sale":
                    Item item = GetItem(role, d.ReadString());
                    int count = d.ReadInt();
                    if (item.templateId.StartsWith("s"))
                    {
                        throw new Refusal(8, "item " + item.id + " cannot be sold");
                    }
                    Take(role, item, count);
                    role.jinbi += count * 10;
                    PushItem(role, item);
                    return 0;
                case "useItem":
                    item = GetItem(role, d.ReadString());
                    count = d.ReadInt();
                    d.ReadString();
                    if (item.iType != 0 || item.templateId.StartsWith("2") || item.templateId.StartsWith("s"))
                    {
                        throw new Refusal(8, "item " + item.id + " cannot be used");
                    }
                    Take(role, item, count);
                    // A used prop gives ten ingots each.
                    role.yuanbao += count * 10;
                    PushItem(role, item);
                    PushYuanbao(role);
                    return 0;
                case "useChestItem":
                    item = GetItem(role, d.ReadString());
                    count = d.ReadInt();
                    if (!item.templateId.StartsWith("2"))
                    {
                        throw new Refusal(8, "item " + item.id + " is not a chest");
                    }
                    Take(role, item, count);
                    PushItem(role, item);
                    // A use drops five of prop 1001 a chest and one equip E100, as new stacks.
                    Item reward = new Item { id = "i" + (++role.nextId), templateId = "1001", num = count * 5 };
                    Item equip = new Item { id = "i" + (++role.nextId), templateId = "E100", num = 1, iType = 2 };
                    role.items.Add(reward);
                    role.items.Add(equip);
                    o.WriteSize(2);
                    WriteItem(reward, reward.num, o);
                    WriteItem(equip, 1, o);
                    return 0;
            }
            return 4;
        }

        // The faction copy: three challenges a day; the last fight's result comes back as its movie.
        byte FactionOp(Role role, string op, Decoder d, Encoder o)
        {
            switch (op)
            {
                case "beginChallenge":
                    if (role.copyChallenges <= 0)
                    {
                        throw new Refusal(9, "no faction challenges left today");
                    }
                    return 0;
                case "endChallenge":
                    // The monsters' HP (template, HP) is read past; no request asks for it.
                    int n = d.ReadSize();
                    for (int i = 0; i < n; i++)
                    {
                        d.ReadInt();
                        d.ReadInt();
                    }
                    role.lastWin = d.ReadBool() ? 1 : 0;
                    d.ReadBool();
                    role.lastStar = d.ReadInt();
                    role.copyChallenges--;
                    return 0;
                case "getRivalFormation":
                    Role rival;
                    if (!roles.TryGetValue(d.ReadString(), out rival))
                    {
                        throw new Refusal(2, "no such role");
                    }
                    o.WriteInt(rival.heroes.Sum(h => h.level * 100));
                    return 0;
                case "getBattleMovie":
                    d.ReadInt();
                    d.ReadInt();
                    d.ReadBool();
                    d.ReadBool();
                    o.WriteInt(role.lastWin);
                    o.WriteInt(role.lastStar);
                    o.WriteInt(role.lastWin);
                    o.WriteSize(0);
                    o.WriteSize(0);
                    return 0;
            }
            return 4;
        }

        // Tells the client's item observer the item's new count (0: gone).
        void PushItem(Role role, Item item)
        {
            Push(role.id, "observer", "item", "itemsChanged", e =>
            {
                e.WriteSize(1);
                WriteItem(item, item.num, e);
            });
        }

        // Tells the client's observer the role's new ingots.
        void PushYuanbao(Role role)
        {
            Push(role.id, "observer", "", "yuanbaoChanged", e => e.WriteInt(role.yuanbao));
        }

        Hero GetHero(Role role, string id)
        {
            Hero h = role.heroes.FirstOrDefault(x => x.id == id);
            if (h == null)
            {
                throw new Refusal(2, "no hero " + id);
            }
            return h;
        }

        Item GetItem(Role role, string id)
        {
            Item i = role.items.FirstOrDefault(x => x.id == id);
            if (i == null)
            {
                throw new Refusal(2, "no item " + id);
            }
            return i;
        }

        void Take(Role role, Item item, int count)
        {
            if (count <= 0 || count > item.num)
            {
                throw new Refusal(8, (count <= 0 ? "no count of item " : "not enough of item ") + item.id);
            }
            item.num -= count;
            if (item.num == 0)
            {
                role.items.Remove(item);
            }
        }

        void Pay(Role role, int jinbi, int yuanbao)
        {
            if (role.jinbi < jinbi || role.yuanbao < yuanbao)
            {
                throw new Refusal(9, "not enough money");
            }
            role.jinbi -= jinbi;
            role.yuanbao -= yuanbao;
        }

        // One skill point comes back every SkillPointInterval seconds, up to MaxSkillPoint.
        void Regen(Role role)
        {
            long n = (Now() - role.pointTime) / (SkillPointInterval * 1000L);
            role.pointTime += n * SkillPointInterval * 1000L;
            if (role.skillPoint < MaxSkillPoint)
            {
                role.skillPoint = (int)Math.Min(MaxSkillPoint, role.skillPoint + n);
            }
            if (role.skillPoint >= MaxSkillPoint)
            {
                role.pointTime = Now();
            }
        }

        // ItemView: id, iType (enum, max 2), templateId, num, extendsProperty.
        static void WriteItem(Item i, int num, Encoder o)
        {
            o.WriteString(i.id);
            o.WriteEnum(i.iType, 2);
            o.WriteString(i.templateId);
            o.WriteInt(num);
            o.WriteString("");
        }

        // HeroView, in the field order of the protocol view.
        void WriteHero(Role role, Hero h, Encoder o)
        {
            int hp = 100 * h.level * h.star, attack = 20 * h.level * h.star, defense = 10 * h.level * h.star;
            o.WriteString(h.id);
            o.WriteInt(h.templateId);
            o.WriteString(HeroNames.TryGetValue(h.templateId, out string name) ? name : "Hero" + h.templateId);
            o.WriteInt(hp + attack + defense);
            o.WriteShort(h.level);
            o.WriteByte(h.star);
            o.WriteInt(0);
            o.WriteInt(h.qColor);
            o.WriteByte(0);
            o.WriteInt(0);
            o.WriteInt(100 * h.level);
            o.WriteFloat(1.5f);
            o.WriteFloat(1.2f);
            o.WriteFloat(1.0f);
            o.WriteByte((byte)(h.qColor * 10));
            o.WriteSize(3);
            foreach (var p in new[] { ("hp", hp, 1.5f), ("power", attack, 1.2f), ("armor", defense, 1.0f) })
            {
                o.WriteString(p.Item1);
                o.WriteInt(p.Item2);
                o.WriteFloat(p.Item3);
            }
            o.WriteStringSeq(h.equips);
            o.WriteSize(0);
            WritePairs(h.relations, o);
            o.WriteSize(h.attendants.Count);
            foreach (var a in h.attendants)
            {
                o.WriteByte(a.Key);
                o.WriteString(a.Value);
            }
            o.WriteEnum(role.heroes.Any(x => x.attendants.ContainsValue(h.id)) ? 3 : 2, 4);
            WritePairs(h.skills, o);
            o.WriteBool(false);
            o.WriteByte(0);
            o.WriteInt(0);
        }

        static void WritePairs(SortedDictionary<int, int> pairs, Encoder o)
        {
            o.WriteSize(pairs.Count);
            foreach (var p in pairs)
            {
                o.WriteInt(p.Key);
                o.WriteInt(p.Value);
            }
        }

        // The client's servant that takes notices, and the MajorMenu number of the mail menu.
        const string NoticeServant = "notice";
        const int MailMenu = 3;
        // The marquee's announcements, pushed to each client that registers the notice servant.
        List<string> Announcements = new List<string> { "Server maintenance tonight at 02:00." };

        // Pushes the role's main-menu notes and the announcements once the client registers its
        // notice servant.
        void PushNotices(Conn c, string servant)
        {
            Role role;
            if (servant != NoticeServant || c.account == null || !roles.TryGetValue(c.account, out role))
            {
                return;
            }
            Push(c.account, servant, "", "redPointNotes", e =>
            {
                e.WriteSize(role.notes.Count);
                foreach (KeyValuePair<int, bool> note in role.notes)
                {
                    e.WriteEnum(note.Key, 32);
                    e.WriteBool(note.Value);
                }
            });
            foreach (string text in Announcements)
            {
                Push(c.account, servant, "", "announce", e => e.WriteString(text));
            }
        }
    }
}
