using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Hosting;
using System.Web.Script.Serialization;

namespace T10_GR_13.Models
{
    // The users, kept in App_Data/Users.json; the environment variable USERS_FILE names another file (the tests' own).
    public static class UserStore
    {
        private static readonly object Sync = new object();

        private static string FilePath
        {
            get { return Environment.GetEnvironmentVariable("USERS_FILE") ?? HostingEnvironment.MapPath("~/App_Data/Users.json"); }
        }

        public static List<User> Load()
        {
            lock (Sync)
            {
                return File.Exists(FilePath)
                    ? new JavaScriptSerializer().Deserialize<List<User>>(File.ReadAllText(FilePath))
                    : new List<User>();
            }
        }

        // Applies change to the stored users, writes them back and returns change's answer.
        public static string Change(Func<List<User>, string> change)
        {
            lock (Sync)
            {
                var users = Load();
                var answer = change(users);
                File.WriteAllText(FilePath, new JavaScriptSerializer().Serialize(users));
                return answer;
            }
        }
    }
}
