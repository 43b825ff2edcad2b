/*
 * Performs a per-pixel arithmetic operation, chosen by ArithmeticType, between an image and a
 * second image, a per-channel RGB constant or a single constant k, through native BnInvoke
 * routines. The constructor fixes the operand form in _type and records whether every image input
 * is 8-bit gray. CreateEmptyResult sizes the output from those inputs. Apply then converts
 * non-gray inputs to 24 bits for the duration of the call, clips the region to the destination,
 * runs the native routine that matches the operand form, and restores the original sources.
 */
using System;
using System.Drawing;
using Pelrobex;

namespace BnFilter.Filter
{
    public class Arithmetic : FilterBase
    {
        /// <summary>
        /// Img first means the constant follows the image (post = true) and goes to the Post
        /// routines; RGBImg and KImg put the constant first and go to the Pre routines.
        /// </summary>
        enum Type { ImgImg, ImgRGB, RGBImg, ImgK, KImg };
        
        Type            _type;
        ArithmeticType  _at;
        BnImage         _src2;
        float           _r;
        float           _g;
        float           _b;
        float           _k;
        /// <summary>
        /// True only when every image operand is 8-bit gray; the RGB-constant constructors always
        /// clear it, so those forms always take the 24-bit path.
        /// </summary>
        bool            _gray;

        // constructors
        public Arithmetic(BnImage src1, BnImage src2, ArithmeticType at)
            : base(src1)
        {
            _type   = Type.ImgImg;
            _at     = at;
            _src2   = src2;
            _r = _g = _b = 0.0f;
            _k      = 0.0f;
            _gray   = _src.IsGray8b && _src2.IsGray8b;
            // Limits the processed region to the area that both images cover.
            _rect.Intersect(_src2.Rect);
        }

        public Arithmetic(BnImage src1, BnImage src2, Rectangle rect, ArithmeticType at)
            : base(src1, rect)
        {
            _type   = Type.ImgImg;
            _at     = at;
            _src2   = src2;
            _r = _g = _b = 0.0f;
            _k      = 0.0f;
            _gray   = _src.IsGray8b && _src2.IsGray8b;
            _rect.Intersect(_src2.Rect);
        }

        public Arithmetic(BnImage src1, BnImage src2, Rectangle? rect, ArithmeticType at)
            : base(src1, rect)
        {
            _type   = Type.ImgImg;
            _at     = at;
            _src2   = src2;
            _r = _g = _b = 0.0f;
            _k      = 0.0f;
            _gray   = _src.IsGray8b && _src2.IsGray8b;
            _rect.Intersect(_src2.Rect);
        }

        public Arithmetic(BnImage src1, float r, float g, float b, bool post, ArithmeticType at)
            : base(src1)
        {
            // post picks the operand order, so for a non-commutative operation swapping it changes
            // the result.
            _type   = post ? Type.ImgRGB : Type.RGBImg;
            _at     = at;
            _src2   = null;
            _r      = r;
            _g      = g;
            _b      = b;
            _k      = 0.0f;
            _gray   = false;
        }

        public Arithmetic(BnImage src1, Rectangle rect, float r, float g, float b, bool post, ArithmeticType at)
            : base(src1, rect)
        {
            _type   = post ? Type.ImgRGB : Type.RGBImg;
            _at     = at;
            _src2   = null;
            _r      = r;
            _g      = g;
            _b      = b;
            _k      = 0.0f;
            _gray   = false;
        }
        
        public Arithmetic(BnImage src1, Rectangle? rect, float r, float g, float b, bool post, ArithmeticType at)
            : base(src1, rect)
        {
            _type   = post ? Type.ImgRGB : Type.RGBImg;
            _at     = at;
            _src2   = null;
            _r      = r;
            _g      = g;
            _b      = b;
            _k      = 0.0f;
            _gray   = false;
        }

        public Arithmetic(BnImage src1, float k, bool post, ArithmeticType at)
            : base(src1)
        {
            _type   = post ? Type.ImgK : Type.KImg;
            _at     = at;
            _src2   = null;
            _r = _g = _b = 0.0f;
            _k      = k;
            // A single constant keeps the gray path only if the source itself is 8-bit gray.
            _gray   = _src.IsGray8b;
        }

        public Arithmetic(BnImage src1, Rectangle rect, float k, bool post, ArithmeticType at)
            : base(src1, rect)
        {
            _type   = post ? Type.ImgK : Type.KImg;
            _at     = at;
            _src2   = null;
            _r = _g = _b = 0.0f;
            _k      = k;
            _gray   = _src.IsGray8b;
        }

