using System.Collections.Generic;
using System.Linq;

namespace Domain.Entities
{
    // Summary:
    //     A type that provides behaviour for an order.
    public class Order
    {
        //
        // Summary:
        //     Gets a list of Item in the order.
        //
        // Value:
        //     An List<T> of Item.
        public IList<Item> Items
        {
            // Callers get a read-only wrapper, so items change only through AddItem, RemoveItem
            // and Clear.
            get { return items.AsReadOnly(); }
        }
        private List<Item> items = new List<Item>();
        //
        // Summary:
        //     Adds an Item with the given Quantity to the order or increments the Quantity
        //     if an Item with the same Film already exists.
        //
        // Parameters:
        //   film:
        //     The Film in the Item.
        //
        //   quantity:
        //     The Quantity of the item.
        public void AddItem(Film film, int quantity)
        {
            // Items match by FilmID, not by reference, so two Film objects with the same ID merge
            // into one item.
            Item item = items.FirstOrDefault(x => x.Film.FilmID == film.FilmID);
            // A repeat film raises the existing Quantity instead of adding a second item.
            if (item == null)
                items.Add(new Item { Film = film, Quantity = quantity });
            else
                item.Quantity += quantity;
        }
        //
        // Summary:
        //     Removes the Item with the given Film from the order.
        //
        // Parameters:
        //   film:
        //     The Film to remove from the order.
        public void RemoveItem(Film film)
        {
            // Removes every item with this FilmID whatever its quantity; no match leaves the order
            // unchanged.
            items.RemoveAll(x => x.Film.FilmID == film.FilmID);
        }
        //
        // Summary:
        //     Removes all items from the order.
        public void Clear()
        {
            items.Clear();
        }
        //
        // Summary:
        //     Calculates the total cost of the order.
        //
        // Returns:
        //     A decimal containing the total cost of the order.
        public decimal TotalCost()
        {
            // Price times quantity summed, e.g. 2 at 1.50 plus 1 at 1.99 gives 4.99; an empty
            // order gives 0.
            return items.Sum(x => x.Film.RentalPrice * x.Quantity);
        }
    }
}
