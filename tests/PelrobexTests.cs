/*
 * Checks three Pelrobex parts: a chart of two functions that exports CSV and draws into a bitmap,
 * a back/forward holder that disposes items pushed past its capacity, and an integer input dialog
 * that accepts a value before it is shown.
 */
using System;
using System.Drawing;
using Pelrobex;
using Pelrobex.Draw;
using Pelrobex.Gen;
using Pelrobex.Gui;
using Xunit;

namespace BlueNote.Tests
{
    public class PelrobexTests
    {
        [Fact]
        public void ChartDrawsFunctionsAndExportsCsv()
        {
            Chart chart = new Chart();
            chart.AddFunction(new Function("Up", new int[] { 0, 5, 10 }), Color.Red);
            chart.AddFunction(new Function("Flat", new int[] { 2, 2 }, 1), Color.Blue);
            // Flat is built with an extra 1 and its two values appear at indexes 1 and 2, so row 0
            // has an empty Flat cell. Line ends are compared in the platform's form.
            Assert.Equal("Index,Up,Flat\r\n0,0,\r\n1,5,2\r\n2,10,2\r\n".Replace("\r\n", System.Environment.NewLine), chart.ToString());
            Assert.Equal(0, chart.MinVal);
            Assert.Equal(10, chart.MaxVal);

            using (Bitmap bmp = new Bitmap(40, 20))
            {
                chart.Draw(bmp);
                // The rising red line ends at the top right corner; the blank area stays white.
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(39, 0).ToArgb());
                Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(2, 1).ToArgb());
            }
        }

        class Owned : IDisposable
        {
            public bool Disposed;
            public void Dispose() { Disposed = true; }
        }

        [Fact]
        public void HolderAtCapacityDisposesTheOldestItem()
        {
            Owned first = new Owned(), second = new Owned(), third = new Owned();
            // With capacity 2, the third Add pushes out and disposes the oldest item, first.
            BckFwdHolder<Owned> holder = new BckFwdHolder<Owned>(2);
            holder.Add(first, false);
            holder.Add(second, true);
            holder.Add(third, true);
            Assert.True(first.Disposed);
            Assert.False(second.Disposed || third.Disposed);
            holder.Back();
            Assert.Same(second, holder.Current);
            // With first gone, nothing lies behind second.
            Assert.False(holder.CanGoBack);
        }

        [Fact]
        public void InputIntDialogTakesAValueInTheCallersRangeBeforeItIsShown()
        {
            using (InputIntDialog dlg = new InputIntDialog(0, 1000, 10, "Size", "Resize"))
            {
                // 500 lies within the minimum 0 and maximum 1000 that the constructor received.
                dlg.Value = 500;
                Assert.Equal(500, dlg.Value);
            }
        }
    }
}