        public Arithmetic(BnImage src1, Rectangle? rect, float k, bool post, ArithmeticType at)
            : base(src1, rect)
        {
            _type   = post ? Type.ImgK : Type.KImg;
            _at     = at;
            _src2   = null;
            _r = _g = _b = 0.0f;
            _k      = k;
            _gray   = _src.IsGray8b;
        }

        // interface
		internal override BnImage CreateEmptyResult()
        {
            int w, h;

            // With two images, the result takes the size of the rectangle that BnImage.GetRect
            // computes from both; with a constant it takes the source size, and its depth is 8
            // bits only when gray.
            if (_type == Type.ImgImg)
            {
                Rectangle rect = BnImage.GetRect(_src, _src2);
                w = rect.Width; h = rect.Height;
            }
            else
            {
                w = _src.Width; h = _src.Height;
            }

            return new BnImage(w, h, _gray ? 8 : 24, _src.Format);
        }

        public override void Apply(BnImage dst)
        {
            bool free_src = false;
            bool free_src2 = false;
            BnImage src = _src, src2 = _src2;
            // The gray routines run only when the destination is also 8-bit. A 24-bit destination
            // forces the colour path even when both inputs are gray.
            bool gray = _gray && dst.IsGray8b;

            if (!gray) // make BGR
            {
                // The destination is converted in place by moving the 24-bit copy's data into it,
                // so the caller's dst object stays valid; the temporary is then disposed.
                if (dst.Bpp != 24)
                {
                    BnImage temp = dst.Make24b();
                    dst.TransferImageFrom(temp);
                    temp.Dispose();
                }

                if (_src.Bpp != 24)
                {
                    // _src is swapped for a 24-bit copy here; that copy is disposed at the end and
                    // _src is given back, so the filter can be applied again.
                    _src = _src.Make24b(); free_src = true;
                }

                if (_src2 != null && _src2.Bpp != 24)
                {
                    // The second image is swapped for a temporary 24-bit copy in the same way and
                    // restored after the call.
                    _src2 = _src2.Make24b(); free_src2 = true;
                }
            }

            // calc intersection
            Rectangle inter = _rect;
            // Clipping to dst.Rect keeps the native call inside the destination even when the
            // filter rectangle is larger.
            inter.Intersect(dst.Rect);

            switch (_type)
            {
                case Type.ImgImg:
                    if (gray)
                    {
                        BnInvoke.Arithmetic8bG(dst.hImg, _src.hImg, _src2.hImg, inter.Left, inter.Top, inter.Right, inter.Bottom, (int)_at);
                    }
                    else
                    {
                        BnInvoke.Arithmetic24b(dst.hImg, _src.hImg, _src2.hImg, inter.Left, inter.Top, inter.Right, inter.Bottom, (int)_at);
                    }
                    break;
                case Type.ImgRGB :
                     // Only reached with _gray false, because the RGB constructors never set it,
                     // so this always uses the 24-bit routine.
                     BnInvoke.Arithmetic24bPost(dst.hImg, _src.hImg, inter.Left, inter.Top, inter.Right, inter.Bottom, _r, _g, _b, (int)_at);
                     break;
                case Type.RGBImg :
                     BnInvoke.Arithmetic24bPre(dst.hImg, _src.hImg, inter.Left, inter.Top, inter.Right, inter.Bottom, _r, _g, _b, (int)_at);
                    break;
                case Type.ImgK:
                    if (gray)
                    {
                        BnInvoke.Arithmetic8bGPost(dst.hImg, _src.hImg, inter.Left, inter.Top, inter.Right, inter.Bottom, _k, (int)_at);
                    }
                    else
                    {
                        // In colour, a single constant is applied as equal r, g and b values.
                        BnInvoke.Arithmetic24bPost(dst.hImg, _src.hImg, inter.Left, inter.Top, inter.Right, inter.Bottom, _k, _k, _k, (int)_at);
                    }
                    break;
                case Type.KImg :
                    if (gray)
                    {
                        BnInvoke.Arithmetic8bGPre(dst.hImg, _src.hImg, inter.Left, inter.Top, inter.Right, inter.Bottom, _k, (int)_at);
                    }
                    else
                    {
                        BnInvoke.Arithmetic24bPre(dst.hImg, _src.hImg, inter.Left, inter.Top, inter.Right, inter.Bottom, _k, _k, _k, (int)_at);
                    }
                    break;
            }

            // The temporary copies are disposed only when they were made, and the original images
            // are put back.
            if (free_src)
            {
                _src.Dispose();
                _src = src;
            }
            
            if (free_src2)
            {
                _src2.Dispose();
                _src2 = src2;
            }
        }
    }
}
