namespace Pelrobex.Gen
{
    /// <summary>
    /// Pair class holds a pair of values, useful for ToStrings() of hashtable
    /// </summary>
    /// <typeparam name="T1"></typeparam>
    /// <typeparam name="T2"></typeparam>
    public class Pair<T1, T2>
    {
        /// <summary>
        /// Left at default(T1) and default(T2) when the parameterless constructor is used.
        /// </summary>
        T1 _t1;
        T2 _t2;
     
        /// <summary>
        /// Both halves are settable at any time. Equals and GetHashCode are not overridden, so two
        /// pairs holding equal values compare as different objects.
        /// </summary>
        public T1 First
        {
            get
            {
                return _t1;
            }
            set
            {
                _t1 = value;
            }
        }
        
        public T2 Second
        {
            get
            {
                return _t2;
            }
            set
            {
                _t2 = value;
            }
        }


        public Pair()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="first"></param>
        /// <param name="second"></param>
        public Pair(T1 first, T2 second)
        {
            _t1 = first;
            _t2 = second;
        }
    }

    /// <summary>
    /// Variant where both halves share one type T. It has the same mutability and reference
    /// equality as Pair&lt;T1, T2&gt;.
    /// </summary>
    public class Pair<T>
    {
        T _t1;
        T _t2;

        public T First
        {
            get
            {
                return _t1;
            }
            set
            {
                _t1 = value;
            }
        }

        public T Second
        {
            get
            {
                return _t2;
            }
            set
            {
                _t2 = value;
            }
        }


        public Pair()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="first"></param>
        /// <param name="second"></param>
        public Pair(T first, T second)
        {
            _t1 = first;
            _t2 = second;
        }
    }

    /// <summary>
    /// Three values of one type T, with the same mutability and reference equality as Pair&lt;T&gt;.
    /// </summary>
    public class Triple<T>
    {
        T _t1;
        T _t2;
        T _t3;

        public T First
        {
            get
            {
                return _t1;
            }
            set
            {
                _t1 = value;
            }
        }

        public T Second
        {
            get
            {
                return _t2;
            }
            set
            {
                _t2 = value;
            }
        }

        public T Third
        {
            get
            {
                return _t3;
            }
            set
            {
                _t3 = value;
            }
        }
    }
}
