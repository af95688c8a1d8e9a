// Stand-in for the CRM's mobile REST API, which can't be had here. It serves what
// SyraVex.Service.OutlookAddinService calls, in the shapes of SyraVex.Model, seeded from
// crm-data.json and keeping in memory whatever it is sent.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;
using Person = CrmServer.Store.Person;

namespace CrmServer
{
    public class Server : IDisposable
    {
        class HttpError : Exception
        {
            public readonly int Status;
            public HttpError(int status, string message) : base(message) { Status = status; }
        }

        class Session { public long UserId; public string Refresh; public DateTime Expires; }

        // Request bodies that are not records.
        class LoginReq { public string emailId, password; }
        class RefreshReq { public string refreshToken, userId; }
        class LogoutReq { public string emailId, refreshToken; }
        class SearchReq { public SearchParam searchParam; }
        class SearchParam { public List<string> listOfEmailIds; public string emailUniqueID; }

        // Operation to the type of its JSON body (null: none); the others need an access token.
        static readonly Dictionary<string, Type> Ops = new Dictionary<string, Type>
        {
            { "authenticateUser", typeof(LoginReq) }, { "refreshToken", typeof(RefreshReq) }, { "logout", typeof(LogoutReq) },
            { "getMasterData", null }, { "searchEmailIds", typeof(SearchReq) }, { "addActivity", typeof(Store.Activity) },
            { "savePlugInContact", typeof(Person) }, { "savePlugInLead", typeof(Person) }, { "getAccountListByUser", null }
        };

        static JavaScriptSerializer Json() { return new JavaScriptSerializer { MaxJsonLength = int.MaxValue }; }
        readonly TimeSpan lifetime;
        readonly Dictionary<string, Session> accessTokens = new Dictionary<string, Session>();
        readonly Dictionary<string, long> refreshTokens = new Dictionary<string, long>();
        HttpListener listener;

        /// <summary>Everything the server holds; lock on it to read it while requests run.</summary>
        public Store Data { get; private set; }

        /// <summary>Where each request is logged (one line); null for none.</summary>
        public TextWriter Log { get; set; }

        /// <summary>crm-data.json next to this assembly (the build copies it there).</summary>
        public static string DefaultDataFile
        {
            get { return Path.Combine(Path.GetDirectoryName(new Uri(typeof(Server).Assembly.CodeBase).LocalPath), "crm-data.json"); }
        }

        public Server(string dataFile, TimeSpan accessTokenLifetime)
        {
            Data = Json().Deserialize<Store>(File.ReadAllText(dataFile));
            lifetime = accessTokenLifetime;
        }

        /// <summary>Listens on http://127.0.0.1:PORT/ and handles requests on background threads.</summary>
        public void Start(int port)
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            var l = listener;
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext ctx;
                    try { ctx = l.GetContext(); } catch { return; }
                    ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            if (listener == null) return;
            try { listener.Close(); } catch { }
            listener = null;
        }

        public void Dispose() { Stop(); }

