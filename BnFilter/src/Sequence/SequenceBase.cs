/*
 * Runs an iterative image process step by step. Each Step has the subclass's DoNextStep turn the
 * previous image into the next, alternating between two buffers. After each step it stores the
 * average value over the rectangle in a series, and the change from the previous step in a
 * derivative series. Together these decide when the sequence stops. GetTemp and ReleaseTemp keep a
 * pool of scratch images for subclasses, disposed with the sequence.
 */
using BnFilter.Morpho;
using Pelrobex.Draw;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace BnFilter.Sequence
{
    public abstract class SequenceBase : IDisposable
    {
        /// <summary>
        /// True when _src is a 24 bit copy made by this sequence, which Dispose must release.
        /// </summary>
        bool _srcalloc;

        BnImage _src;
        Rectangle _rect;
        BnImage[] _img;             // there are two images for sequence processing
        List<BnImage> _tmp;         // list of temporaries

        int _min;       // minimal index
        int _max;       // maximal index
        int _ind;       // current index of output image (input image has index - 1)

        int _maxiter;               // maximal number of iterations
        double _epsilon;            // epsilon: stop if absolute value of the derivative is below this value

        Function _function;         // functional series
        Function _derivative;       // derivative of the series

        protected abstract void DoNextStep(BnImage dst, BnImage src, int step);

        public int Min { get { return _min; } }
        public int Max { get { return _max; } }
        public int Index { get { return _ind; } }

        /// <summary>
        /// There are two modes. With _maxiter at 0 or below, it runs until the index reaches _max,
        /// so max 5 gives five steps. With _maxiter above 0, it always allows the first step, then
        /// stops at _maxiter or once |derivative| falls to _epsilon or below. For example, with
        /// epsilon 0.5, a change of -0.4 ends the sequence.
        /// </summary>
        public bool NotFinished
        {
            get
            {
                if (_maxiter > 0)
                {
                    if (_ind <= 0)
                    {
                        return true;
                    }
                    else
                    {
                        return _ind < _maxiter && _epsilon < Math.Abs(_derivative[_derivative.Recent]);
                    }
                }
                else
                {
                    return _ind < _max;
                }
            }
        }

        public BnImage Source { get { return _src; } }

        /// <summary>
        /// With _ind 1 this is the source; with _ind 2 it is _img[0], which step 1 wrote.
        /// </summary>
        public BnImage Previous
        {
            get
            {
                return (_ind > 1) ? _img[_ind % 2] : _src;
            }
        }

        /// <summary>
        /// Step k writes slot (k - 1) % 2, so step 1 fills _img[0] and step 2 fills _img[1]. Before
        /// any step, Current is the source.
        /// </summary>
        public BnImage Current
        {
            get
            {
                return (_ind != 0) ? _img[(_ind + 1) % 2] : _src;
            }
        }

        public Rectangle Rect { get { return _rect; } }
        public Function Function { get { return _function; } }
        public Function Derivative { get { return _derivative; } }

        
        public SequenceBase(BnImage src, int max, Rectangle rect)
        {
            // Depths other than 8 bit gray and 24 bit get a 24 bit copy owned and disposed by
            // this sequence.
            if (src.IsGray8b || src.Bpp == 24)
            {
                _srcalloc = false;
                _src = src;
            }
            else
            {
                _srcalloc = true;
                _src = src.Make24b();
            }

            _rect = rect;
            _img = new BnImage[2];
            _tmp = new List<BnImage>();

            _min = 0;
            _max = max;
            _ind = _min;

            _maxiter = 0;
            _epsilon = 0.0;

            // Index 0 holds the source's average over the rectangle, and its derivative is 0, so
            // step 1's change is measured from the source.
            _function = new Function(_min, _max);
            _function[0] = _src.CalcAvrValue(_rect);

            _derivative = new Function(_min, _max);
            _derivative[0] = 0.0;
        }


        /// <summary>
        /// A maxiter above 0 switches NotFinished to the convergence mode; 0 restores the fixed
        /// count up to max.
        /// </summary>
        public void SetStopCondition(int maxiter, double epsilon)
        {
            _maxiter = maxiter;
            _epsilon = epsilon;
        }


        /// <summary>
        /// Scratch images still held by a subclass rather than returned with ReleaseTemp are not
        /// disposed here.
        /// </summary>
        public void Dispose()
        {
            if (this._srcalloc) _src.Dispose();
            if (_img[0] != null) _img[0].Dispose();
            if (_img[1] != null) _img[1].Dispose();

            foreach (var tmp in _tmp)
            {
                tmp.Dispose();
            }

            _tmp = null;
        }


        /// <summary>
        /// The first step reads the original source; later steps read the slot the previous step
        /// wrote and write the other one. A slot is null before its first use or after
        /// GetCurrentImage took its image, and CreateEmptyImage then fills it.
        /// </summary>
        public void Step()
        {
            if (!this.NotFinished)
            {
                return ;
            }

            BnImage src;

            if (this._ind == 0)
            {
                src = _src;
            }
            else
            {
                int srcind = (_ind + 1) % 2;
                
                if (_img[srcind] == null)
                {
                    _img[srcind] = CreateEmptyImage();
                }

                src = _img[srcind];
            }

            BnImage dst;
            int dstind = _ind % 2;

            if (_img[dstind] == null)
            {
                _img[dstind] = CreateEmptyImage();
            }

            dst = _img[dstind];

            // _ind is incremented before the call, so DoNextStep gets the 1-based step number and
            // the series index matches it.
            this.DoNextStep(dst, src, ++_ind);
            // The average covers _rect, as index 0 does.
            _function[_ind] = dst.CalcAvrValue(_rect);
            // The derivative is the plain difference of averages; 120.0 followed by 117.5 gives
            // -2.5.
            _derivative[_ind] = _function[_ind] - _function[_ind - 1];
        }


        // returns an image from _img[] array and set array item to null
        public BnImage GetCurrentImage()
        {
            // The caller takes ownership of the returned image. Before any Step this returns null,
            // because Current is then the source and is not held in the array.
            int ind = (_ind + 1) % 2;
            BnImage retval = _img[ind];
            _img[ind] = null;
            return retval;
        }


        /// <summary>
        /// Pooled images come back last in, first out; a new empty image is made only when the pool
        /// is empty.
        /// </summary>
        protected BnImage GetTemp()
        {
            if (_tmp.Count > 0)
            {
                BnImage retval = _tmp[_tmp.Count - 1];
                _tmp.RemoveAt(_tmp.Count - 1);
                return retval;
            }
            else
            {
                return CreateEmptyImage();
            }
        }


        /// <summary>
        /// Hands the image back to the pool instead of disposing it, so later GetTemp calls reuse
        /// it.
        /// </summary>
        protected void ReleaseTemp(BnImage img)
        {
            _tmp.Add(img);
        }


        /// <summary>
        /// By default, each buffer and scratch image is a CloneEmpty of the source.
        /// </summary>
        protected virtual BnImage CreateEmptyImage()
        {
            return _src.CloneEmpty();
        }
    }
}
