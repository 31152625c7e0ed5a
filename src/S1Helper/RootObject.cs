/*
 * A plain data holder of three auto-implemented string properties, each null until set, with no
 * behavior or validation of its own.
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
    public class RootObject {
        public RootObject() {
        }
        public System.String name {
            get;
            set;
        }
        /// <summary>
        /// type is an ordinary string property here, unrelated to System.Type.
        /// </summary>
        public System.String type {
            get;
            set;
        }
        public System.String caption {
            get;
            set;
        }
    }
}
