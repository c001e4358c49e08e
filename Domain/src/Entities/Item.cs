namespace Domain.Entities
{
    /// <summary>
    /// One line of an order, pairing a film with how many copies are rented.
    /// </summary>
    public class Item
    {
        // Summary:
        //       Gets and sets the Film.
        //
        // Value:
        //       The Film.
        public Film Film { get; set; }
        //
        // Summary:
        //       Gets and sets the Quantity.
        //
        // Value:
        //       The Quantity.
        public int Quantity { get; set; }
    }
}
