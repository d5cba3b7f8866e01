/*
 * Six public boolean fields with no logic; default(FormatTypeTraits) leaves every one false.
 */
namespace ExcelLibInterop
{
    public struct FormatTypeTraits
    {
        public bool supports1000;
        public bool supportsPrecision;
        public bool supportsNegativeVariants;
        public bool supportsLocales;
        public bool supportsCurrencySymbol;
        public bool supportsVariations;
    }
}
