/*
 * Declares the native entry points of bnimaging.dll for creating, loading, saving, drawing,
 * transforming and filtering images. Every image crosses as an opaque IntPtr handle, and calls
 * that produce an image hand back another IntPtr. Processing calls take destination handles before
 * source handles, and most end with the shared x, y, xb, yb group plus operation-specific values.
 * No calling convention is set, so the platform default (Winapi) applies, and the native exports
 * must match it.
 */
using System;
using System.Runtime.InteropServices;

namespace BnFilter
{
    /// <summary>
    /// DLL imports of the bnimaging.dll functions.
    /// </summary>
    internal static class BnInvoke
    {
        /// <summary>
        /// Handle results here and from the clone, flip, rotate and conversion calls are bare
        /// IntPtr values, so the marshaler neither tracks nor frees them; ReleaseImage is the only
        /// release entry declared.
        /// </summary>
        [DllImport("bnimaging.dll")] public static extern IntPtr NewImage();
        [DllImport("bnimaging.dll")] public static extern IntPtr CloneImage(IntPtr himg);
        [DllImport("bnimaging.dll")] public static extern IntPtr CloneEmpty(IntPtr himg);
        [DllImport("bnimaging.dll")] public static extern IntPtr CreateImage(int width, int height, int bpp, int format);
        [DllImport("bnimaging.dll")] public static extern void SetGrayPalette(IntPtr himg);
        [DllImport("bnimaging.dll")] public static extern void ReleaseImage(IntPtr himg);

        /// <summary>
        /// The int result reaches managed code as the raw 4-byte value, with no bool conversion, as
        /// do IsGrayScale, OpenImage and SaveImage.
        /// </summary>
        [DllImport("bnimaging.dll")] public static extern int IsValid(IntPtr himg);
        /// <summary>
        /// For a string return, the marshaler copies the native char* as ANSI text into a new
        /// managed string and then frees the native buffer with CoTaskMemFree, so the native side
        /// has to allocate the message with that allocator.
        /// </summary>
        [DllImport("bnimaging.dll", CharSet=CharSet.Ansi)] public static extern string GetImageError(IntPtr himg);

        /// <summary>
        /// CharSet.Unicode marshals the path as a UTF-16 wide string; with ExactSpelling left
        /// false, the runtime also probes for a W-suffixed export name.
        /// </summary>
        [DllImport("bnimaging.dll", CharSet=CharSet.Unicode)] public static extern int OpenImage(IntPtr himg, string path);
        [DllImport("bnimaging.dll", CharSet=CharSet.Unicode)] public static extern int SaveImage(IntPtr himg, string path, int format);

        [DllImport("bnimaging.dll")] public static extern void DrawImage(IntPtr himg, IntPtr hdc);
        [DllImport("bnimaging.dll")] public static extern void DrawImageOffset(IntPtr himg, IntPtr hdc, int x, int y);
        [DllImport("bnimaging.dll")] public static extern void DrawImageStretch(IntPtr himg, IntPtr hdc, int x, int y, int w, int h);
        [DllImport("bnimaging.dll")] public static extern void DrawImageStretchClip(IntPtr himg, IntPtr hdc, int x, int y, int w, int h, int clipx, int clipy, int clipw, int cliph);

        [DllImport("bnimaging.dll")] public static extern int GetWidth(IntPtr himg);
        [DllImport("bnimaging.dll")] public static extern int GetHeight(IntPtr himg);
        [DllImport("bnimaging.dll")] public static extern int GetBpp(IntPtr himg);
        [DllImport("bnimaging.dll")] public static extern int IsGrayScale(IntPtr himg);
        [DllImport("bnimaging.dll")] public static extern int GetFormat(IntPtr himg);
        /// <summary>
        /// The pointer comes straight from the native side; reading through it needs Marshal or
        /// unsafe code, and nothing here ties its lifetime to the handle.
        /// </summary>
        [DllImport("bnimaging.dll")] public static extern IntPtr GetBits(IntPtr himg);
        [DllImport("bnimaging.dll")] public static extern int GetPixelColor(IntPtr himg, int x, int y);

