/*
 * Holds a native status line pointer handed in by internal code; it exposes nothing publicly.
 */
using SelroLia.Drawing;
using SelroLia.Model;

namespace SelroLia
{
    public sealed class StatusBar
    {
        private unsafe StatusLineProxy* m_statusLine;

        internal unsafe StatusBar(StatusLineProxy* statusLine)
        {
            this.m_statusLine = statusLine;
        }
    }
}
