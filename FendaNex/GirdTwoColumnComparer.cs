/*
 * Sorts DataGridView rows by up to two named columns for use as an IComparer. Each column has its
 * own direction and an optional type: "alphanumeric" puts integers first in numeric order,
 * "amount" compares decimal values, and a blank type compares plain strings. The second column is
 * checked only when the first one compares equal.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace FendaNex
{
    public class GirdTwoColumnComparer : IComparer
    {
        private readonly int _SortOrderMultiplier1;
        private readonly int _SortOrderMultiplier2;
        private readonly string _SortColumnName1;
        private readonly string _SortColumnName2;
        private readonly string _Col1Type;
        private readonly string _Col2Type;

        public GirdTwoColumnComparer(string pSortColumnName1, SortOrder pSortOrder1, string pSortColumnName2, SortOrder pSortOrder2, string Col1Type, string Col2Type)
        {
            _SortColumnName1 = pSortColumnName1;
            // Any order other than Ascending, including SortOrder.None, gives -1. Multiplying by
            // -1 reverses the comparison.
            _SortOrderMultiplier1 = pSortOrder1 == SortOrder.Ascending ? 1 : -1;
            _SortColumnName2 = pSortColumnName2;
            _SortOrderMultiplier2 = pSortOrder2 == SortOrder.Ascending ? 1 : -1;

            _Col1Type = Col1Type;
            _Col2Type = Col2Type;
        }

        public int Compare(object x, object y)
        {
            // Both arguments must be DataGridViewRow; any other type throws an
            // InvalidCastException here.
            var dataGridviewRow1 = (DataGridViewRow)x;
            var dataGridviewRow2 = (DataGridViewRow)y;
            var result=0;

            // Try sorting based on the first column.
            if (!string.IsNullOrWhiteSpace(_Col1Type))
            {
                // Type names are matched case-insensitively. A non-blank type that is neither
                // "alphanumeric" nor "amount" leaves result at 0, so the rows fall through to the
                // second column.
                if (_Col1Type.ToLower() == "alphanumeric")
                {
                    result = _SortOrderMultiplier1 *
                             CompareAlphanumeric(dataGridviewRow1.Cells[_SortColumnName1].Value.ToString(),
                                 dataGridviewRow2.Cells[_SortColumnName1].Value.ToString());
                }
                if (_Col1Type.ToLower() == "amount")
                {
                    result = _SortOrderMultiplier1 *
                             CompareAmount(dataGridviewRow1.Cells[_SortColumnName1].Value.ToString(),
                                 dataGridviewRow2.Cells[_SortColumnName1].Value.ToString());
                }
            }
            else
            {
                // A blank type uses culture-sensitive string.Compare, not an ordinal comparison.
                result = _SortOrderMultiplier1 *
                         string.Compare(dataGridviewRow1.Cells[_SortColumnName1].Value.ToString(),
                             dataGridviewRow2.Cells[_SortColumnName1].Value.ToString());
            }

            // If the result is 0 then try to sort based on the second column.
            if (result == 0)
            {
                if (!string.IsNullOrWhiteSpace(_Col2Type))
                {
                    if (_Col2Type.ToLower() == "alphanumeric")
                    {
                        result = _SortOrderMultiplier2 *
                                 CompareAlphanumeric(dataGridviewRow1.Cells[_SortColumnName2].Value.ToString(),
                                     dataGridviewRow2.Cells[_SortColumnName2].Value.ToString());
                    }
                    if (_Col2Type.ToLower() == "amount")
                    {
                        result = _SortOrderMultiplier2 *
                                 CompareAmount(dataGridviewRow1.Cells[_SortColumnName2].Value.ToString(),
                                     dataGridviewRow2.Cells[_SortColumnName2].Value.ToString());
                    }
                }
                else
                {
                    result = _SortOrderMultiplier2 *
                             string.Compare(dataGridviewRow1.Cells[_SortColumnName2].Value.ToString(),
                                 dataGridviewRow2.Cells[_SortColumnName2].Value.ToString());
                }
            }
            return result;
        }

        public int CompareAlphanumeric(string value1, string value2)
        {
            int xInt32Value;
            int yInt32Value;

            // When both values are integers they compare numerically, so "10" sorts after "9",
            // unlike a string comparison.
            if (int.TryParse(value1, out xInt32Value) && int.TryParse(value2, out yInt32Value))
                return xInt32Value.CompareTo(yInt32Value);

            // An integer always sorts before a non-integer: "7" against "abc" gives -1 and "abc"
            // against "7" gives 1.
            if (int.TryParse(value1, out xInt32Value))
                return -1;
            if (int.TryParse(value2, out yInt32Value))
                return 1;

            // When neither value is an integer they compare ordinally, by character code, so case
            // matters.
            return string.Compare(value1, value2, StringComparison.Ordinal);
        }

        public int CompareAmount(string value1, string value2)
        {
            var decValue1 = 0.0m;
            // TryParse sets the value to 0 when parsing fails, so text that is not a number ranks
            // equal to "0".
            decimal.TryParse(value1, out decValue1);
            var decValue2 = 0.0m;
            decimal.TryParse(value2, out decValue2);

            return decValue1.CompareTo(decValue2);
        }
    }
}
