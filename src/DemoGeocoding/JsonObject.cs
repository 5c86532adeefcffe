using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Text;

namespace DemoGeocoding
{
    public partial class JsonObject: DynamicObject, IEnumerable, IEnumerator
    {
        /// <summary>
        /// Holds a JObject, a JArray or whatever JsonConvert returned; members that need an object
        /// or array check or cast this first.
        /// </summary>
        private object _object;
        /// <summary>
        /// Enumeration position of this wrapper when it serves as an enumerator; -1 means before
        /// the first element.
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
        /// Wraps any JSON root, object or array, so callers get member access on objects and
        /// indexing and Count on arrays.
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
        /// The key goes through SelectToken, so dotted paths like "a.b" reach nested values. A
        /// missing key yields null, as a missing member does.
        /// </summary>
        public object this[string s]
        {
            get
            {
                JObject ret = _object as JObject;
                var jToken = ret.SelectToken(s);
                if (jToken == null) return null;
                // Leaf values come back unwrapped through GetValue; objects and arrays come back
                // wrapped so dynamic access can keep going.
                if (jToken is JValue) return GetValue(jToken);
                return new JsonObject(jToken);
            }
        }

        /// <summary>
        /// Returns null when the wrapped token is not an array; an index outside the array throws
        /// from JArray.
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
        /// Dynamic member access. It always returns true, so an unknown member never raises a
        /// binder error and gives null instead.
        /// </summary>
        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = null;
            // Arrays only understand Length, Count, ToList and ToArray. ToList and ToArray come
            // back as delegates, so callers write obj.ToList().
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

            // Object lookup works like the string indexer: a missing member leaves result null.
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
        /// Resets this and returns a new wrapper of the same token with its own cursor, so two
        /// loops running over one instance at once do not share one.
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
            // Pre-increments from -1, so the first call moves to index 0; on an empty array it
            // returns false at once.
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
            // Reset is unsupported; GetEnumerator is the only way to restart.
            throw new NotSupportedException();
        }
    }
}
