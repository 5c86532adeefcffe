/*
 * Checks the dynamic wrappers over JSON and XML text. On JSON it covers member access, dotted path
 * indexing, array indexing, Count, ToList, enumeration and null for missing members. On XML it
 * covers attributes, repeated elements and text values.
 */
using System.Collections.Generic;
using DemoGeocoding;
using Xunit;

namespace Tests
{
    public class JsonObjectTests
    {
        private const string Json = "{\"status\":\"OK\",\"a\":{\"b\":{\"c\":7}},\"results\":[{\"geometry\":{\"location\":{\"lat\":40.5,\"lng\":-3.25}}},{\"n\":2}],\"tags\":[\"x\",\"y\"]}";

        [Fact]
        public void ReadsMembersPathsAndArrays()
        {
            dynamic o = JsonObject.GetDynamicJsonObject(Json);
            Assert.Equal("OK", o.status);
            // A dotted string index walks the nested objects, and JSON integers come back as long.
            Assert.Equal(7L, o["a.b.c"]);
            Assert.Equal(40.5, (double)o.results[0].geometry.location.lat);
            Assert.Equal(2, o.results.Count);
            // A JSON array of strings converts to a List<string> through ToList.
            Assert.Equal(new List<string> { "x", "y" }, o.tags.ToList());
            // A missing member reads as null, both by name and by index, instead of throwing.
            Assert.Null(o.missing);
            Assert.Null(o["missing"]);
            List<object> vistos = new List<object>();
            // Enumerating a JSON array yields one dynamic item per element, here two.
            foreach (dynamic r in o.results) vistos.Add(r);
            Assert.Equal(2, vistos.Count);
            Assert.Equal(2L, ((dynamic)vistos[1]).n);
        }

        [Fact]
        public void ReadsXmlAttributesRepeatedChildrenAndText()
        {
            // Attributes become members, repeated child elements become a list, and an element's
            // text is read through Value.
            dynamic o = XmlObject.GetDynamicJsonObject("<r id=\"5\"><item>a</item><item>b</item><one k=\"v\">t</one></r>");
            Assert.Equal("5", o.id);
            Assert.Equal(2, o.item.Count);
            Assert.Equal("b", o.item[1].Value);
            Assert.Equal("v", o.one.k);
            Assert.Equal("t", o.one.Value);
        }
    }
}
