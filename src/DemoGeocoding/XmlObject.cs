/*
 * Converts XML into the dynamic JsonObject wrapper by turning each element, recursively, into a
 * JObject. Attributes become string properties, and child elements become nested objects. Repeated
 * children of one name become an array, and non-empty text goes under "Value". Both entry points
 * load an XDocument and convert only its root.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace DemoGeocoding
{
    public class XmlObject
    {
        public static object GetDynamicJsonObject(String xmlString)
        {
            var doc = XDocument.Load(new StringReader(xmlString));
            return JsonObject.GetDynamicJsonObject(XmlToJObject(doc.Root));
        }

        public static object GetDynamicJsonObject(System.IO.Stream xmlStream)
        {
            var doc = XDocument.Load(xmlStream);
            return JsonObject.GetDynamicJsonObject(XmlToJObject(doc.Root));
        }

        private static JObject XmlToJObject(XElement node)
        {
            var jo = new JObject();
            foreach (var attr in node.Attributes())
            {
                jo.Add(attr.Name.LocalName, attr.Value);
            }
            // Grouping by local name drops namespaces, so <a/> and <x:a/> land in one group.
            foreach (var elem in node.Elements().GroupBy(x => x.Name.LocalName))
            {
                var elementNode = elem.ElementAt(0);
                var jElemName = elementNode.Name.LocalName;
                // A child named like an attribute goes under the name with underscores added, as
                // the text does under "Value".
                while (jo[jElemName] != null)
                {
                    // Example: attribute id and child <id> give the properties "id" and "_id".
                    jElemName = "_" + jElemName;
                }
                // Two or more same-named children become a JArray of objects. A single child
                // becomes a plain object, so the same tag can be an array in one document and an
                // object in another.
                if (elem.Count() > 1)
                {
                    var jArray = new JArray();
                    foreach (var e in elem)
                    {
                        jArray.Add(XmlToJObject(e));
                    }
                    jo.Add(jElemName, jArray);
                }
                else
                {
                    jo.Add(jElemName, XmlToJObject(elem.ElementAt(0)));
                }
            }
            // This removes the children from the loaded document itself. Without it, node.Value
            // would join all descendant text, so <p>hi<b>x</b></p> would give "hix" instead of
            // "hi".
            node.Elements().Remove();
            if (!String.IsNullOrEmpty(node.Value))
            {
                var prefix = "Value";
                while (jo[prefix] != null)
                {
                    prefix = "_" + prefix;
                }
                jo.Add(prefix, node.Value);
            }
            return jo;
        }
    }
}