        [DllImport("bnimaging.dll")] public static extern IntPtr FlipH(IntPtr himg);
        [DllImport("bnimaging.dll")] public static extern IntPtr FlipV(IntPtr himg);
        /// <summary>
        /// Unlike FlipV, this variant returns nothing, so any result can only show up in the handle
        /// passed in.
        /// </summary>
        [DllImport("bnimaging.dll")] public static extern void FlipVInPlace(IntPtr himg);
        [DllImport("bnimaging.dll")] public static extern IntPtr Rotate90(IntPtr himg);
        [DllImport("bnimaging.dll")] public static extern IntPtr Rotate180(IntPtr himg);
        [DllImport("bnimaging.dll")] public static extern IntPtr Rotate270(IntPtr himg);

        [DllImport("bnimaging.dll")] public static extern IntPtr Make24b(IntPtr himg);
        [DllImport("bnimaging.dll")] public static extern IntPtr MakeGray(IntPtr himg);
        /// <summary>
        /// MergeRGB takes one destination and then three sources. SplitRGB takes three destinations
        /// and then one source. SplitR, SplitG and SplitB take one of each.
        /// </summary>
        [DllImport("bnimaging.dll")] public static extern void MergeRGB(IntPtr hdst, IntPtr hsrcR, IntPtr hsrcG, IntPtr hsrcB, int x, int y, int xb, int yb);
        [DllImport("bnimaging.dll")] public static extern void SplitRGB(IntPtr hdstR, IntPtr hdstG, IntPtr hdstB, IntPtr hsrc, int x, int y, int xb, int yb);
        [DllImport("bnimaging.dll")] public static extern void SplitR(IntPtr hdstR, IntPtr hsrc, int x, int y, int xb, int yb);
        [DllImport("bnimaging.dll")] public static extern void SplitG(IntPtr hdstG, IntPtr hsrc, int x, int y, int xb, int yb);
        [DllImport("bnimaging.dll")] public static extern void SplitB(IntPtr hdstB, IntPtr hsrc, int x, int y, int xb, int yb);

        [DllImport("bnimaging.dll")] public static extern double CalcAver24b(IntPtr hsrc, int x, int y, int xb, int yb);
        [DllImport("bnimaging.dll")] public static extern double CalcAver8bG(IntPtr hsrc, int x, int y, int xb, int yb);
        [DllImport("bnimaging.dll")] public static extern void CalcGrayMap8bG(IntPtr hdst, IntPtr hsrc, int nRadius, int nNormMin, int nNormMax, int bSquare, int x, int y, int xb, int yb);
        /// <summary>
        /// hsrc2 comes before hsrc1 here, so passing the sources in numeric order swaps them.
        /// </summary>
        [DllImport("bnimaging.dll")] public static extern void CalcGrayMapDiff8bG(IntPtr hdst, IntPtr hsrc2, IntPtr hsrc1, int nRadius, int nNormMin, int nNormMax, int bSquare, int x, int y, int xb, int yb);
        /// <summary>
        /// ak, ar, ag and ab are passed unchanged, with no copying, so the caller must supply
        /// memory that stays valid and unmoved (pinned or unmanaged) for the whole call.
        /// </summary>
        [DllImport("bnimaging.dll")] public static extern void CalcHist(IntPtr himg, IntPtr ak, IntPtr ar, IntPtr ag, IntPtr ab);
        [DllImport("bnimaging.dll")] public static extern void CalcHist8bG(IntPtr himg, IntPtr ak);
        [DllImport("bnimaging.dll")] public static extern void Copy(IntPtr hdst, IntPtr hsrc, int x, int y, int xb, int yb);
        [DllImport("bnimaging.dll")] public static extern void Invert24b(IntPtr hdst, IntPtr hsrc, int x, int y, int xb, int yb);
        [DllImport("bnimaging.dll")] public static extern void Invert8bG(IntPtr hdst, IntPtr hsrc, int x, int y, int xb, int yb);
        [DllImport("bnimaging.dll")] public static extern void Threshold24b(IntPtr hdst, IntPtr hsrc, int x, int y, int xb, int yb, int threshold);
        [DllImport("bnimaging.dll")] public static extern void Threshold8bG(IntPtr hdst, IntPtr hsrc, int x, int y, int xb, int yb, int threshold);

