/*
 * Describes a number format by its pattern string, its format type and optional UI settings, and
 * supplies copying, comparison and a per-type table of which options apply. Clone and Equals both
 * treat the UI settings as a nested value: Clone copies them with their own Clone, and Equals
 * compares them with their own Equals. TypeTraits is static and needs no instance. Dispose calls
 * the virtual Dispose(true), which does nothing in this class, and then suppresses finalization.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ExcelLibInterop
{
    public class NumberFormat : IDisposable
    {
        private string _pattern;

        private EFormatTypes _type;

        private NumberFormatUIData _uiData;

        public string Pattern
        {
            get
            {
                return _pattern;
            }
            set
            {
                _pattern = value;
            }
        }

        public EFormatTypes Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        public NumberFormatUIData UIData
        {
            get
            {
                return _uiData;
            }
            set
            {
                _uiData = value;
            }
        }

        public NumberFormat Clone()
        {
            // MemberwiseClone copies all three fields, including _type by value; the next steps
            // replace the references, so the copy does not share the UI settings object with this
            // one.
            NumberFormat numberFormat = (NumberFormat)MemberwiseClone();
            if (_uiData != null)
            {
                numberFormat._uiData = _uiData.Clone();
            }
            if (_pattern != null)
            {
                numberFormat._pattern = (string)_pattern.Clone();
            }
            return numberFormat;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Reference identity returns at once; a null or non-NumberFormat obj gives null from
            // the as-cast below and returns false.
            if (this == obj)
            {
                return true;
            }
            NumberFormat numberFormat = obj as NumberFormat;
            if (numberFormat == null)
            {
                return false;
            }
            // The UI settings match when they are the same reference (including both null), or
            // when both are non-null and Equals holds; one null and one set is a mismatch.
            if (_uiData != numberFormat._uiData
                && (_uiData == null || numberFormat._uiData == null || !_uiData.Equals(numberFormat._uiData)))
            {
                return false;
            }
            // The same rule applies to the pattern, so two distinct strings that both hold "0.00"
            // still compare equal.
            if (_pattern != numberFormat._pattern && (_pattern == null || numberFormat._pattern == null || !_pattern.Equals(numberFormat._pattern)))
            {
                return false;
            }
            return _type == numberFormat._type;
        }

        public static FormatTypeTraits TypeTraits(EFormatTypes type)
        {
            // Every flag starts false, so sftText and any value without a case get no options. For
            // example, sftCurrency yields currency symbol, precision and negative variants but not
            // supports1000, which only sftNumber sets.
            FormatTypeTraits formatTypeTraits = default(FormatTypeTraits);
            formatTypeTraits.supportsVariations = false;
            formatTypeTraits.supportsCurrencySymbol = false;
            formatTypeTraits.supportsLocales = false;
            formatTypeTraits.supportsNegativeVariants = false;
            formatTypeTraits.supportsPrecision = false;
            formatTypeTraits.supports1000 = false;
            switch (type)
            {
                case EFormatTypes.sftNumber:
                    formatTypeTraits.supports1000 = true;
                    formatTypeTraits.supportsPrecision = true;
                    formatTypeTraits.supportsNegativeVariants = true;
                    break;
                case EFormatTypes.sftCurrency:
                    formatTypeTraits.supportsCurrencySymbol = true;
                    formatTypeTraits.supportsPrecision = true;
                    formatTypeTraits.supportsNegativeVariants = true;
                    break;
                case EFormatTypes.sftAccounting:
                    formatTypeTraits.supportsCurrencySymbol = true;
                    formatTypeTraits.supportsPrecision = true;
                    break;
                case EFormatTypes.sftPercentage:
                    formatTypeTraits.supportsPrecision = true;
                    break;
                case EFormatTypes.sftFraction:
                    formatTypeTraits.supportsVariations = true;
                    break;
                case EFormatTypes.sftScientific:
                    formatTypeTraits.supportsPrecision = true;
                    break;
                case EFormatTypes.sftText:
                    break;
                case EFormatTypes.sftSpecial:
                    formatTypeTraits.supportsVariations = true;
                    formatTypeTraits.supportsLocales = true;
                    break;
                case EFormatTypes.sftCustom:
                    formatTypeTraits.supportsVariations = true;
                    break;
                case EFormatTypes.sftDateTime:
                    formatTypeTraits.supportsVariations = true;
                    formatTypeTraits.supportsLocales = true;
                    break;
            }
            return formatTypeTraits;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            // Keeps this instance reachable until disposal is done.
            GC.KeepAlive(this);
        }
    }
}
