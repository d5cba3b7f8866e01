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
            NumberFormatUIData numberFormatUIData = numberFormat._uiData;
            if (numberFormatUIData != null)
            {
                numberFormat._uiData = numberFormatUIData.Clone();
            }
            string text = numberFormat._pattern;
            if (text != null)
            {
                numberFormat._pattern = (string)text.Clone();
            }
            return numberFormat;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if ((object)this == obj)
            {
                return true;
            }
            NumberFormat numberFormat = obj as NumberFormat;
            if (numberFormat == null)
            {
                return false;
            }
            NumberFormatUIData numberFormatUIData = numberFormat._uiData;
            NumberFormatUIData numberFormatUIData2 = _uiData;
            if ((object)numberFormatUIData2 != numberFormatUIData
                && (numberFormatUIData2 == null || numberFormatUIData == null || !numberFormatUIData2.Equals(numberFormatUIData)))
            {
                return false;
            }
            string text = numberFormat._pattern;
            string text2 = _pattern;
            if (text2 != text && (text2 == null || text == null || !text2.Equals(text)))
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
            GC.SuppressFinalize((object)this);
            GC.KeepAlive((object)this);
        }
    }
}