        /// <summary>
        /// Post variants take hsrc1 and Pre variants take hsrc2, mirroring the two sources here.
        /// The 24b forms take three floats r, g, b, and the 8bG forms take a single k.
        /// </summary>
        [DllImport("bnimaging.dll")] public static extern void Arithmetic24b(IntPtr hdst, IntPtr hsrc1, IntPtr hsrc2, int x, int y, int xb, int yb, int opnum);
        [DllImport("bnimaging.dll")] public static extern void Arithmetic8bG(IntPtr hdst, IntPtr hsrc1, IntPtr hsrc2, int x, int y, int xb, int yb, int opnum);
        [DllImport("bnimaging.dll")] public static extern void Arithmetic24bPost(IntPtr hdst, IntPtr hsrc1, int x, int y, int xb, int yb, float r, float g, float b, int opnum);
        [DllImport("bnimaging.dll")] public static extern void Arithmetic8bGPost(IntPtr hdst, IntPtr hsrc1, int x, int y, int xb, int yb, float k, int opnum);
        [DllImport("bnimaging.dll")] public static extern void Arithmetic24bPre(IntPtr hdst, IntPtr hsrc2, int x, int y, int xb, int yb, float r, float g, float b, int opnum);
        [DllImport("bnimaging.dll")] public static extern void Arithmetic8bGPre(IntPtr hdst, IntPtr hsrc2, int x, int y, int xb, int yb, float k, int opnum);

        [DllImport("bnimaging.dll")] public static extern void Erosion8bHorizontal(IntPtr hdst, IntPtr hsrc, int x, int y, int xb, int yb, int nSize);
        [DllImport("bnimaging.dll")] public static extern void Erosion8bVertical(IntPtr hdst, IntPtr hsrc, int x, int y, int xb, int yb, int nSize);
        [DllImport("bnimaging.dll")] public static extern void Erosion8bUp(IntPtr hdst, IntPtr hsrc, int x, int y, int xb, int yb, int nSize);
        [DllImport("bnimaging.dll")] public static extern void Erosion8bDown(IntPtr hdst, IntPtr hsrc, int x, int y, int xb, int yb, int nSize);
        [DllImport("bnimaging.dll")] public static extern void Dilation8bHorizontal(IntPtr hdst, IntPtr hsrc, int x, int y, int xb, int yb, int nSize);
        [DllImport("bnimaging.dll")] public static extern void Dilation8bVertical(IntPtr hdst, IntPtr hsrc, int x, int y, int xb, int yb, int nSize);
        [DllImport("bnimaging.dll")] public static extern void Dilation8bUp(IntPtr hdst, IntPtr hsrc, int x, int y, int xb, int yb, int nSize);
        [DllImport("bnimaging.dll")] public static extern void Dilation8bDown(IntPtr hdst, IntPtr hsrc, int x, int y, int xb, int yb, int nSize);
        /// <summary>
        /// streldat is a raw pointer read alongside ssx, ssy, scx and scy; like the histogram
        /// buffers, it must stay valid and fixed until the call returns.
        /// </summary>
        [DllImport("bnimaging.dll")] public static extern void Erosion8b(IntPtr hdst, IntPtr hsrc, int x, int y, int xb, int yb, int ssx, int ssy, int scx, int scy, IntPtr streldat);
        [DllImport("bnimaging.dll")] public static extern void Dilation8b(IntPtr hdst, IntPtr hsrc, int x, int y, int xb, int yb, int ssx, int ssy, int scx, int scy, IntPtr streldat);
    }
}
