using CORE.Library;

namespace CORE.Library.Geometries.Datas
{
    /// <summary>
    /// Get a more "detailed" output when searching for closest point on curve.
    /// Immutable. To update, create a new one.
    /// </summary>
    public class ClosestPointData
    {
        #region Fields

        private Vertex point;
        private double distance;
        private double parameter;
        private bool isInDomain;

        #endregion Fields

        public ClosestPointData(Vertex point, double distance, double parameter, bool isInDomain)
        {
            this.point = point;
            this.distance = distance;
            this.parameter = parameter;
            this.isInDomain = isInDomain;
        }

        #region Properties

        public Vertex Point { get { return point; } }

        public double Distance { get { return distance; } }

        public double Parameter { get { return parameter; } }

        public bool IsInDomain { get { return isInDomain; } }

        /// <summary>
        /// Check if the result is both inside the domain and near the point. True properties of what you need to proceed with the calculation result next step.
        /// </summary>
        public bool IsInDomainAndClose { get { return isInDomain && distance.IsAlmostZero(0.01); } }

        #endregion Properties
    }
}
