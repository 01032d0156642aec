/*
 * Builds fake cart data. Each cart item draws a random price and quantity, creates its own random
 * Product and a one-shipment list, and then derives Total from that list. Each shipment gets a
 * Location that carries the shipment's from-location id. Every random value comes from a new
 * Random instance, and the constructors sleep between some draws, so creating objects is slow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace TelerikMvcApplication2.Entities
{
    public class ShoppingCart
    {
        public int ShoppingCartId { get; set; }

        public IEnumerable<ShoppingCartItem> ShoppingCartItemList { get; set; }
    }

    public class ShoppingCartItem
    {
        public int ShoppingCartItemId { get; set; }

        public decimal Total { get; set; }

        public int ProductId { get; set; }

        public Product Product { get; set; }

        public IEnumerable<ShoppingCartItemShipment> ShoppingCartItemShipmentList { get; set; }

        public int Quantity { get; set; }

        public int ShoppingCartId { get; set; }

        public decimal CustomerPrice { get; set; }

        // ReSharper disable once FunctionComplexityOverflow
        public ShoppingCartItem(int shoppingCartId, int index)
        {
            // CustomerPrice is a whole number from 0 to 99, stored as a decimal.
            CustomerPrice = new Random().Next(100);
            // The sleeps here, in Product and in the shipment add up to 15 + 15 + 10 = 40 ms per
            // item.
            Thread.Sleep(5);
            Product = new Product();
            // ProductId copies the id the new Product drew, so the two always match.
            ProductId = Product.ProductId;
            Thread.Sleep(5);
            ShoppingCartId = shoppingCartId;
            // This Quantity (0 to 199) is drawn separately from the shipment quantities and plays
            // no part in Total.
            Quantity = new Random().Next(200);
            Thread.Sleep(5);
            ShoppingCartItemId = index;
            // Built once, so Total and the view see the same shipments.
            ShoppingCartItemShipmentList = GetShoppingCartItemShipmentList(index).ToList();
            // Total is the sum of the shipment quantities times the price. For one shipment of 3
            // units at price 20, Total is 60.
            Total = ShoppingCartItemShipmentList.Sum(i => i.Quantity) * CustomerPrice;
        }

        /// <summary>
        /// Yields exactly one shipment for the given item id, so every item's list has one element.
        /// </summary>
        private static IEnumerable<ShoppingCartItemShipment> GetShoppingCartItemShipmentList(int shoppingCartItemId)
        {
            yield return new ShoppingCartItemShipment(shoppingCartItemId);
        }
    }

    public class Product
    {
        public int ProductId { get; set; }

        public string Sku { get; set; }

        public string OldSkuCan { get; set; }

        public string Description { get; set; }

        public decimal? NetWeight { get; set; }

        public decimal? CubicWeight { get; set; }
        
        public bool? BulkCharge { get; set; }

        public bool? CanNetPrice { get; set; }

        public Product()
        {
            // ProductId runs from 0 to 7999, and Description, OldSkuCan and Sku embed it; for
            // example, id 42 gives Sku42.
            ProductId = new Random().Next(8000);
            Thread.Sleep(5);
            BulkCharge = true;
            CanNetPrice = true;
            CubicWeight = new Random().Next(300);
            Thread.Sleep(5);
            Description = string.Format("Dummy location string {0}", ProductId);
            NetWeight = new Random().Next(300);
            Thread.Sleep(5);
            OldSkuCan = string.Format("OldSkuCan{0}", ProductId);
            Sku = string.Format("Sku{0}", ProductId);
        }
    }

   

    public class ShoppingCartItemShipment
    {
        public int FromLocationId { get; set; }

        public int ShoppingCartItemId { get; set; }

        public int Quantity { get; set; }

        public Location Location { get; set; }

        public string BOETA { get; set; }

        public string StockETA { get; set; }

        public string POETA { get; set; }

        public ShoppingCartItemShipment(int shoppingCartItemId)
        {
            // The from-location id is 0, 1 or 2. It feeds the three ETA strings, FromLocationId
            // and the Location.
            var fromLocationId = new Random().Next(3);
            Thread.Sleep(5);
            ShoppingCartItemId = shoppingCartItemId;
            BOETA = string.Format("BO dummy string {0}", fromLocationId);
            FromLocationId = fromLocationId;
            Location = new Location(fromLocationId);
            POETA = string.Format("PO dummy string {0}", fromLocationId);
            Quantity = new Random().Next(200);
            Thread.Sleep(5);
            StockETA = string.Format("ETA dummy string {0}", fromLocationId);
        }
    }

    public class Location
    {
        public int LocationId { get; set; }

        public string Name { get; set; }

        public string ShortName { get; set; }

        public Location(int fromLocationId)
        {
            // Only echoes the given id into the fields; nothing checks its range.
            LocationId = fromLocationId;
            Name = string.Format("Dummy location name string {0}", fromLocationId);
            ShortName = string.Format("Dummy location shortname string {0}", fromLocationId);
        }
    }
}
