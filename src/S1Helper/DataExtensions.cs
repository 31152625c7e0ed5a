/*
 * Declares two generic extension methods and a request class. ToDataTable and ToEnumerable do no
 * work here: each packs its single argument and the type T into arrays, then returns whatever
 * CallDispatcher yields, cast to the declared type. sqlScript is a plain set of string properties
 * with no checks or defaults, so every property starts as null.
 */
using System;
using System.Web.Script.Serialization;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Authentication;
using System.Data.SqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace S1Helper {
    public static class DataExtensions {
        public static System.Data.DataTable ToDataTable<T>(this System.Collections.Generic.IList<T> data) {
            object[] arguments = new object[1];
            arguments[0] = data;
            // T goes in its own array because a null data argument carries no type the dispatcher
            // could read it from.
            System.Type[] typeArguments = new System.Type[1];
            typeArguments[0] = typeof(T);
            // The cast throws InvalidCastException if the dispatcher returns something other than
            // a DataTable, while a null result passes through as null.
            return ((System.Data.DataTable)(CallDispatcher.GetInstance().Invoke(CallDispatcher.GetAssembly(), "8hM\\H.OllW", arguments, typeArguments, null, null)));
        }
        public static System.Collections.Generic.IEnumerable<T> ToEnumerable<T>(this T input) {
            object[] arguments = new object[1];
            arguments[0] = input;
            System.Type[] typeArguments = new System.Type[1];
            typeArguments[0] = typeof(T);
            // For a value-type T the input is boxed when stored in the object array.
            return ((System.Collections.Generic.IEnumerable<T>)(CallDispatcher.GetInstance().Invoke(CallDispatcher.GetAssembly(), "?S3o].Olk`", arguments, typeArguments, null, null)));
        }
    }
    public class sqlScript {
        public sqlScript() {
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
        public System.String SqlName {
            get;
            set;
        }
        public System.String param1 {
            get;
            set;
        }
        public System.String START {
            get;
            set;
        }
        public System.String LIMIT {
            get;
            set;
        }
        public System.String KEYVALUE {
            get;
            set;
        }
        public System.String KEYNAME {
            get;
            set;
        }
        public System.String reqID {
            get;
            set;
        }
        public System.String OBJECT {
            get;
            set;
        }
        public System.String LIST {
            get;
            set;
        }
        public System.String FILTERS {
            get;
            set;
        }
    }
}
