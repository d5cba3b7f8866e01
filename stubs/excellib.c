/*
 * Stand-in for the native spreadsheet engine (ExcelLib, native namespace quarefen::excel),
 * which is not part of this project and can't be had here. It implements only the entry
 * points that the library reaches at run time in its tests and example: the range made
 * from a table selection, its A1 text as a WString (UTF-16), its release, and
 * WStringToChars/ReleaseWString.
 * Rows and columns are 0-based: row 1, column 2 is C2.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct { int type, firstRow, firstCol, lastRow, lastCol, activeRow, activeCol; } Selection;
typedef struct { Selection *first, *last, *end; } TableSelection;
typedef struct { Selection *items; size_t count; } ExcelRange;
typedef struct { uint16_t *chars; } WString;

ExcelRange *CreateExcelRange(const TableSelection *selection)
{
    size_t count = (size_t)(selection->last - selection->first);
    ExcelRange *range = malloc(sizeof *range);
    range->items = malloc((count ? count : 1) * sizeof(Selection));
    memcpy(range->items, selection->first, count * sizeof(Selection));
    range->count = count;
    return range;
}

void ReleaseExcelRange(ExcelRange *range)
{
    free(range->items);
    free(range);
}

static size_t write_cell(uint16_t *out, int row, int col)
{
    char letters[8], digits[12];
    int n = 0, m = snprintf(digits, sizeof digits, "%d", row + 1);
    size_t len = 0;
    for (int c = col + 1; c > 0; c = (c - 1) / 26)
        letters[n++] = (char)('A' + (c - 1) % 26);
    while (n > 0)
        out[len++] = (uint16_t)letters[--n];
    for (int i = 0; i < m; i++)
        out[len++] = (uint16_t)digits[i];
    return len;
}

static int min(int a, int b) { return a < b ? a : b; }
static int max(int a, int b) { return a > b ? a : b; }

WString *ExcelRangeToWString(const ExcelRange *range)
{
    WString *text = malloc(sizeof *text);
    size_t len = 0;
    text->chars = malloc((range->count * 40 + 1) * sizeof(uint16_t));
    for (size_t i = 0; i < range->count; i++) {
        const Selection *s = &range->items[i];
        int top = min(s->firstRow, s->lastRow), left = min(s->firstCol, s->lastCol);
        int bottom = max(s->firstRow, s->lastRow), right = max(s->firstCol, s->lastCol);
        if (i > 0)
            text->chars[len++] = ',';
        len += write_cell(text->chars + len, top, left);
        if (bottom != top || right != left) {
            text->chars[len++] = ':';
            len += write_cell(text->chars + len, bottom, right);
        }
    }
    text->chars[len] = 0;
    return text;
}

uint16_t *WStringToChars(const WString *text)
{
    return text->chars;
}

void ReleaseWString(WString *text)
{
    free(text->chars);
    free(text);
}
