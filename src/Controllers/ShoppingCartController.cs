using System.Collections.Generic;
using System.Web.Mvc;
using TelerikMvcApplication2.Entities;
using TelerikMvcApplication2.Models;

namespace TelerikMvcApplication2.Controllers
{
    /***
     * Do not cache, always want it fresh
     */
    public class ShoppingCartController : Controller
    {
        [OutputCache(CacheProfile = "NoCache")]
        public ActionResult Index()
        {
            var model = new ShoppingCartModel { ShoppingCart = new ShoppingCart { ShoppingCartId = 1 } };

            // Assigned as a lazy sequence; items are only created when the view enumerates it.
            model.ShoppingCart.ShoppingCartItemList = GetShoppingCartItemList(model.ShoppingCart.ShoppingCartId);
            return View(model);
        }

        //below methods are used here to emulate database calls, they can be in a service class etc
		[OutputCache(CacheProfile = "NoCache")]
        private static IEnumerable<ShoppingCartItem> GetShoppingCartItemList(int shoppingCartId)
        {
            // Always forty items, ids 0 to 39; lazy, so each enumeration rebuilds them with new
            // random values and the sleeps again.
            for (var i = 0; i < 40; i++)
            {
                yield return new ShoppingCartItem(shoppingCartId, i);
            }
        }
    }
}
