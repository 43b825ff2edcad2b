using System;

namespace BnFilter.Morpho
{
    /// <summary>연산 카테고리.</summary>
    public enum OpCategory
    {
        /// <summary>
        /// Grouping used to classify morphology operations by kind.
        /// </summary>
        Fundamental,
        Single,
        Multi,
        Granulometry,
    }
}
