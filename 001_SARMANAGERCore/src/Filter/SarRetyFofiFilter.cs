/*
 * Declares no conditions beyond those inherited from FilterBase.
 */
namespace SAR.Filter
{
    public class SarRetyFofiFilter : FilterBase
    {
    }
}
