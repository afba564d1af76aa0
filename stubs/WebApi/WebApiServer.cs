// Stand-in for the product's web API server (which cannot be had here). It listens on this
// machine and answers POSTs of JSON under <url>api/:
//   Login {LoginName}: a token for a login of USER_MSTR ({Token}, empty for an unknown login);
//   CustomProperties/ManageObjectCustomProperty {Token, classObjectLinkMaster[]}: for each
//     REMOVE_CLASS link, the values of the class's characteristics are deleted from the objects
//     (OBJECT_ID/OBJECT_TYPE -1: all) whose level no longer has the class.
// A request with an unknown or expired token is not carried out and gets {Token: ""}.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;
using Npgsql;

namespace WebApi
{
    public sealed class WebApiServer : IDisposable
    {
        private const int RemoveClass = 2;   // Enumerators.OperationType.REMOVE_CLASS
        private readonly HttpListener listener = new HttpListener();
        private readonly string connection;
        private readonly TimeSpan tokenLifetime;
        private readonly Dictionary<string, DateTime> tokens = new Dictionary<string, DateTime>();
        private readonly JavaScriptSerializer json = new JavaScriptSerializer();
        private Thread worker;

        public WebApiServer(string url, string connectionString, TimeSpan tokenLifetime)
        {
            listener.Prefixes.Add(url.EndsWith("/") ? url : url + "/");
            connection = connectionString;
            this.tokenLifetime = tokenLifetime;
        }

        public static int Main(string[] args)
        {
            string url = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["WebApiUrl"];
            string conn = args.Length > 1 ? args[1] : ConfigurationManager.AppSettings["ConnectionString"];
            using (var server = new WebApiServer(url, conn, TimeSpan.FromMinutes(20)))
            {
                server.Start();
                Console.WriteLine("web API stand-in listening on " + url);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }

        public void Start()
        {
            listener.Start();
            worker = new Thread(Serve) { IsBackground = true, Name = "WebApi" };
            worker.Start();
        }

        public void Dispose()
        {
            if (listener.IsListening) listener.Stop();
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }   // stopped
                Answer(context);
            }
        }

        private void Answer(HttpListenerContext context)
        {
            int status = 200;
            object answer;
            try
            {
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                var request = json.Deserialize<Dictionary<string, object>>(body) ?? new Dictionary<string, object>();
                switch (context.Request.Url.AbsolutePath.TrimEnd('/').ToLowerInvariant())
                {
                    case "/api/login": answer = new { Token = Login(Text(request, "LoginName")) }; break;
                    case "/api/customproperties/manageobjectcustomproperty": answer = new { Token = ManageObjectCustomProperty(request) }; break;
                    default: status = 404; answer = new { Message = "No such method." }; break;
                }
            }
            catch (Exception ex)
            {
                status = 500;
                answer = new { Message = ex.Message };
            }
            byte[] bytes = Encoding.UTF8.GetBytes(json.Serialize(answer));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static string Text(Dictionary<string, object> o, string key) => o.TryGetValue(key, out object v) ? Convert.ToString(v) : "";
        private static int Number(Dictionary<string, object> o, string key) => o.TryGetValue(key, out object v) ? Convert.ToInt32(v) : -1;

        private string Login(string login)
        {
            using (var con = Open())
            using (var cmd = new NpgsqlCommand("SELECT count(*) FROM USER_MSTR WHERE LOGIN_NAME = @login::citext", con))
            {
                cmd.Parameters.AddWithValue("login", login);
                if (Convert.ToInt32(cmd.ExecuteScalar()) == 0) return "";
            }
            string token = Guid.NewGuid().ToString("N");
            lock (tokens) tokens[token] = DateTime.UtcNow;
            return token;
        }

        private bool Valid(string token)
        {
            lock (tokens)
                return token.Length > 0 && tokens.TryGetValue(token, out DateTime issued) && DateTime.UtcNow - issued < tokenLifetime;
        }

        private string ManageObjectCustomProperty(Dictionary<string, object> request)
        {
            string token = Text(request, "Token");
            if (!Valid(token)) return "";
            using (var con = Open())
            using (var tran = con.BeginTransaction())
            {
                foreach (Dictionary<string, object> master in (request.TryGetValue("classObjectLinkMaster", out object m) ? m as IEnumerable : null) ?? new object[0])
                    foreach (Dictionary<string, object> link in (master.TryGetValue("customCharClassLinks", out object l) ? l as IEnumerable : null) ?? new object[0])
                    {
                        if (Number(link, "OPERATION_ID") != RemoveClass) continue;
                        using (var cmd = new NpgsqlCommand(
                            "DELETE FROM CUSTOM_OBJ_CHAR_VALUE V WHERE V.CHAR_ID IN (SELECT CHAR_ID FROM CUSTOM_CLASS_CHAR_MSTR WHERE CLASS_ID = @class)" +
                            " AND (@type = -1 OR V.OBJECT_TYPE = @type) AND (@object = -1 OR V.OBJECT_ID = @object)" +
                            " AND NOT EXISTS (SELECT 1 FROM CUSTOM_OBJ_TYPE_CLASS_LINK L JOIN CUSTOM_CLASS_CHAR_MSTR CC ON CC.CLASS_ID = L.CLASS_ID" +
                            " WHERE L.OBJ_TYPE_ID = V.GENO_KEY AND L.OBJ_TYPE = V.OBJECT_TYPE AND CC.CHAR_ID = V.CHAR_ID)", con, tran))
                        {
                            cmd.Parameters.AddWithValue("class", Number(link, "CLASS_ID"));
                            cmd.Parameters.AddWithValue("type", Number(master, "OBJECT_TYPE"));
                            cmd.Parameters.AddWithValue("object", Number(master, "OBJECT_ID"));
                            cmd.ExecuteNonQuery();
                        }
                    }
                tran.Commit();
            }
            return token;
        }

        private NpgsqlConnection Open()
        {
            var con = new NpgsqlConnection(connection);
            con.Open();
            return con;
        }
    }
}
