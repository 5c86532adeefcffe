/*
 * Builds the dynamic JsonObject from XML by converting the root element into a JObject. Attributes
 * become strings and child elements become nested objects. Same-named siblings become arrays, and
 * an element's own non-empty text is stored under "Value".
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace GEST_BUS.Model
{
    public class XmlObject
    {
        public static object GetDynamicJsonObject(String xmlString)
        {
            var doc = XDocument.Load(new System.IO.StringReader(xmlString));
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
            // Grouping uses LocalName only, so namespace prefixes are ignored and same-named
            // children from different namespaces merge.
            foreach (var elem in node.Elements().GroupBy(x => x.Name.LocalName))
            {
                var elementNode = elem.ElementAt(0);
                var jElemName = elementNode.Name.LocalName;
                // A child named like an attribute goes under the name with underscores added, as
                // the text does under "Value".
                while (jo[jElemName] != null)
                {
                    // Example: with an attribute "name" already added, a child <name> is stored as
                    // "_name".
                    jElemName = "_" + jElemName;
                }
                // More than one child of a name makes a JArray. Exactly one makes an object, so
                // consumers must accept either shape for the same tag.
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
            // This mutates the parsed document. Afterwards node.Value holds only this element's
            // own text, since Value would otherwise concatenate the text of every descendant.
            node.Elements().Remove();
            if (!String.IsNullOrEmpty(node.Value))
            {
                var prefix = "Value";
                // Text is stored as "Value", or as "_Value", "__Value" and so on while that key is
                // taken.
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
