/*
 * Carries two row, column and sheet triples plus an integer error code.
 */
namespace ExcelLibInterop
{
    public struct DocEventData
    {
        public int row1, col1;
        public short sh1;
        public int row2, col2;
        public short sh2;
        public int errCode;
    }
}
