// Stand-in for Microsoft.AspNet.Identity, which no registry here serves: MonthlyController
// imports the namespace and calls nothing in it, so the namespace alone is declared.
namespace Microsoft.AspNet.Identity
{
    internal static class IdentityNamespace
    {
    }
}
