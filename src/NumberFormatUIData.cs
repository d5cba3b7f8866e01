/*
 * Carries optional number-format UI settings plus a currency string; each setting is nullable, so
 * an unset value stays distinct from any set one. Clone gives a copy, and Equals compares field by
 * field. Equals treats two unset fields as equal and an unset field as unequal to any set value.
 * NumberFormat relies on both methods when it clones and compares itself.
 */
using System;
using System.Runtime.InteropServices;

namespace ExcelLibInterop
{
    public class NumberFormatUIData
    {
        private int? _decimalPlaces;

        private bool? _hasThousandsSeparator;

        private string _currencyString;

        private int? _locale;

        private bool? _isNegativeInRed;

        private bool? _isTime;

        public int? DecimalPlaces
        {
            get
            {
                return _decimalPlaces;
            }
            set
            {
                _decimalPlaces = value;
            }
        }

        public bool? HasThousandsSeparator
        {
            get
            {
                return _hasThousandsSeparator;
            }
            set
            {
                _hasThousandsSeparator = value;
            }
        }

        public string CurrencyString
        {
            get
            {
                return _currencyString;
            }
            set
            {
                _currencyString = value;
            }
        }

        public int? Locale
        {
            get
            {
                return _locale;
            }
            set
            {
                _locale = value;
            }
        }

        public bool? IsNegativeInRed
        {
            get
            {
                return _isNegativeInRed;
            }
            set
            {
                _isNegativeInRed = value;
            }
        }

        public bool? IsTime
        {
            get
            {
                return _isTime;
            }
            set
            {
                _isTime = value;
            }
        }

        public NumberFormatUIData Clone()
        {
            // MemberwiseClone already copies the nullable value fields, so only the string
            // reference is replaced afterwards.
            NumberFormatUIData numberFormatUIData = (NumberFormatUIData)MemberwiseClone();
            if (_currencyString != null)
            {
                numberFormatUIData._currencyString = (string)_currencyString.Clone();
            }
            return numberFormatUIData;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // The same reference is equal at once; a null or other-typed obj gives null from the
            // as-cast and returns false.
            if (this == obj)
            {
                return true;
            }
            NumberFormatUIData numberFormatUIData = obj as NumberFormatUIData;
            if (numberFormatUIData == null)
            {
                return false;
            }
            // Nullable.Equals is true when both are null or both hold equal values; for example,
            // DecimalPlaces null against 0 gives false.
            if (!Nullable.Equals(_decimalPlaces, numberFormatUIData._decimalPlaces)
                || !Nullable.Equals(_hasThousandsSeparator, numberFormatUIData._hasThousandsSeparator)
                || !Nullable.Equals(_locale, numberFormatUIData._locale)
                || !Nullable.Equals(_isNegativeInRed, numberFormatUIData._isNegativeInRed)
                || !Nullable.Equals(_isTime, numberFormatUIData._isTime))
            {
                return false;
            }
            // The currency strings match when both are null or the same reference, or when both
            // are set and equal by ordinal string comparison, so "USD" and "usd" differ.
            return _currencyString == numberFormatUIData._currencyString
                || (_currencyString != null && numberFormatUIData._currencyString != null && _currencyString.Equals(numberFormatUIData._currencyString));
        }
    }
}
