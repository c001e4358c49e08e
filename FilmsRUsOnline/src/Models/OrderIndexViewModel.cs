/*
 * Pairs the current order with the URL to return to.
 */
using Domain.Entities;

namespace FilmsRUsOnline.Models
{
    public class OrderIndexViewModel
    {
        public Order Order { get; set; }
        public string ReturnUrl { get; set; }
    }
}
