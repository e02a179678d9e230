/*
 * Holds database and user login parameters and turns them into JSON through ToString. It keeps the
 * last login in lastlogin.txt: Save writes that JSON, and Load reads it back into this same
 * instance through DeSerialize.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.InteropServices;
using NetOpenX.Rest.Client.Helper;

namespace NetOpenX.Rest.Client.Model
{
    [ComVisible(false)]
    public class JLogin
    {
        public JNVTTipi DbType { get; set; }
        public string DbName { get; set; }
        public string DbUser { get; set; }
        public string DbPassword { get; set; }
        public string DorlevelUser { get; set; }
        public string DorlevelPassword { get; set; }
        public string HashCode { get; set; }
        public int BranchCode { get; set; }



        public override string ToString()
        {
            return  JSonSerializer<JLogin>.Serialize(this);
        }

        /// <summary>
        /// Copies each of the eight properties from the parsed object, so a property added to the
        /// class must also be copied here or Load leaves it unchanged.
        /// </summary>
        public void DeSerialize(string json)
        {

            JLogin newLogin =  JSonSerializer<JLogin>.DeSerialize(json);
            this.DbType = newLogin.DbType;
            this.DbName = newLogin.DbName;
            this.DbUser = newLogin.DbUser;
            this.DbPassword = newLogin.DbPassword;
            this.DorlevelUser = newLogin.DorlevelUser;
            this.DorlevelPassword = newLogin.DorlevelPassword;
            this.HashCode = newLogin.HashCode;
            this.BranchCode = newLogin.BranchCode;
        }

        public void Save()
        {
            // Any exception while writing is caught and dropped, so Save never throws; the
            // relative file name resolves against the current working directory.
            try
            {
                System.IO.File.WriteAllText("lastlogin.txt", this.ToString());
            }
            catch { }
        }

        public void Load()
        {
            // When the file is absent, nothing changes and the properties keep their current
            // values.
            if (System.IO.File.Exists("lastlogin.txt"))
                DeSerialize(System.IO.File.ReadAllText("lastlogin.txt"));
        }



    }
}
