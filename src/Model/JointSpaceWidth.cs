namespace MedicalReport.Model
{
    public class JointSpaceWidth
    {
        /// <summary>
        /// Ширина суставной щели - права
        /// </summary>
        public JointSpace Right { get; set; } = new JointSpace();
        /// <summary>
        /// Ширина суставной щели - лево
        /// </summary>
        public JointSpace Left { get; set; } = new JointSpace();
        /// <summary>
        /// Корональная плоскость - право
        /// </summary>
        public CoronalPlane RightPlane { get; set; } = new CoronalPlane();
        /// <summary>
        /// Корональная плоскость - лево
        /// </summary>
        public CoronalPlane LeftPlane { get; set; } = new CoronalPlane();
    }

    /// <summary>
    /// Used for both joints. The defaults of 3.5 and 2.0 equal the strict limits in Diagnostics,
    /// so an untouched joint gets no head-position sentence.
    /// </summary>
    public class JointSpace
    {
        /// <summary>
        /// Верхняя точка
        /// </summary>
        public double Upper { get; set; } = 3.5;
        /// <summary>
        /// Передняя точка
        /// </summary>
        public double Front { get; set; } = 2.5;
        /// <summary>
        /// Ретрокондилярная точка
        /// </summary>
        public double Retrocondylar { get; set; } = 2.0;
    }

    public class CoronalPlane
    {
        /// <summary>
        /// Наружная часть
        /// </summary>
        public double External { get; set; } = 3;
        /// <summary>
        /// Центральная часть
        /// </summary>
        public double Central { get; set; } = 2.5;
        /// <summary>
        /// Внутрення часть
        /// </summary>
        public double Internal { get; set; } = 2.5;
    }
}
