/*
 * Holds one custom SQL request as four auto-implemented strings, naming the service, client and
 * application plus the SQL text, with no validation or defaults, so each stays null until
 * assigned.
 */
using System;
using System.Web.Script.Serialization;
using System.Security.Cryptography;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Authentication;
using System.Data.SqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace S1Helper {
    public class customSQL {
        public customSQL() {
        }
        public System.String service {
            get;
            set;
        }
        public System.String clientID {
            get;
            set;
        }
        public System.String appId {
            get;
            set;
        }
        public System.String sql {
            get;
            set;
        }
    }
}
