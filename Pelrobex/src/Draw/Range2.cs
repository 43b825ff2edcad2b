namespace Pelrobex.Draw
{
    /// <summary>
    /// Range2 class represents a range in a two dimensional scope
    /// </summary>
    class Range2
    {
        /// <summary>
        /// A new range starts inverted, with min at double.MaxValue and max at double.MinValue. The
        /// first added value therefore sets both ends, and IsValid is false until then.
        /// </summary>
        double _minDom = double.MaxValue;
        double _maxDom = double.MinValue;
        double _minVal = double.MaxValue;
        double _maxVal = double.MinValue;

        /// <summary>
        /// Creates a new empty range.
        /// </summary>
        public Range2()
        {
        }

        /// <summary>
        /// Creates a new range with specified minimum and maximum values.
        /// </summary>
        /// <param name="mindom">The minimum value for domain.</param>
        /// <param name="maxdom">The maximum value for domain.</param>
        /// <param name="minval">The minimum value for value.</param>
        /// <param name="maxval">The maximum value for value.</param>
        public Range2(double mindom, double maxdom, double minval, double maxval)
        {
            // Order is not checked, so passing a min above its max makes IsValid false.
            _minDom = mindom;
            _maxDom = maxdom;
            _minVal = minval;
            _maxVal = maxval;
        }

        /// <summary>
        /// Copy Constructor.
        /// </summary>
        /// <param name="r"></param>
        public Range2(Range2 r)
        {
            // Copies the four bounds, so the copy can be changed without touching r.
            _minDom = r._minDom;
            _maxDom = r._maxDom;
            _minVal = r._minVal;
            _maxVal = r._maxVal;
        }

        #region Public Properties

        /// <summary>
        /// Gets or sets the minimum value of the range on the domain axis.
        /// </summary>
        public double MinDom
        {
            get { return _minDom; }
            set { _minDom = value; }
        }

        /// <summary>
        /// Gets or sets the maximum value of the range on the domain axis.
        /// </summary>
        public double MaxDom
        {
            get { return _maxDom; }
            set { _maxDom = value; }
        }

        /// <summary>
        /// Gets or sets the minimum value of the range on the value axis.
        /// </summary>
        public double MinVal
        {
            get { return _minVal; }
            set { _minVal = value; }
        }

        /// <summary>
        /// Gets or sets the maximum value of the range on the value axis.
        /// </summary>
        public double MaxVal
        {
            get { return _maxVal; }
            set { _maxVal = value; }
        }

        /// <summary>
        /// Gets whether the range is valid.
        /// </summary>
        public bool IsValid
        {
            // A single point gives min == max and counts as valid. NaN bounds fail both
            // comparisons and count as invalid.
            get { return (_minDom <= _maxDom) && (_minVal <= _maxVal); }
        }
        #endregion

        /// <summary>
        /// Reset the range to default values.
        /// </summary>
        public void Reset()
        {
            // Returns to the inverted empty state, the same as a new Range2().
            _minDom = double.MaxValue;
            _maxDom = double.MinValue;
            _minVal = double.MaxValue;
            _maxVal = double.MinValue;
        }

        /// <summary>
        /// Adds the specified point to the range.
        /// </summary>
        /// <param name="dom">The domain value.</param>
        /// <param name="val">The value.</param>
        public void AddPoint(double dom, double val)
        {
            AddDomain(dom);
            AddValue(val);
        }

        /// <summary>
        /// Adds the specified domain value to the range.
        /// </summary>
        /// <param name="dom">The domain value.</param>
        public void AddDomain(double dom)
        {
            // Both checks run separately, because the first value must move both ends. For
            // example, an empty range after AddDomain(3) is 3..3. A NaN argument fails both
            // comparisons and is ignored.
            if (_minDom > dom) _minDom = dom;
            if (_maxDom < dom) _maxDom = dom;
        }

        /// <summary>
        /// Adds the specified value to the range.
        /// </summary>
        /// <param name="val">The value to be added to the range.</param>
        public void AddValue(double val)
        {
            if (_minVal > val) _minVal = val;
            if (_maxVal < val) _maxVal = val;
        }

        /// <summary>
        /// Adds the specified range to this range.
        /// </summary>
        /// <param name="r">The range.</param>
        public void Add(Range2 r)
        {
            // Adding an empty range changes nothing, because its bounds are the inverted extremes.
            if (_minDom > r._minDom) _minDom = r._minDom;
            if (_maxDom < r._maxDom) _maxDom = r._maxDom;
            if (_minVal > r._minVal) _minVal = r._minVal;
            if (_maxVal < r._maxVal) _maxVal = r._maxVal;
        }
    }
}
