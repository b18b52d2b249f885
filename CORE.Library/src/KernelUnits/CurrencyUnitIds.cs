/*
 * Integer id block from 2000 for currency, holding one entry.
 */
namespace CORE.Library.KernelUnits
{
    public static class CurrencyUnitIds
    {
        public const int USDollars = 2000;      
    }
}
