/*
 * Builds one login server entry from a Hashtable of server fields.
 */
using System;
using Destiny.Framework;
using System.Collections;

namespace Destiny.Game
{
    public class LoginServerData
    {
        public string ServerID;
        public string ServerName;
        public string IP;
        public int Port;
        public ServerStatus Status;

        public int Order;

        public LoginServerData(Hashtable data)
        {
            // A missing key yields null, while a value that is not a string throws
            // InvalidCastException.
            ServerID = (string)data["ServerID"];
            ServerName = (string)data["ServerName"];
            IP = (string)data["IP"];
            // Convert.ToInt32 accepts a numeric or string value, and a missing key gives 0.
            Port = Convert.ToInt32(data["Port"]);
            // Status always starts as OnGoing, and Order is not set here.
            Status = ServerStatus.OnGoing;
        }
    }
}
