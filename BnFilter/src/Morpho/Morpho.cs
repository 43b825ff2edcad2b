/*
 * Runs a chain of morphological steps, described by a text string, over a source image and writes
 * the final result into a destination image. Apply parses the string with MolString into items and
 * feeds each item's output into the next step. It uses one temporary image for two steps and
 * alternates between two for three or more. Perform turns each item into calls to abstract
 * erosion, dilation, copy, invert and arithmetic primitives, which Morpho8 supplies for 8-bit gray
 * images and Morpho24 for all others. Scratch images pass from a free list to a used list and
 * back, and Apply disposes all of them when it finishes. When only a region is wanted, each
 * earlier stage of a compound operation works on a grown rectangle, so the next stage finds
 * computed neighbours at the region's edge.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BnFilter.Morpho;
using BnFilter.Filter;

namespace BnFilter.Morpho
{
    /// <summary>
    /// Morphological image analysis.
    /// </summary>
    abstract class Morpho
    {
        /// <summary>
        /// Source image that every step reads first; Apply returns false when it is null.
        /// </summary>
        internal BnImage _src;
        /// <summary>
        /// Step description that Apply parses with MolString, one MolItem per step, each time Apply
        /// runs.
        /// </summary>
        internal string _mol;
        /// <summary>
        /// Region to compute, already clipped by the constructor to the source bounds.
        /// </summary>
        internal Rectangle _rect;
        /// <summary>
        /// True when the clipped region equals the whole source; Apply then passes a null region,
        /// which means the entire image.
        /// </summary>
        internal bool _whole;
        /// <summary>
        /// Scratch images ready for reuse, taken from the front by GetTemporary. All of them have
        /// the source's size, bit depth and format.
        /// </summary>
        LinkedList<BnImage> _freepool = new LinkedList<BnImage>();
        /// <summary>
        /// Scratch images handed out and not yet released. ReleaseTemporary moves one back to the
        /// free list, and ReleasePools disposes both lists.
        /// </summary>
        LinkedList<BnImage> _usedpool = new LinkedList<BnImage>();

        /// <summary>
        /// Primitives supplied by the subclass that Create picks; each compound operation below
        /// chains them and stops at the first false result.
        /// </summary>
        internal abstract bool Copy(BnImage dst, BnImage src, Rectangle? rect);
        internal abstract bool Invert(BnImage dst, BnImage src, Rectangle? rect);
        internal abstract bool Arithmetic(BnImage dst, BnImage src1, BnImage src2, ArithmeticType at, Rectangle? rect);
        /// <summary>
        /// Each operation has two overloads: one takes a built-in element type and size, the other
        /// an explicit Strel, which user-defined, circle and generated line elements use.
        /// </summary>
        internal abstract bool Erosion(BnImage dst, BnImage src, StrelType eltype, int size, Rectangle? rect);
        internal abstract bool Dilation(BnImage dst, BnImage src, StrelType eltype, int size, Rectangle? rect);
        internal abstract bool Erosion(BnImage dst, BnImage src, Strel strel, Rectangle? rect);
        internal abstract bool Dilation(BnImage dst, BnImage src, Strel strel, Rectangle? rect);

        /// <summary>
        /// Create a morphological analyzer for the whole source image.
        /// </summary>
        public static Morpho Create(BnImage src, string mol)
        {
            // Passing the full source rectangle makes _whole true, so Apply works on the entire
            // image.
            return Create(src, mol, src.Rect);
        }

        /// <summary>
        /// Create a morphological analyzer for a region of the source image.
        /// </summary>
        public static Morpho Create(BnImage src, string mol, Rectangle rect)
        {
            // Only 8-bit gray sources get Morpho8; every other source falls through to Morpho24.
            if (src.IsGray8b) return new Morpho8(src, mol, rect);
            return new Morpho24(src, mol, rect);
        }

        internal Morpho(BnImage src, string mol, Rectangle rect)
        {
            this._src = src;
            this._mol = mol;
            this._rect = rect;
            // Clipping keeps the region inside the image: (-10,-10,50,50) on a 100x100 source
            // becomes (0,0,40,40). A rectangle that misses the image entirely becomes empty.
            this._rect.Intersect(src.Rect);
            // Equality after clipping decides the whole-image path, so a region larger than the
            // image also counts as whole.
            this._whole = (this._rect == src.Rect);
        }

        /// <summary>
        /// Reuses the first free image when there is one, otherwise allocates a new one shaped like
        /// the source. A reused image may still hold pixels from its earlier use. Either way the
        /// image is recorded as used, so ReleasePools can dispose it.
        /// </summary>
        internal BnImage GetTemporary()
        {
            BnImage img = null;

            if (_freepool.Count > 0)
            {
                img = _freepool.First.Value;
                _freepool.RemoveFirst();
            }
            else
            {
                img = new BnImage(_src.Width, _src.Height, _src.Bpp, _src.Format);
            }

            _usedpool.AddFirst(img);
            return img;
        }

        /// <summary>
        /// Moves an image from the used list back to the free list. Because the removal throws when
        /// the image is not in the used list, releasing twice, or releasing an image that never
        /// came from the pool, raises an exception.
        /// </summary>
        internal void ReleaseTemporary(BnImage img)
        {
            _RemoveFromUsedPool(img);
            _freepool.AddFirst(img);
        }

        /// <summary>
        /// Registers an image the pool did not create. Either list hands it to ReleasePools, which
        /// disposes it at the end of Apply.
        /// </summary>
        internal void AddImageToPool(BnImage img, bool used)
        {
            if (used) _usedpool.AddFirst(img);
            else _freepool.AddFirst(img);
        }

        private void _RemoveFromUsedPool(BnImage img)
        {
            // The loop checks by reference that the image really is in the used list before
            // removing it; reaching the end of the loop means it was never handed out.
            foreach (BnImage i in _usedpool)
            {
                if (Object.ReferenceEquals(i, img))
                {
                    _usedpool.Remove(img);
                    return;
                }
            }
            throw new Exception("Value not found");
        }

        /// <summary>
        /// Disposes every pooled image, used or free, and empties both lists, so the next
        /// GetTemporary allocates afresh.
        /// </summary>
        private void ReleasePools()
        {
            foreach (BnImage img in _usedpool)
                img.Dispose();
            _usedpool.Clear();
            foreach (BnImage img in _freepool)
                img.Dispose();
            _freepool.Clear();
        }

        /// <summary>
        /// Widens a region by size on every side and clips it to the bounds, so a first stage
        /// covers the neighbours a second stage reads. Null stays null, meaning the whole image.
        /// For example, (10,10,20,20) grown by 3 in 100x100 gives (7,7,26,26), and (1,1,20,20)
        /// gives (-2,-2,26,26), clipped to (0,0,24,24).
        /// </summary>
        private static Rectangle? Grow(Rectangle? rect, int size, Rectangle bounds)
        {
            if (rect == null) return null;
            Rectangle r = rect.Value;
            r.Inflate(size, size);
            r.Intersect(bounds);
            return r;
        }

        /// <summary>
        /// Apply morphological analysis to the source image.
        /// </summary>
        /// <param name="dst">Destination image.</param>
        /// <returns>Returns true if successful.</returns>
        public virtual bool Apply(BnImage dst)
        {
            // Without a source nothing is computed and dst is left untouched.
            if (_src == null) return false;

            /* extract structuring elements */

            List<MolItem> smol = new List<MolItem>();
            MolString mols = new MolString(this._mol);
            MolItem item;
            // Reads every item before any pixel is written. One item with an invalid operation
            // type makes the whole Apply return false, and an empty string yields no items and
            // also returns false.
            while (!mols.IsEmpty)
            {
                /* read the mol structuring elements */
                item = mols.GetNext();
                if (!item.optype.IsValid) return false;
                smol.Add(item);
            }
            if (smol.Count == 0) return false;

            // Reallocates dst only when its rectangle, bit depth or grayness differs from the
            // source, taking the format from the source; a matching dst is reused as it is.
            if (dst.Rect != _src.Rect
             || dst.Bpp != _src.Bpp || dst.IsGray != _src.IsGray)
                dst.CreateEmptyImage(_src.Width, _src.Height, _src.Bpp, _src.Format);

            Rectangle? rect = null;
            // A null region tells ApplyStep to compute the whole image, and a non-null one to
            // compute only _rect and copy the rest.
            if (!_whole) rect = _rect;
            bool ok = true;

            // One step writes straight into dst, so no temporary is needed.
            if (smol.Count == 1)
            {
                if (ok) ok = ApplyStep(dst, this._src, smol[0], rect);
            }
            else if (smol.Count == 2)
            {
                // Two steps go source to temporary to dst, with one scratch image.
                BnImage tmp = GetTemporary();
                if (ok) ok = ApplyStep(tmp, this._src, smol[0], rect);
                if (ok) ok = ApplyStep(dst, tmp, smol[1], rect);
                ReleaseTemporary(tmp);
            }
            else
            {
                // Three or more steps alternate between two temporaries. For four items: step 0
                // writes tmp[0]; k=1 writes tmp[1] from tmp[0]; k=2 writes tmp[0] from tmp[1]; the
                // last step writes dst from tmp[0]. After a failure, ok stays false, the remaining
                // steps are skipped, and both temporaries are still released.
                BnImage[] tmp = new BnImage[2];
                tmp[0] = GetTemporary();
                tmp[1] = GetTemporary();
                int b1 = 0;
                int b2 = 0;

                if (ok) ok = ApplyStep(tmp[b2], this._src, smol[0], rect);
                for (int k = 1; k < smol.Count - 1; ++k)
                {
                    b2 = (b1 + 1) % 2;
                    if (ok) ok = ApplyStep(tmp[b2], tmp[b1], smol[k], rect);
                    b1 = b2;
                }
                if (ok) ok = ApplyStep(dst, tmp[b1], smol[smol.Count - 1], rect);

                ReleaseTemporary(tmp[0]);
                ReleaseTemporary(tmp[1]);
            }

            // Disposes every scratch image, and any image added with AddImageToPool, so nothing is
            // kept between calls to Apply.
            ReleasePools();
            return ok;
        }

        /// <summary>
        /// Runs one item. Apply passes a null region only when _whole is true, and then the else
        /// branch hands Perform _rect, which equals the full source rectangle. With a region, the
        /// result goes to a temporary, the whole source is copied into dst, and the region is then
        /// pasted over it. Pixels outside the region therefore equal the source, and swapping the
        /// two copies would overwrite the result.
        /// </summary>
        bool ApplyStep(BnImage dst, BnImage src, MolItem molitem, Rectangle? rect)
        {
            bool ok = true;
            /* calculate only a region and copy the rest */
            if (rect != null)
            {
                BnImage tmp = GetTemporary();
                if (ok) ok = this.Perform(tmp, src, molitem, rect);
                if (ok) ok = this.Copy(dst, src, null);
                if (ok) ok = this.Copy(dst, tmp, rect);
                ReleaseTemporary(tmp);
            }
            /* calculate the complete result */
            else if (ok) ok = this.Perform(dst, src, molitem, _rect);
            return ok;
        }

        /// <summary>
        /// Dispatches one item: by-reconstruction first, then user-defined elements, then the
        /// operation type. The region is where dst must be correct; earlier stages are widened with
        /// Grow so the last stage reads computed neighbours. An unknown operation type returns
        /// false.
        /// </summary>
        private bool Perform(BnImage dst, BnImage src, MolItem molitem, Rectangle? rect)
        {
            Rectangle? r1, r2;
            BnImage tmp;
            // By reconstruction: the erosion (opening) or dilation (closing) is the marker, which
            // the geodesic reconstruction under (above) the source rebuilds until nothing changes.
            if (molitem.byrec)
            {
                // The marker is computed over the whole image (null region) and copied whole into
                // dst, so the region does not limit this path. The using block disposes the
                // reconstruction only after its current image has been copied.
                bool open = (molitem.optype == OpType.Opening);
                MolItem first = new MolItem(open ? OpType.Erosion : OpType.Dilation, molitem.eltype, molitem.size);
                first.user = molitem.user;
                tmp = GetTemporary();
                bool ok = this.Perform(tmp, src, first, null);
                using (Sequence.Reconstruction rec = new Sequence.Reconstruction(tmp, src,
                    open ? OpType.Dilation : OpType.Erosion, int.MaxValue, 0.0))
                {
                    while (ok && rec.NotFinished) rec.Step();
                    ok = ok && this.Copy(dst, rec.Current, null);
                }
                ReleaseTemporary(tmp);
                return ok;
            }
            if (molitem.eltype == StrelType.UserDefined)
            {
                // The element text of the item is parsed into a Strel. When it cannot be parsed,
                // the step fails, and otherwise the Strel overload of Perform handles the
                // operation type.
                Strel userdef = Strel.Parse(molitem.user);
                if (userdef == null) return false;
                return this.Perform(dst, src, molitem.optype, userdef, rect);
            }
            else if (molitem.optype == OpType.Erosion) return this.PerformErosion(dst, src, molitem.eltype, molitem.size, rect);
            else if (molitem.optype == OpType.Dilation) return this.PerformDilation(dst, src, molitem.eltype, molitem.size, rect);
            else if (molitem.optype == OpType.Opening)
            {
                // Opening is erosion followed by dilation. The erosion covers the region grown by
                // size, so the dilation at the region's edge reads eroded values: size 2 on
                // (10,10,20,20) erodes over (8,8,24,24).
                r1 = Grow(rect, molitem.size, src.Rect);
                tmp = GetTemporary();
                if (!this.PerformErosion(tmp, src, molitem.eltype, molitem.size, r1)) return false;
                if (!this.PerformDilation(dst, tmp, molitem.eltype, molitem.size, rect)) return false;
                ReleaseTemporary(tmp);
                return true;
            }
            else if (molitem.optype == OpType.Closing)
            {
                r1 = Grow(rect, molitem.size, src.Rect);
                tmp = GetTemporary();
                if (!this.PerformDilation(tmp, src, molitem.eltype, molitem.size, r1)) return false;
                if (!this.PerformErosion(dst, tmp, molitem.eltype, molitem.size, rect)) return false;
                ReleaseTemporary(tmp);
                return true;
            }
            else if (molitem.optype == OpType.AltOpenClose)
            {
                // Erodes by size, dilates by twice size, then erodes by size. The stages cover
                // regions grown by 3*size and 2*size: size 2 on (10,10,20,20) gives (4,4,32,32)
                // and (6,6,28,28) before the final erosion writes the region itself.
                r1 = Grow(rect, 3 * molitem.size, src.Rect); r2 = Grow(rect, 2 * molitem.size, src.Rect);
                BnImage tmp1 = GetTemporary();
                BnImage tmp2 = GetTemporary();
                if (!this.PerformErosion(tmp1, src, molitem.eltype, molitem.size, r1)) return false;
                if (!this.PerformDilation(tmp2, tmp1, molitem.eltype, molitem.size * 2, r2)) return false;
                if (!this.PerformErosion(dst, tmp2, molitem.eltype, molitem.size, rect)) return false;
                ReleaseTemporary(tmp1);
                ReleaseTemporary(tmp2);
                return true;
            }
            else if (molitem.optype == OpType.AltCloseOpen)
            {
                // Mirror of the branch above: dilation by size, erosion by twice size, dilation by
                // size, over the same grown regions.
                r1 = Grow(rect, 3 * molitem.size, src.Rect); r2 = Grow(rect, 2 * molitem.size, src.Rect);
                BnImage tmp1 = GetTemporary();
                BnImage tmp2 = GetTemporary();
                if (!this.PerformDilation(tmp1, src, molitem.eltype, molitem.size, r1)) return false;
                if (!this.PerformErosion(tmp2, tmp1, molitem.eltype, molitem.size * 2, r2)) return false;
                if (!this.PerformDilation(dst, tmp2, molitem.eltype, molitem.size, rect)) return false;
                ReleaseTemporary(tmp1);
                ReleaseTemporary(tmp2);
                return true;
            }
            else if (molitem.optype == OpType.BlackTopHat)
            {
                // Computes an erosion-then-dilation into dst, then calls Arithmetic Sub with the
                // source as the first operand and that result as the second, within the region.
                r1 = Grow(rect, molitem.size, src.Rect);
                tmp = GetTemporary();
                if (!this.PerformErosion(tmp, src, molitem.eltype, molitem.size, r1)) return false;
                if (!this.PerformDilation(dst, tmp, molitem.eltype, molitem.size, rect)) return false;
                ReleaseTemporary(tmp);
                return this.Arithmetic(dst, src, dst, ArithmeticType.Sub, rect);
            }
            else if (molitem.optype == OpType.WhiteTopHat)
            {
                // Computes a dilation-then-erosion into dst, then calls Arithmetic Sub with that
                // result as the first operand and the source as the second.
                r1 = Grow(rect, molitem.size, src.Rect);
                tmp = GetTemporary();
                if (!this.PerformDilation(tmp, src, molitem.eltype, molitem.size, r1)) return false;
                if (!this.PerformErosion(dst, tmp, molitem.eltype, molitem.size, rect)) return false;
                ReleaseTemporary(tmp);
                return this.Arithmetic(dst, dst, src, ArithmeticType.Sub, rect);
            }
            else if (molitem.optype == OpType.MultiStrelErosion)
            {
                // Starts from an erosion by the Down line. It then erodes by one line for each
                // index a from 1 to 4*size-1 and folds each result into dst with Max. With size 3
                // that is 11 further lines, 12 in all. An index that CheckLine maps to a built-in
                // type uses it; the others get a line from GenerateLine, which also receives the
                // LinesOnCircle flag.
                bool usecircle = (molitem.eltype == StrelType.LinesOnCircle);
                if (!this.Perform(dst, src, new MolItem(OpType.Erosion, StrelType.Down, molitem.size), rect)) return false;
                tmp = GetTemporary();
                for (int a = 1; a < 4 * molitem.size; ++a)
                {
                    StrelType line = Strel.CheckLine(molitem.size, a);
                    if (line != StrelType.Invalid)
                    {
                        if (!this.Perform(tmp, src, new MolItem(OpType.Erosion, line, molitem.size), rect)) return false;
                    }
                    else
                    {
                        Strel strel = Strel.GenerateLine(molitem.size, a, usecircle);
                        if (!this.Perform(tmp, src, OpType.Erosion, strel, rect)) return false;
                    }
                    if (!this.Arithmetic(dst, dst, tmp, ArithmeticType.Max, rect)) return false;
                }
                ReleaseTemporary(tmp);
                return true;
            }
            else if (molitem.optype == OpType.MultiStrelDilation)
            {
                // Same line set as the multi-line erosion, but it dilates and folds the results
                // with Min.
                bool usecircle = (molitem.eltype == StrelType.LinesOnCircle);
                if (!this.Perform(dst, src, new MolItem(OpType.Dilation, StrelType.Down, molitem.size), rect)) return false;
                tmp = GetTemporary();
                for (int a = 1; a < 4 * molitem.size; ++a)
                {
                    StrelType line = Strel.CheckLine(molitem.size, a);
                    if (line != StrelType.Invalid)
                    {
                        if (!this.Perform(tmp, src, new MolItem(OpType.Dilation, line, molitem.size), rect)) return false;
                    }
                    else
                    {
                        Strel strel = Strel.GenerateLine(molitem.size, a, usecircle);
                        if (!this.Perform(tmp, src, OpType.Dilation, strel, rect)) return false;
                    }
                    if (!this.Arithmetic(dst, dst, tmp, ArithmeticType.Min, rect)) return false;
                }
                ReleaseTemporary(tmp);
                return true;
            }
            else if (molitem.optype == OpType.MultiStrelOpening)
            {
                // Same line set, with openings folded by Max; each opening grows its own
                // first-stage region inside the recursive call.
                bool usecircle = (molitem.eltype == StrelType.LinesOnCircle);
                if (!this.Perform(dst, src, new MolItem(OpType.Opening, StrelType.Down, molitem.size), rect)) return false;
                tmp = GetTemporary();
                for (int a = 1; a < 4 * molitem.size; ++a)
                {
                    StrelType line = Strel.CheckLine(molitem.size, a);
                    if (line != StrelType.Invalid)
                    {
                        if (!this.Perform(tmp, src, new MolItem(OpType.Opening, line, molitem.size), rect)) return false;
                    }
                    else
                    {
                        Strel strel = Strel.GenerateLine(molitem.size, a, usecircle);
                        if (!this.Perform(tmp, src, OpType.Opening, strel, rect)) return false;
                    }
                    if (!this.Arithmetic(dst, dst, tmp, ArithmeticType.Max, rect)) return false;
                }
                ReleaseTemporary(tmp);
                return true;
            }
            else if (molitem.optype == OpType.MultiStrelClosing)
            {
                // Same line set, with closings folded by Min.
                bool usecircle = (molitem.eltype == StrelType.LinesOnCircle);
                if (!this.Perform(dst, src, new MolItem(OpType.Closing, StrelType.Down, molitem.size), rect)) return false;
                tmp = GetTemporary();
                for (int a = 1; a < 4 * molitem.size; ++a)
                {
                    StrelType line = Strel.CheckLine(molitem.size, a);
                    if (line != StrelType.Invalid)
                    {
                        if (!this.Perform(tmp, src, new MolItem(OpType.Closing, line, molitem.size), rect)) return false;
                    }
                    else
                    {
                        Strel strel = Strel.GenerateLine(molitem.size, a, usecircle);
                        if (!this.Perform(tmp, src, OpType.Closing, strel, rect)) return false;
                    }
                    if (!this.Arithmetic(dst, dst, tmp, ArithmeticType.Min, rect)) return false;
                }
                ReleaseTemporary(tmp);
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Runs an operation with an explicit element. Every operation except HitAndMiss rejects a
        /// hit-and-miss element, and HitAndMiss rejects any other element. Regions grow by
        /// strel.Radius rather than by an item size.
        /// </summary>
        private bool Perform(BnImage dst, BnImage src, OpType optype, Strel strel, Rectangle? rect)
        {
            if (optype == OpType.Erosion)
            {
                if (strel.HitAndMiss) return false;
                else return this.Erosion(dst, src, strel, rect);
            }
            else if (optype == OpType.Dilation)
            {
                if (strel.HitAndMiss) return false;
                return this.Dilation(dst, src, strel, rect);
            }
            else if (optype == OpType.Opening)
            {
                Rectangle? r1;
                if (strel.HitAndMiss) return false;
                r1 = Grow(rect, strel.Radius, src.Rect);
                BnImage tmp = GetTemporary();
                if (!this.Erosion(tmp, src, strel, r1)) return false;
                if (!this.Dilation(dst, tmp, strel, rect)) return false;
                ReleaseTemporary(tmp);
                return true;
            }
            else if (optype == OpType.Closing)
            {
                Rectangle? r1;
                if (strel.HitAndMiss) return false;
                r1 = Grow(rect, strel.Radius, src.Rect);
                BnImage tmp = GetTemporary();
                if (!this.Dilation(tmp, src, strel, r1)) return false;
                if (!this.Erosion(dst, tmp, strel, rect)) return false;
                ReleaseTemporary(tmp);
                return true;
            }
            else if (optype == OpType.AltOpenClose)
            {
                Rectangle? r1, r2, r3;
                if (strel.HitAndMiss) return false;
                // Four separate stages, erosion, dilation, dilation, erosion, each over a region
                // one radius smaller: radius 2 on (10,10,20,20) gives (4,4,32,32), (6,6,28,28),
                // (8,8,24,24), then the region. t1 can be overwritten by the third stage because
                // the second stage has already read it.
                r1 = Grow(rect, 3 * strel.Radius, src.Rect); r2 = Grow(rect, 2 * strel.Radius, src.Rect); r3 = Grow(rect, strel.Radius, src.Rect);
                BnImage t1 = GetTemporary();
                BnImage t2 = GetTemporary();
                if (!this.Erosion(t1, src, strel, r1)) return false;
                if (!this.Dilation(t2, t1, strel, r2)) return false;
                if (!this.Dilation(t1, t2, strel, r3)) return false;
                if (!this.Erosion(dst, t1, strel, rect)) return false;
                ReleaseTemporary(t1);
                ReleaseTemporary(t2);
                return true;
            }
            else if (optype == OpType.AltCloseOpen)
            {
                Rectangle? r1, r2, r3;
                if (strel.HitAndMiss) return false;
                // Mirror of the branch above: dilation, erosion, erosion, dilation over the same
                // shrinking regions, with t1 reused the same way.
                r1 = Grow(rect, 3 * strel.Radius, src.Rect); r2 = Grow(rect, 2 * strel.Radius, src.Rect); r3 = Grow(rect, strel.Radius, src.Rect);
                BnImage t1 = GetTemporary();
                BnImage t2 = GetTemporary();
                if (!this.Dilation(t1, src, strel, r1)) return false;
                if (!this.Erosion(t2, t1, strel, r2)) return false;
                if (!this.Erosion(t1, t2, strel, r3)) return false;
                if (!this.Dilation(dst, t1, strel, rect)) return false;
                ReleaseTemporary(t1);
                ReleaseTemporary(t2);
                return true;
            }
            else if (optype == OpType.BlackTopHat)
            {
                Rectangle? r1;
                if (strel.HitAndMiss) return false;
                // Same as the item-based branch above with the same subtraction order, growing the
                // region by the element's radius instead of a size.
                r1 = Grow(rect, strel.Radius, src.Rect);
                BnImage tmp = GetTemporary();
                if (!this.Erosion(tmp, src, strel, r1)) return false;
                if (!this.Dilation(dst, tmp, strel, rect)) return false;
                ReleaseTemporary(tmp);
                return this.Arithmetic(dst, src, dst, ArithmeticType.Sub, rect);
            }
            else if (optype == OpType.WhiteTopHat)
            {
                Rectangle? r1;
                if (strel.HitAndMiss) return false;
                // Same as the item-based branch above with the same subtraction order, growing the
                // region by the element's radius.
                r1 = Grow(rect, strel.Radius, src.Rect);
                BnImage tmp = GetTemporary();
                if (!this.Dilation(tmp, src, strel, r1)) return false;
                if (!this.Erosion(dst, tmp, strel, rect)) return false;
                ReleaseTemporary(tmp);
                return this.Arithmetic(dst, dst, src, ArithmeticType.Sub, rect);
            }
            else if (optype == OpType.HitAndMiss)
            {
                if (!strel.HitAndMiss) return false;
                Strel strel1, strel2;
                // The element is split into the two parts used below; the first is applied to the
                // plain source, the second to the inverted one.
                strel.GetHitAndMissStrels(out strel1, out strel2);
                BnImage tmp = GetTemporary();
                // The inverted source is eroded by the second element and the plain source by the
                // first. Their pixelwise minimum is the hit-and-miss result. The inversion covers
                // the region grown by the element's radius, which the erosion reads.
                if (!this.Invert(tmp, src, Grow(rect, strel.Radius, src.Rect))) return false;
                if (!this.Erosion(dst, tmp, strel2, rect)) return false;
                // tmp can be overwritten here because the previous line has already consumed the
                // inverted image.
                if (!this.Erosion(tmp, src, strel1, rect)) return false;
                if (!this.Arithmetic(dst, dst, tmp, ArithmeticType.Min, rect)) return false;
                ReleaseTemporary(tmp);
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Builds an erosion by a named element from the primitives. The four line types map
        /// directly. Square and Diamond run two lines in sequence. Cross, X and Star erode the
        /// source by two or four lines separately and combine the results with Min. Circle uses a
        /// generated Strel, and any other type returns false.
        /// </summary>
        private bool PerformErosion(BnImage dst, BnImage src, StrelType eltype, int size, Rectangle? rect)
        {
            // Widened region for the first stage of a sequential composition, whose output the
            // second stage reads up to size pixels away.
            Rectangle? r1 = Grow(rect, size, src.Rect);

            if (eltype == StrelType.Horizontal) return this.Erosion(dst, src, StrelType.Horizontal, size, rect);
            else if (eltype == StrelType.Vertical) return this.Erosion(dst, src, StrelType.Vertical, size, rect);
            else if (eltype == StrelType.Up) return this.Erosion(dst, src, StrelType.Up, size, rect);
            else if (eltype == StrelType.Down) return this.Erosion(dst, src, StrelType.Down, size, rect);
            else if (eltype == StrelType.Square)
            {
                // The horizontal pass covers the grown region so the vertical pass, which covers
                // only the region, finds computed rows above and below.
                BnImage tmp = GetTemporary();
                if (!this.Erosion(tmp, src, StrelType.Horizontal, size, r1)) return false;
                if (!this.Erosion(dst, tmp, StrelType.Vertical, size, rect)) return false;
                ReleaseTemporary(tmp);
                return true;
            }
            else if (eltype == StrelType.Diamond)
            {
                // Up then Down diagonals in sequence, with the same grown first stage as Square.
                BnImage tmp = GetTemporary();
                if (!this.Erosion(tmp, src, StrelType.Up, size, r1)) return false;
                if (!this.Erosion(dst, tmp, StrelType.Down, size, rect)) return false;
                ReleaseTemporary(tmp);
                return true;
            }
            else if (eltype == StrelType.Cross)
            {
                // Both lines read the source independently, and their pixelwise minimum gives the
                // union-shaped cross result.
                BnImage tmp = GetTemporary();
                if (!this.Erosion(tmp, src, StrelType.Horizontal, size, r1)) return false;
                if (!this.Erosion(dst, src, StrelType.Vertical, size, rect)) return false;
                if (!this.Arithmetic(dst, dst, tmp, ArithmeticType.Min, rect)) return false;
                ReleaseTemporary(tmp);
                return true;
            }
            else if (eltype == StrelType.X)
            {
                // Both diagonals erode the source over the region itself, and Min combines them.
                BnImage tmp = GetTemporary();
                if (!this.Erosion(tmp, src, StrelType.Up, size, rect)) return false;
                if (!this.Erosion(dst, src, StrelType.Down, size, rect)) return false;
                if (!this.Arithmetic(dst, dst, tmp, ArithmeticType.Min, rect)) return false;
                ReleaseTemporary(tmp);
                return true;
            }
            else if (eltype == StrelType.Star)
            {
                // Four independent line erosions of the source are folded into dst with Min. Their
                // order does not affect the minimum, and t1 to t3 are needed because every pass
                // reads the unchanged source.
                BnImage t1 = GetTemporary();
                BnImage t2 = GetTemporary();
                BnImage t3 = GetTemporary();
                if (!this.Erosion(t1, src, StrelType.Horizontal, size, rect)) return false;
                if (!this.Erosion(t2, src, StrelType.Vertical, size, rect)) return false;
                if (!this.Erosion(t3, src, StrelType.Up, size, rect)) return false;
                if (!this.Erosion(dst, src, StrelType.Down, size, rect)) return false;
                if (!this.Arithmetic(dst, dst, t1, ArithmeticType.Min, rect)) return false;
                if (!this.Arithmetic(dst, dst, t2, ArithmeticType.Min, rect)) return false;
                if (!this.Arithmetic(dst, dst, t3, ArithmeticType.Min, rect)) return false;
                ReleaseTemporary(t1);
                ReleaseTemporary(t2);
                ReleaseTemporary(t3);
                return true;
            }
            else if (eltype == StrelType.Circle)
            {
                // A round element has no line decomposition here, so a Strel of the given size
                // goes to the general erosion.
                Strel strel = Strel.GenerateCircle(size);
                return this.Erosion(dst, src, strel, rect);
            }
            else return false;
        }

        /// <summary>
        /// Builds a dilation by a named element with the same decompositions as PerformErosion,
        /// combining the parallel cases with Max instead of Min.
        /// </summary>
        private bool PerformDilation(BnImage dst, BnImage src, StrelType eltype, int size, Rectangle? rect)
        {
            Rectangle? r1 = Grow(rect, size, src.Rect);

            if (eltype == StrelType.Horizontal) return this.Dilation(dst, src, StrelType.Horizontal, size, rect);
            else if (eltype == StrelType.Vertical) return this.Dilation(dst, src, StrelType.Vertical, size, rect);
            else if (eltype == StrelType.Up) return this.Dilation(dst, src, StrelType.Up, size, rect);
            else if (eltype == StrelType.Down) return this.Dilation(dst, src, StrelType.Down, size, rect);
            else if (eltype == StrelType.Square)
            {
                BnImage tmp = GetTemporary();
                // The first pass covers the grown region so the vertical pass finds computed rows
                // at the region's edge.
                if (!this.Dilation(tmp, src, StrelType.Horizontal, size, r1)) return false;
                if (!this.Dilation(dst, tmp, StrelType.Vertical, size, rect)) return false;
                ReleaseTemporary(tmp);
                return true;
            }
            else if (eltype == StrelType.Diamond)
            {
                BnImage tmp = GetTemporary();
                // Up then Down diagonals in sequence, with the first stage grown as for Square.
                if (!this.Dilation(tmp, src, StrelType.Up, size, r1)) return false;
                if (!this.Dilation(dst, tmp, StrelType.Down, size, rect)) return false;
                ReleaseTemporary(tmp);
                return true;
            }
            else if (eltype == StrelType.Cross)
            {
                BnImage tmp = GetTemporary();
                if (!this.Dilation(tmp, src, StrelType.Horizontal, size, r1)) return false;
                if (!this.Dilation(dst, src, StrelType.Vertical, size, rect)) return false;
                // Horizontal and vertical dilations of the source are combined with Max.
                if (!this.Arithmetic(dst, dst, tmp, ArithmeticType.Max, rect)) return false;
                ReleaseTemporary(tmp);
                return true;
            }
            else if (eltype == StrelType.X)
            {
                BnImage tmp = GetTemporary();
                // Both diagonals dilate the source over the region itself, and Max combines them.
                if (!this.Dilation(tmp, src, StrelType.Up, size, rect)) return false;
                if (!this.Dilation(dst, src, StrelType.Down, size, rect)) return false;
                if (!this.Arithmetic(dst, dst, tmp, ArithmeticType.Max, rect)) return false;
                ReleaseTemporary(tmp);
                return true;
            }
            else if (eltype == StrelType.Star)
            {
                BnImage t1 = GetTemporary();
                BnImage t2 = GetTemporary();
                BnImage t3 = GetTemporary();
                // Four independent line dilations of the source are folded into dst with Max, so
                // the order of the folds does not matter.
                if (!this.Dilation(t1, src, StrelType.Horizontal, size, rect)) return false;
                if (!this.Dilation(t2, src, StrelType.Vertical, size, rect)) return false;
                if (!this.Dilation(t3, src, StrelType.Up, size, rect)) return false;
                if (!this.Dilation(dst, src, StrelType.Down, size, rect)) return false;
                if (!this.Arithmetic(dst, dst, t1, ArithmeticType.Max, rect)) return false;
                if (!this.Arithmetic(dst, dst, t2, ArithmeticType.Max, rect)) return false;
                if (!this.Arithmetic(dst, dst, t3, ArithmeticType.Max, rect)) return false;
                ReleaseTemporary(t1);
                ReleaseTemporary(t2);
                ReleaseTemporary(t3);
                return true;
            }
            else if (eltype == StrelType.Circle)
            {
                // A round element goes as a generated Strel to the general dilation.
                Strel strel = Strel.GenerateCircle(size);
                return this.Dilation(dst, src, strel, rect);
            }
            else return false;
        }
    }
}
