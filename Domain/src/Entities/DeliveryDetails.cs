namespace Domain.Entities
{
    // Summary:
    // A type that contains the details of a delivery address.
    public class DeliveryDetails
    {
        // Summary:
        //       Gets and sets the Name.
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Please enter a name")]
        public string Name { get; set; }
        //
        // Summary:
        //       Gets and sets the Line1.
        //
        // Value:
        //       The Line1.
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Please enter the first address line")]
        public string Line1 { get; set; }
        //
        // Summary:
        //       Gets and sets the Line2.
        //
        // Value:
        //       The Line2.
        public string Line2 { get; set; }
        //
        // Summary:
        //       Gets and sets the Line3.
        //
        // Value:
        //       The Line3.
        public string Line3 { get; set; }
        //
        // Summary:
        //       Gets and sets the City.
        //
        // Value:
        //       The City.
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Please enter a city name")]
        public string City { get; set; }
        //
        // Summary:
        //       Gets and sets the Postcode.
        //
        // Value:
        //       The Postcode.
        public string Postcode { get; set; }
    }
}
