/*
 * One menu entry: its label, its link's route values, and whether it is selected.
 */
using System.Web.Routing;

namespace FilmsRUsOnline.Models
{
    public class NavigationLink
    {
        public string Text { get; set; }
        public RouteValueDictionary RouteValues { get; set; }
        public bool IsSelected { get; set; }
    }
}
