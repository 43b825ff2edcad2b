/*
 * Base for filters that read a source image over a rectangle clipped to that image. Apply() makes
 * a result image through the overridable CreateEmptyResult and then fills it through the abstract
 * Apply(dst).
 */
using System.Drawing;

namespace BnFilter.Filter
{
    public abstract class FilterBase
    {
        internal BnImage _src;
        internal Rectangle _rect;

        public FilterBase(BnImage src)
        {
            _src = src;
            // The area starts as the whole source, so the intersections below can only shrink it.
            // An area that does not overlap the source becomes Rectangle.Empty.
            _rect = src.Rect;
        }


        public FilterBase(BnImage src, Rectangle rect) : this(src)
        {
            _rect.Intersect(rect);
        }

        public FilterBase(BnImage src, Rectangle? rect) : this(src)
        {
            // A null rectangle leaves the whole source as the area.
            if (rect != null)
            {
                _rect.Intersect(rect.Value);
            }
        }

        virtual internal BnImage CreateEmptyResult()
        {
            return _src.CloneEmpty();
        }

        public virtual BnImage Apply()
        {
            BnImage retval = this.CreateEmptyResult();

            Apply(retval);

            return retval;
        }

        public abstract void Apply(BnImage dst);
    }
}
