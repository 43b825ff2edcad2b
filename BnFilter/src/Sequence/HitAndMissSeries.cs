using BnFilter.Morpho;
using BnFilter.Filter;

namespace BnFilter.Sequence
{
    /// <summary>
    /// Thinning, thickening or hit-and-miss by a collection of elements. One step is a full pass
    /// over the collection, and the series ends by the stop condition, as Reconstruction does.
    /// </summary>
    public class HitAndMissSeries : SequenceBase
    {
        StrelColl _coll;
        int _sub;

        public HitAndMissSeries(BnImage src, StrelColl coll, int maxIter, double eps)
            : base(src, 1, src.Rect)
        {
            // max only sizes the first chart buffers, which grow with the steps.
            this.SetStopCondition(maxIter, eps);
            _coll = coll;
        }

        /// <summary>
        /// The elements applied in the current pass, out of SubIndexCount.
        /// </summary>
        public int SubIndex { get { return _sub; } }
        public int SubIndexCount { get { return _coll.Strels.Count; } }

        /// <summary>
        /// Thinning subtracts and thickening adds the transform by each element in turn, each on
        /// the result of the one before. Hit-and-miss joins the transforms of the series source
        /// by every element, so its second step repeats the first and ends the series.
        /// </summary>
        protected override void DoNextStep(BnImage dst, BnImage src, int step)
        {
            bool ham = (_coll.Type == StrelCollType.HitAndMiss);
            ArithmeticType at = (_coll.Type == StrelCollType.Thinning) ? ArithmeticType.Sub : ArithmeticType.Max;
            BnImage input = ham ? this.Source : src;

            new Copy(input).Apply(dst);
            for (_sub = 0; _sub < _coll.Strels.Count; )
            {
                string mol = Morphology.GetMolString(OpType.HitAndMiss, _coll.Strels[_sub++], false);
                using (BnImage hmt = new Morphology(ham ? input : dst, mol).Apply())
                {
                    if (ham && _sub == 1) new Copy(hmt).Apply(dst);
                    else new Arithmetic(dst, hmt, at).Apply(dst);
                }
            }
        }
    }
}
