// Stand-in for the Subgurim GoogleMaps control (assembly GMaps, namespace Subgurim.Controles), which no
// package registry here serves. Only the types and members that the projects use; GMap renders the
// overlays that the current request added (markers, info windows, polylines, directions) as plain HTML.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Subgurim.Controles
{
    public class GMap : WebControl
    {
        private readonly List<GOverlay> overlays = new List<GOverlay>();

        public void Add(GOverlay overlay)
        {
            overlays.Add(overlay);
        }

        public void reset()
        {
            overlays.Clear();
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            foreach (GOverlay o in overlays) writer.Write(o.Html(this));
        }

        /// <summary>The text of the box whose ClientID is given, wherever it stands on the page.</summary>
        internal string TextOf(string clientId)
        {
            Control box = Buscar(Page, clientId);
            return box is ITextControl ? ((ITextControl)box).Text : null;
        }

        private static Control Buscar(Control padre, string clientId)
        {
            foreach (Control hijo in padre.Controls)
            {
                if (hijo.ID != null && hijo.ClientID == clientId) return hijo;
                Control encontrado = Buscar(hijo, clientId);
                if (encontrado != null) return encontrado;
            }
            return null;
        }
    }

    public abstract class GOverlay
    {
        internal abstract string Html(GMap map);

        internal static string Attr(object valor)
        {
            return HttpUtility.HtmlAttributeEncode(Convert.ToString(valor, CultureInfo.InvariantCulture));
        }
    }

    public class GMapUI : GOverlay
    {
        internal override string Html(GMap map)
        {
            return "<div class=\"gmapui\"></div>";
        }
    }

    public class GMapUIOptions
    {
        public bool maptypes_hybrid { get; set; }
        public bool keyboard { get; set; }
        public bool maptypes_physical { get; set; }
        public bool zoom_scrollwheel { get; set; }
    }

    public class GLatLng
    {
        public GLatLng(double lat, double lng)
        {
            this.lat = lat;
            this.lng = lng;
        }

        public double lat { get; set; }
        public double lng { get; set; }

        public override string ToString()
        {
            return lat.ToString(CultureInfo.InvariantCulture) + "," + lng.ToString(CultureInfo.InvariantCulture);
        }
    }

    public class GSize
    {
        public GSize(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        public int width { get; set; }
        public int height { get; set; }
    }

    public class MarkerIconOptions
    {
        public MarkerIconOptions(int width, int height, Color color)
        {
            this.width = width;
            this.height = height;
            this.color = color;
        }

        public int width { get; set; }
        public int height { get; set; }
        public Color color { get; set; }
    }

    public class GIcon
    {
        public string image { get; set; }
        public GSize iconSize { get; set; }
        public MarkerIconOptions markerIconOptions { get; set; }

        public override string ToString()
        {
            return image ?? (markerIconOptions != null ? ColorTranslator.ToHtml(markerIconOptions.color) : "");
        }
    }

    public class GMarkerOptions
    {
        public bool clickable { get; set; }
        public GIcon icon { get; set; }
    }

    public class GMarker : GOverlay
    {
        public GMarker(GLatLng point, GMarkerOptions options)
        {
            this.point = point;
            this.options = options;
        }

        public GLatLng point { get; set; }
        public GMarkerOptions options { get; set; }

        internal override string Html(GMap map)
        {
            return string.Format("<div class=\"gmarker\" data-point=\"{0}\" data-icon=\"{1}\"></div>", point, Attr(options != null ? options.icon : null));
        }
    }

    public class GInfoWindowOptions
    {
    }

    public class GInfoWindow : GOverlay
    {
        public GInfoWindow(GMarker marker, string html, GInfoWindowOptions options)
        {
            this.marker = marker;
            this.html = html;
        }

        public GMarker marker { get; set; }
        public string html { get; set; }

        internal override string Html(GMap map)
        {
            return string.Format("<div class=\"ginfowindow\" data-point=\"{0}\">{1}</div>", marker.point, html);
        }
    }

    public class GPolyline : GOverlay
    {
        public GPolyline(List<GLatLng> points, string color, int weight)
        {
            this.points = points;
            this.color = color;
            this.weight = weight;
        }

        public List<GLatLng> points { get; set; }
        public string color { get; set; }
        public int weight { get; set; }

        internal override string Html(GMap map)
        {
            return string.Format("<div class=\"gpolyline\" data-color=\"{0}\" data-weight=\"{1}\" data-points=\"{2}\"></div>",
                Attr(color), weight, string.Join(" ", points.Select(p => p.ToString())));
        }
    }

    public class GDirection : GOverlay
    {
        public enum GTravelModeEnum
        {
            Driving,
            driving,
        }

        public bool autoGenerate { get; set; }
        public string buttonElementId { get; set; }
        public string fromElementId { get; set; }
        public string toElementId { get; set; }
        public string buttonText { get; set; }
        public string divElementId { get; set; }
        public bool clearMap { get; set; }
        public bool avoidHighways { get; set; }
        public GTravelModeEnum travelMode { get; set; }

        internal override string Html(GMap map)
        {
            return string.Format("<div class=\"gdirection\" data-from=\"{0}\" data-from-value=\"{1}\" data-to=\"{2}\" data-to-value=\"{3}\" data-travel-mode=\"{4}\" data-avoid-highways=\"{5}\" data-button=\"{6}\" data-button-text=\"{7}\" data-div=\"{8}\"></div>",
                Attr(fromElementId), Attr(map.TextOf(fromElementId)), Attr(toElementId), Attr(map.TextOf(toElementId)),
                travelMode.ToString().ToLowerInvariant(), avoidHighways, Attr(buttonElementId), Attr(buttonText), Attr(divElementId));
        }
    }

    public class GAjaxServerEventArgs : EventArgs
    {
    }
}
