// Namespaces that Default.aspx.cs names and nothing of it uses.
namespace MVCBaseClasses
{
}

namespace WebNorthwindCustomer.Models
{
}
