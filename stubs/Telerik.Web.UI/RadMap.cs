// Stand-in for Telerik's RadMap (Telerik.Web.UI): lists each marker of MarkersCollection with its
// position and its tooltip template, as plain HTML.
using System.Collections.Generic;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI.Map
{
    public enum TooltipPosition
    {
        Right
    }
}

namespace Telerik.Web.UI
{
    public class MapMarker
    {
        public MapMarker()
        {
            TooltipSettings = new MarkerTooltipSettings();
            LocationSettings = new MarkerLocationSettings();
        }

        public MarkerTooltipSettings TooltipSettings { get; private set; }
        public MarkerLocationSettings LocationSettings { get; private set; }
    }

    public class MarkerTooltipSettings
    {
        public MarkerTooltipSettings()
        {
            AnimationSettings = new TooltipAnimationSettings();
        }

        public Map.TooltipPosition Position { get; set; }
        public string Template { get; set; }
        public TooltipAnimationSettings AnimationSettings { get; private set; }
    }

    public class TooltipAnimationSettings
    {
        public TooltipAnimationSettings()
        {
            OpenSettings = new TooltipOpenSettings();
        }

        public TooltipOpenSettings OpenSettings { get; private set; }
    }

    public class TooltipOpenSettings
    {
        public string Effects { get; set; }
    }

    public class MarkerLocationSettings
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public class RadMap : WebControl
    {
        public RadMap()
        {
            MarkersCollection = new List<MapMarker>();
        }

        public List<MapMarker> MarkersCollection { get; private set; }

        /// <summary>
        /// Each marker comes out as one div holding its data, with no map or script drawn and the
        /// tooltip's open effects never used, whereas Telerik's RadMap draws an interactive map.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            foreach (MapMarker m in MarkersCollection)
                writer.Write("<div class=\"mapMarker\" data-lat=\"{0}\" data-lng=\"{1}\" data-tooltip=\"{2}\">{3}</div>",
                    m.LocationSettings.Latitude.ToString(CultureInfo.InvariantCulture), m.LocationSettings.Longitude.ToString(CultureInfo.InvariantCulture),
                    m.TooltipSettings.Position, m.TooltipSettings.Template);
        }
    }
}
