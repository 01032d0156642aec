/*
 * Holds person data for views: a list model wraps a sequence of entries, each with names and an
 * integer ID.
 */
using System.Collections.Generic;
using System.Collections;
using Telerik.Web.Mvc;

namespace TelerikMvcApplication2.ViewModels
{
    public class PersonListViewModel
    {
        /// <summary>
        /// A public field rather than a property, so it stays null until assigned.
        /// </summary>
        public IEnumerable<PersonViewModel> GridItems;
    }
    public class PersonViewModel 
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public int ID { get; set; }
    }
}
