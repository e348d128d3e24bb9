// Stand-in for DevExpress XAF: marks a non-persistent business class.
namespace DevExpress.ExpressApp.DC;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = true)]
public class DomainComponentAttribute : Attribute
{
}
