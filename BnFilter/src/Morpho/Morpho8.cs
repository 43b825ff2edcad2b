/*
 * Implements the primitive morphology steps for 8-bit images. Copy, Invert and Arithmetic build
 * the matching Filter object and apply it to dst. Erosion and dilation either dispatch on a line
 * element type to a direction-specific native routine or pass an explicit Strel grid to a general
 * native routine. A null rect means the whole source rectangle, and the region is passed to native
 * code as left, top, right and bottom.
 */
using System;
using System.Drawing;

namespace BnFilter.Morpho
{
    internal class Morpho8 : Morpho
    {
        internal Morpho8(BnImage src, string mol, Rectangle rect)
            : base(src, mol, rect)
        {
        }

        internal override bool Copy(BnImage dst, BnImage src, Rectangle? rect)
        {
            Filter.Copy copy = new Filter.Copy(src, rect);
            copy.Apply(dst);
            return true;
        }

        internal override bool Invert(BnImage dst, BnImage src, Rectangle? rect)
        {
            Filter.Invert invert = new Filter.Invert(src, rect);
            invert.Apply(dst);
            return true;
        }

        internal override bool Arithmetic(BnImage dst, BnImage src1, BnImage src2, Filter.ArithmeticType at, Rectangle? rect)
        {
            Filter.Arithmetic arit = new Filter.Arithmetic(src1, src2, rect, at);
            arit.Apply(dst);
            return true;
        }

        internal override bool Erosion(BnImage dst, BnImage src, StrelType eltype, int size, Rectangle? rect)
        {
            // With no rect given, the whole source is processed.
            Rectangle rr = rect.HasValue ? rect.Value : src.Rect;

            if (eltype == StrelType.Horizontal)
            {
                BnInvoke.Erosion8bHorizontal(dst.hImg, src.hImg, rr.Left, rr.Top, rr.Right, rr.Bottom, size);
                return true;
            }

            if (eltype == StrelType.Vertical)
            {
                BnInvoke.Erosion8bVertical(dst.hImg, src.hImg, rr.Left, rr.Top, rr.Right, rr.Bottom, size);
                return true;
            }

            if (eltype == StrelType.Up)
            {
                BnInvoke.Erosion8bUp(dst.hImg, src.hImg, rr.Left, rr.Top, rr.Right, rr.Bottom, size);
                return true;
            }

            if (eltype == StrelType.Down)
            {
                BnInvoke.Erosion8bDown(dst.hImg, src.hImg, rr.Left, rr.Top, rr.Right, rr.Bottom, size);
                return true;
            }

            // Any other element type, such as Square or Invalid, is not handled here and is
            // reported with false instead of an exception.
            return false;
        }

        internal override bool Dilation(BnImage dst, BnImage src, StrelType eltype, int size, Rectangle? rect)
        {
            Rectangle rr = rect.HasValue ? rect.Value : src.Rect;

            if (eltype == StrelType.Horizontal)
            {
                BnInvoke.Dilation8bHorizontal(dst.hImg, src.hImg, rr.Left, rr.Top, rr.Right, rr.Bottom, size);
                return true;
            }

            if (eltype == StrelType.Vertical)
            {
                BnInvoke.Dilation8bVertical(dst.hImg, src.hImg, rr.Left, rr.Top, rr.Right, rr.Bottom, size);
                return true;
            }

            if (eltype == StrelType.Up)
            {
                BnInvoke.Dilation8bUp(dst.hImg, src.hImg, rr.Left, rr.Top, rr.Right, rr.Bottom, size);
                return true;
            }

            if (eltype == StrelType.Down)
            {
                BnInvoke.Dilation8bDown(dst.hImg, src.hImg, rr.Left, rr.Top, rr.Right, rr.Bottom, size);
                return true;
            }

            // As with erosion, only the four line types are handled; every other type returns
            // false.
            return false;
        }

        internal override bool Erosion(BnImage dst, BnImage src, Strel strel, Rectangle? rect)
        {
            Rectangle rr = rect.HasValue ? rect.Value : src.Rect;

            unsafe
            {
                // The fixed statement pins the row-major grid (index SizeX * y + x, values -1, 0
                // or 1) so the native routine gets a stable pointer for the call. The centre is
                // passed zero-based.
                fixed (int* pdata = &(strel.Data[0]))
                {
                    BnInvoke.Erosion8b(dst.hImg, src.hImg, rr.Left, rr.Top, rr.Right, rr.Bottom,
                        strel.SizeX, strel.SizeY, strel.CenterX, strel.CenterY, (IntPtr)pdata);
                }
            }

            return true;
        }
        internal override bool Dilation(BnImage dst, BnImage src, Strel strel, Rectangle? rect)
        {
            Rectangle rr = rect.HasValue ? rect.Value : src.Rect;

            unsafe
            {
                fixed (int* pdata = &(strel.Data[0]))
                {
                    // Same pinning and zero-based centre as erosion. Only the routine differs.
                    BnInvoke.Dilation8b(dst.hImg, src.hImg, rr.Left, rr.Top, rr.Right, rr.Bottom,
                        strel.SizeX, strel.SizeY, strel.CenterX, strel.CenterY, (IntPtr)pdata);
                }
            }

            return true;
        }
    }
}
