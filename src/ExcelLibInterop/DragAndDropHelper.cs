/*
 * Holds two integer values and a list of string extensions.
 */
using System.Collections.Generic;

namespace ExcelLibInterop
{
    public class DragAndDropHelper
    {
        private int m_cf;
        private int m_cf1;
        private List<string> m_extensions;
    }
}