        void Handle(HttpListenerContext ctx)
        {
            int status = 200;
            object reply;
            string op = ctx.Request.Url.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).LastOrDefault() ?? "";
            try
            {
                Type type;
                if (!Ops.TryGetValue(op, out type)) throw new HttpError(404, "Unknown operation '" + op + "'");
                Store.User user = null;
                bool open = op == "authenticateUser" || op == "refreshToken" || op == "logout";
                if (!open) lock (Data) user = Authorize(ctx.Request);
                object arg = null;
                if (type != null)
                {
                    // Parsed outside the lock: a mail with large attachments takes seconds.
                    string body;
                    using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
                    if (string.IsNullOrWhiteSpace(body)) throw new HttpError(400, "A JSON body is required");
                    try { arg = Json().Deserialize(body, type); }
                    catch (Exception e) { throw new HttpError(400, "Bad JSON body: " + e.Message); }
                    if (arg == null) throw new HttpError(400, "A JSON object is required");
                }
                lock (Data) reply = Dispatch(op, user, arg, ctx.Request.Headers["dsmid"]);
            }
            catch (HttpError e) { status = e.Status; reply = Fail(e.Message, status); }
            catch (Exception e) { status = 500; reply = Fail("Server error: " + e.Message, 500); }
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(Json().Serialize(reply));
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "application/json; charset=utf-8";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
            catch { try { ctx.Response.Abort(); } catch { } }
            var log = Log;
            if (log != null) lock (log) log.WriteLine(ctx.Request.HttpMethod + " /" + op + " -> " + status);
        }

        /// <summary>Body of an HTTP error; "false" as text binds to both the bool and the string success of the models.</summary>
        static object Fail(string message, int status)
        {
            return new { success = "false", message, statusCode = status.ToString() };
        }

        object Dispatch(string op, Store.User u, object arg, string dsmid)
        {
            switch (op)
            {
                case "authenticateUser": return Login((LoginReq)arg);
                case "refreshToken": return Refresh((RefreshReq)arg, dsmid);
                case "logout": return Logout((LogoutReq)arg);
                case "getMasterData": return MasterData();
                case "searchEmailIds": return Search(u, (SearchReq)arg);
                case "addActivity": return AddActivity(u, (Store.Activity)arg);
                case "savePlugInContact": return SaveContact(u, (Person)arg);
                case "savePlugInLead": return SaveLead(u, (Person)arg);
                default: return AccountList(u);
            }
        }

        // ---- sessions ----

        static string NewToken() { return Guid.NewGuid().ToString("N"); }

        string NewAccessToken(long userId, string refresh)
        {
            string token = NewToken();
            accessTokens[token] = new Session { UserId = userId, Refresh = refresh, Expires = DateTime.UtcNow + lifetime };
            return token;
        }

        Store.User UserById(long id) { return Data.users.FirstOrDefault(u => u.id == id); }

        /// <summary>The user of the request's live access token (header authorization: bearer TOKEN), else 401.</summary>
        Store.User Authorize(HttpListenerRequest req)
        {
            string auth = (req.Headers["authorization"] ?? "").Trim();
            if (auth.StartsWith("bearer ", StringComparison.OrdinalIgnoreCase)) auth = auth.Substring(7).Trim();
            Session s;
            if (!accessTokens.TryGetValue(auth, out s)) throw new HttpError(401, "Unknown access token");
            if (s.Expires <= DateTime.UtcNow)
            {
                accessTokens.Remove(auth);
                throw new HttpError(401, "Access token has expired");
            }
            var user = UserById(s.UserId);
            string dsmid = req.Headers["dsmid"];
            if (!string.IsNullOrEmpty(dsmid) && dsmid != user.dsmId) throw new HttpError(401, "dsmid does not match the access token");
            return user;
        }

        object Login(LoginReq r)
        {
            var u = Data.users.FirstOrDefault(x => string.Equals(x.emailId, (r.emailId ?? "").Trim(), StringComparison.OrdinalIgnoreCase) && x.password == r.password);
            if (u == null) return new { success = "false", statusCode = "401", message = "Invalid e-mail or password" };
            string refresh = NewToken();
            refreshTokens[refresh] = u.id;
            string access = NewAccessToken(u.id, refresh);
            var modules = new Dictionary<string, object>();
            foreach (var m in new[] { "Contact", "Lead", "Opportunity" }) modules[m] = new { moduleAccess = Can(u, m) };
            return new
            {
                success = "true", statusCode = "200", message = "Login successful",
                Data = new
                {
                    serviceAccessParameter = new
                    {
                        userId = u.id, access_token = access, refresh_token = refresh, token_type = "bearer",
                        dsmId = u.dsmId, emailId = u.emailId, firstName = u.firstName, lastName = u.lastName
                    },
                    appModuleMap = modules, refreshToken = refresh, dsmId = u.dsmId
                }
            };
        }

        object Refresh(RefreshReq r, string dsmid)
        {
            long uid;
            if (r.refreshToken == null || !refreshTokens.TryGetValue(r.refreshToken, out uid)
                || (!string.IsNullOrEmpty(r.userId) && r.userId.Trim() != uid.ToString())
                || (!string.IsNullOrEmpty(dsmid) && dsmid != UserById(uid).dsmId))
                return new { success = "false", statusCode = 401, message = "Session has ended, log in again" };
            return new
            {
                success = "true", statusCode = 200, message = "Access token refreshed",
                Data = new { accessToken = NewAccessToken(uid, r.refreshToken), refreshToken = r.refreshToken }
            };
        }

        /// <summary>Ends the refresh token and its access tokens. Needs no live access token: the add-in
        /// logs out after its session has expired too.</summary>
        object Logout(LogoutReq r)
        {
            long uid;
            if (r.refreshToken == null || !refreshTokens.TryGetValue(r.refreshToken, out uid)
                || (!string.IsNullOrEmpty(r.emailId) && !string.Equals(r.emailId.Trim(), UserById(uid).emailId, StringComparison.OrdinalIgnoreCase)))
                return new { success = false, message = "No session for this refresh token" };
            refreshTokens.Remove(r.refreshToken);
            foreach (var t in accessTokens.Where(p => p.Value.Refresh == r.refreshToken).Select(p => p.Key).ToList()) accessTokens.Remove(t);
            return new { success = true, message = "Logged out" };
        }

        // ---- visibility ----

        static bool Can(Store.User u, string module)
        {
            bool b;
            return u.moduleAccess != null && u.moduleAccess.TryGetValue(module, out b) && b;
        }

        /// <summary>Whether u sees the record; perm is null for its owner, else the shared permission.</summary>
        static bool Sees(Person p, Store.User u, out int? perm)
        {
            perm = null;
            if (p.ownerId == u.id) return true;
            int v;
            if (p.sharedWith != null && p.sharedWith.TryGetValue(u.id.ToString(), out v)) { perm = v; return true; }
            return false;
        }

        /// <summary>An account is seen by its owner and by whoever sees one of its contacts (with the best of their permissions).</summary>
        bool SeesAccount(Store.Account a, Store.User u, out int? perm)
        {
            perm = null;
            if (a.ownerId == u.id) return true;
            bool seen = false;
            foreach (var c in Data.contacts.Where(c => c.accountId == a.id))
            {
                int? p;
                if (!Sees(c, u, out p)) continue;
                if (!seen || p == null || (perm != null && p > perm)) perm = p;
                seen = true;
            }
            return seen;
        }

        static bool MayWrite(int? perm) { return perm == null || perm > 0; }

        // ---- data ----

        object MasterData()
        {
            return new { success = true, message = "", Data = new { total = Data.masterData.Count, masterList = Data.masterData } };
        }

        object AccountList(Store.User u)
        {
            var list = Data.accounts.Where(a => a.ownerId == u.id).Select(a => new { pickListValId = a.id, pickListVal = a.name }).ToList();
            return new { success = "true", statusCode = "200", message = "", Data = list };
        }

        static object F(string name, object value)
        {
            return new { fieldName = name, defaultValue = value == null ? "" : Convert.ToString(value, CultureInfo.InvariantCulture) };
        }

        string Text(int masterId)
        {
            var m = Data.masterData.FirstOrDefault(x => x.masterDataId == masterId);
            return m == null ? "" : m.masterDataValue;
        }

        string UserName(long id) { var u = UserById(id); return u == null ? "" : u.firstName + " " + u.lastName; }

        bool Logged(string module, long id, string emailUniqueID)
        {
            return Data.activities.Any(a => a.moduleName == module && a.moduleId == id && a.emailUniqueID == emailUniqueID);
        }

        object Search(Store.User u, SearchReq r)
        {
            var p = r.searchParam ?? new SearchParam();
            var sent = (p.listOfEmailIds ?? new List<string>()).Where(e => e != null).ToList();
            var wanted = new HashSet<string>(sent.Select(e => e.Trim()), StringComparer.OrdinalIgnoreCase);
            var found = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            string mail = p.emailUniqueID ?? "";
            int? perm;

            var contacts = new List<object>();
            foreach (var c in Data.contacts)
            {
                if (!Can(u, "Contact") || c.emailId == null || !wanted.Contains(c.emailId) || !Sees(c, u, out perm)) continue;
                found.Add(c.emailId);
                var acc = Data.accounts.FirstOrDefault(a => a.id == c.accountId);
                var opps = !Can(u, "Opportunity") ? new object[0] : Data.opportunities.Where(o => o.contactId == c.id).Select(o => (object)new
                {
                    crmFieldVOMap = new
                    {
                        opportunityID = F("opportunityID", o.id), opportunityName = F("opportunityName", o.name), stage = F("stage", o.stage),
                        ammount = F("ammount", o.amount), closingDate = F("closingDate", o.closingDate), accountName = F("accountName", acc == null ? "" : acc.name),
                        opportunityOwner = F("opportunityOwner", UserName(c.ownerId)),
                        activityExistForOpp = F("activityExistForOpp", Logged("Opportunity", o.id, mail) ? "true" : "false")
                    },
                    sharingPermission = perm
                }).ToArray();
                contacts.Add(new
                {
                    basicDetails = new
                    {
                        contactID = F("contactID", c.id), firstName = F("firstName", c.firstName), lastName = F("lastName", c.lastName),
                        email = F("email", c.emailId), phone = F("phone", c.phone), mobile = F("mobile", c.mobile),
                        accountId = F("accountId", acc == null ? "" : acc.id.ToString()), accountName = F("accountName", acc == null ? "" : acc.name),
                        contactOwner = F("contactOwner", UserName(c.ownerId)), createdDate = F("createdDate", c.createdDate)
                    },
                    opportunityList = opps,
                    sharingPermission = perm,
                    activityExistForContact = Logged("Contact", c.id, mail),
                    activityExistForAccount = acc != null && Logged("Account", acc.id, mail),
                    activityExistForLead = false
                });
            }

            var leads = new List<object>();
            foreach (var l in Data.leads)
            {
                if (!Can(u, "Lead") || l.emailId == null || !wanted.Contains(l.emailId) || !Sees(l, u, out perm)) continue;
                found.Add(l.emailId);
                leads.Add(new
                {
                    basicDetails = new
                    {
                        leadID = F("leadID", l.id), firstName = F("firstName", l.firstName), lastName = F("lastName", l.lastName),
                        email = F("email", l.emailId), phone = F("phone", l.phone), mobile = F("mobile", l.mobile),
                        company = F("company", l.company), leadStatus = F("leadStatus", Text(l.leadStatus)),
                        leadOwner = F("leadOwner", UserName(l.ownerId)), createdDate = F("createdDate", l.createdDate)
                    },
                    opportunityList = new object[0],
                    sharingPermission = perm,
                    activityExistForLead = Logged("Lead", l.id, mail),
                    activityExistForContact = false,
                    activityExistForAccount = false
                });
            }

            return new
            {
                success = "true", statusCode = "200", message = "",
                Data = new { remainingEmailIds = sent.Where(e => !found.Contains(e.Trim())).ToList(), contactList = contacts, leadList = leads }
            };
        }

        object AddActivity(Store.User u, Store.Activity a)
        {
            string module = new[] { "Contact", "Lead", "Account", "Opportunity" }.FirstOrDefault(m => string.Equals(m, (a.moduleName ?? "").Trim(), StringComparison.OrdinalIgnoreCase));
            if (module == null) return new { success = false, message = "Unknown module '" + a.moduleName + "'" };
            string access = module == "Account" ? "Contact" : module;
            if (!Can(u, access)) return new { success = false, message = "No access to the " + access + " module" };
            long id = a.moduleId ?? 0;
            string name = null;
            int? perm = null;
            bool seen = false;
            if (module == "Contact" || module == "Lead")
            {
                var p = (module == "Contact" ? Data.contacts : Data.leads).FirstOrDefault(x => x.id == id);
                if (p != null && Sees(p, u, out perm)) { seen = true; name = p.Name; }
            }
            else if (module == "Account")
            {
                var acc = Data.accounts.FirstOrDefault(x => x.id == id);
                if (acc != null && SeesAccount(acc, u, out perm)) { seen = true; name = acc.name; }
            }
            else
            {
                var o = Data.opportunities.FirstOrDefault(x => x.id == id);
                var c = o == null ? null : Data.contacts.FirstOrDefault(x => x.id == o.contactId);
                if (c != null && Sees(c, u, out perm)) { seen = true; name = o.name; }
            }
            if (!seen) return new { success = false, message = module + " " + id + " not found" };
            if (!MayWrite(perm)) return new { success = false, message = "No rights to add an activity to " + module + " " + name };
            a.moduleName = module;
            a.id = Data.activities.Count == 0 ? 1 : Data.activities.Max(x => x.id) + 1;
            a.loggedBy = u.id;
            Data.activities.Add(a);
            return new { success = true, message = "Activity added to " + module + " " + name, Data = new { activityID = a.id } };
        }

        /// <summary>Common checks of a new contact or lead; null if it may be saved.</summary>
        string Refuse(Store.User u, Person p, string module, List<Person> list)
        {
            if (!Can(u, module)) return "No access to the " + module + " module";
            p.firstName = (p.firstName ?? "").Trim();
            p.lastName = (p.lastName ?? "").Trim();
            p.emailId = (p.emailId ?? "").Trim();
            if (p.firstName == "" || p.lastName == "") return "First name and last name are required";
            if (p.emailId != "" && list.Any(x => string.Equals(x.emailId, p.emailId, StringComparison.OrdinalIgnoreCase)))
                return "A " + module.ToLower() + " with e-mail " + p.emailId + " already exists";
            return null;
        }

        void Add(Store.User u, Person p, List<Person> list)
        {
            p.id = list.Count == 0 ? 1 : list.Max(x => x.id) + 1;
            p.ownerId = u.id;
            p.sharedWith = null;
            p.createdDate = DateTime.Now.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture);
            list.Add(p);
        }

        object SaveContact(Store.User u, Person p)
        {
            string why = Refuse(u, p, "Contact", Data.contacts);
            int? perm;
            if (why == null && p.accountId != 0)
            {
                var acc = Data.accounts.FirstOrDefault(a => a.id == p.accountId);
                if (acc == null || !SeesAccount(acc, u, out perm)) why = "Account " + p.accountId + " not found";
                else if (!MayWrite(perm)) why = "No rights to add a contact to account " + acc.name;
            }
            if (why != null) return new { success = false, message = why };
            p.company = null;
            p.leadStatus = 0;
            Add(u, p, Data.contacts);
            return new { success = true, message = "Contact " + p.Name + " saved", Data = new { contactID = p.id } };
        }

        object SaveLead(Store.User u, Person p)
        {
            string why = Refuse(u, p, "Lead", Data.leads);
            if (why == null && !Data.masterData.Any(m => m.masterDataType == "leadStatus" && m.masterDataId == p.leadStatus))
                why = "Unknown lead status " + p.leadStatus;
            if (why != null) return new { success = false, message = why };
            p.accountId = 0;
            Add(u, p, Data.leads);
            return new { success = true, message = "Lead " + p.Name + " saved", Data = new { leadID = p.id } };
        }
    }
}
