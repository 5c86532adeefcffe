// Stand-in for Telerik UI for ASP.NET AJAX (Telerik.Web.UI), which no package registry here serves.
// Only the types and members that GEST_BUS uses, on the Web Forms controls, rendering plain HTML.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public class RadScriptManager : ScriptManager
    {
    }

    /// <summary>A grid: the Web Forms GridView, with its columns and templates.</summary>
    public class RadGrid : GridView
    {
    }

    public class RadListBox : ListBox
    {
    }

    /// <summary>A date box: keeps the date (and time) typed into it as SelectedDate.</summary>
    public class RadDatePicker : TextBox
    {
        public DateTime? SelectedDate
        {
            get
            {
                DateTime fecha;
                return DateTime.TryParse(Text, out fecha) ? fecha : (DateTime?)null;
            }
            set { Text = value.HasValue ? value.Value.ToString() : string.Empty; }
        }
    }

    public class GridCommandEventArgs : CommandEventArgs
    {
        public GridCommandEventArgs(GridViewRow item, CommandEventArgs e) : base(e)
        {
            Item = item;
        }

        public GridViewRow Item { get; private set; }
    }
}
