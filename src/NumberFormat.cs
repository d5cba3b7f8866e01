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
            if (this == obj)
            {
                return true;
            }
            NumberFormat numberFormat = obj as NumberFormat;
            if (numberFormat == null)
            {
                return false;
            }
            if (_uiData != numberFormat._uiData
                && (_uiData == null || numberFormat._uiData == null || !_uiData.Equals(numberFormat._uiData)))
            {
                return false;
            }
            if (_pattern != numberFormat._pattern && (_pattern == null || numberFormat._pattern == null || !_pattern.Equals(numberFormat._pattern)))
            {
                return false;
            }
            return _type == numberFormat._type;
        }

        public static FormatTypeTraits TypeTraits(EFormatTypes type)
        {
            FormatTypeTraits formatTypeTraits = default(FormatTypeTraits);
            formatTypeTraits.supportsVariations = false;
            formatTypeTraits.supportsCurrencySymbol = false;
            formatTypeTraits.supportsLocales = false;
            formatTypeTraits.supportsNegativeVariants = false;
            formatTypeTraits.supportsPrecision = false;
            formatTypeTraits.supports1000 = false;
            switch ((int)type - 1)
            {
                case 0:
                    formatTypeTraits.supports1000 = true;
                    formatTypeTraits.supportsPrecision = true;
                    formatTypeTraits.supportsNegativeVariants = true;
                    break;
                case 1:
                    formatTypeTraits.supportsCurrencySymbol = true;
                    formatTypeTraits.supportsPrecision = true;
                    formatTypeTraits.supportsNegativeVariants = true;
                    break;
                case 2:
                    formatTypeTraits.supportsCurrencySymbol = true;
                    formatTypeTraits.supportsPrecision = true;
                    break;
                case 3:
                    formatTypeTraits.supportsPrecision = true;
                    break;
                case 4:
                    formatTypeTraits.supportsVariations = true;
                    break;
                case 5:
                    formatTypeTraits.supportsPrecision = true;
                    break;
                case 6:
                    break;
                case 7:
                    formatTypeTraits.supportsVariations = true;
                    formatTypeTraits.supportsLocales = true;
                    break;
                case 8:
                    formatTypeTraits.supportsVariations = true;
                    break;
                case 9:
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
            GC.KeepAlive(this);
        }
    }
}
