/*
 * Declares a 48-byte native layout with only its first eight bytes named, and assigns one instance
 * from another through Module1.
 */
using System.Runtime.InteropServices;
using CrtImplementationDetails;

namespace quarefen.excel
{
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    internal struct NumberFormatUIData
    {
        private long _firstWord;

        public static unsafe void AssignFrom(NumberFormatUIData* target, NumberFormatUIData* source)
        {
            // A null target is skipped, and source is passed on without a check.
            if (target != null)
            {
                Module1.CopyNumberFormatUIData(target, source);
            }
        }
    }
}
