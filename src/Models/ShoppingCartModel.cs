using TelerikMvcApplication2.Entities;

namespace TelerikMvcApplication2.Models
{
    /// <summary>
    /// Holds the cart the view renders; the controller fills ShoppingCart.
    /// </summary>
    public class ShoppingCartModel
    {
        public ShoppingCart ShoppingCart { get; set; }
    }
}
