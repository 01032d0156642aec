// Stand-in for Telerik Extensions for ASP.NET MVC, which no registry here serves: the namespace
// alone, so that the `using Telerik.Web.Mvc;` in src/ViewModels/PagingVM.cs compiles. It calls none of its members.
namespace Telerik.Web.Mvc
{
}
