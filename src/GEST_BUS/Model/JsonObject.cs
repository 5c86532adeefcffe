using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Text;

namespace GEST_BUS.Model
{
    public partial class JsonObject : DynamicObject, IEnumerable, IEnumerator
    {
        /// <summary>
        /// Holds a JObject, a JArray or whatever JsonConvert returned; members cast this as needed.
        /// </summary>
        private object _object;
        /// <summary>
        /// Cursor of this wrapper when it serves as an enumerator; -1 means before the first
        /// element.
        /// </summary>
        private int _index = -1;

        private JsonObject(object jObject)
        {
            _object = jObject;
        }

        public static object GetDynamicJsonObject(byte[] buf)
        {
            return GetDynamicJsonObject(buf, Encoding.UTF8);
        }

        public static object GetDynamicJsonObject(byte[] buf, Encoding encoding)
        {
            return GetDynamicJsonObject(encoding.GetString(buf));
        }

        /// <summary>
        /// Wraps any JSON root so objects allow member access and arrays allow indexing and Count.
        /// </summary>
        public static object GetDynamicJsonObject(string json)
        {
            var jObj = JsonConvert.DeserializeObject(json);
            return new JsonObject(jObj);
        }

        internal static object GetDynamicJsonObject(JObject jObj)
        {
            return new JsonObject(jObj);
        }

        /// <summary>
        /// Uses SelectToken, so dotted paths work. A missing key yields null.
        /// </summary>
        public object this[string s]
        {
            get
            {
                JObject ret = _object as JObject;
                var jToken = ret.SelectToken(s);
                if (jToken == null) return null;
                // Leaves come back unwrapped through GetValue; containers come back wrapped.
                if (jToken is JValue) return GetValue(jToken);
                return new JsonObject(jToken);
            }
        }

        /// <summary>
        /// Returns null for non-arrays; an index out of range throws from JArray.
        /// </summary>
        public object this[int i]
        {
            get
            {
                if (!(_object is JArray)) return null;
                var jToken = (_object as JArray)[i];
                if (jToken is JValue) return GetValue(jToken);
                return new JsonObject(jToken);
            }
        }

        /// <summary>
        /// Always returns true, so an unknown member gives null instead of a binder error.
        /// </summary>
        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = null;
            // Arrays expose only Length, Count, ToList and ToArray, and the last two are delegates
            // to invoke.
            if (_object is JArray)
            {
                switch (binder.Name)
                {
                    case "Length":
                    case "Count":
                        result = (_object as JArray).Count;
                        break;
                    case "ToList":
                        result = new Func<List<String>>(delegate
                        {
                            return (_object as JArray).Values().Select(x => x.ToString()).ToList();
                        });
                        break;
                    case "ToArray":
                        result = new Func<String[]>(delegate
                        {
                            return (_object as JArray).Values().Select(x => x.ToString()).ToArray();
                        });
                        break;

                }
                return true;
            }

            // A missing member leaves result null, as the indexer returns null.
            JObject ret = _object as JObject;

            var jToken = ret.SelectToken(binder.Name);
            if (jToken == null) return true;
            if (jToken is JValue) result = GetValue(jToken);
            else result = new JsonObject(jToken);
            return true;
        }

        public override string ToString()
        {
            return _object.ToString();
        }

        /// <summary>
        /// Returns a new wrapper of the same token, so nested or simultaneous loops over one
        /// instance each have their own cursor.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            _index = -1;
            return new JsonObject(_object); // our class implements both IEnumerable and IEnumerator
        }

        public object Current
        {
            get
            {
                if (!(_object is JArray)) return null;
                var jToken = (_object as JArray)[_index];
                if (jToken is JValue) return GetValue(jToken);
                return new JsonObject(jToken);
            }
        }

        public bool MoveNext()
        {
            if (!(_object is JArray)) return false;
            // Starts from -1; an empty array ends immediately.
            return ++_index < (_object as JArray).Count;
        }

        /// <summary>
        /// The plain .NET value of a JSON leaf: string, long, double, bool, or null.
        /// </summary>
        private static object GetValue(JToken jToken)
        {
            return ((JValue)jToken).Value;
        }

        public void Reset()
        {
            // Unsupported; call GetEnumerator to restart.
            throw new NotSupportedException();
        }
    }
}
