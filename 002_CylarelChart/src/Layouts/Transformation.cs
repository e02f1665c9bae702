using System.Xml;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Media.Media3D;
using Cylarel.Chart.Regions;

namespace Cylarel.Chart.Layouts
{
    /// <summary>
    /// Represents Layout information for position, dimension and angle
    /// </summary>
    public class Transformation : BaseLayoutComponent
    {
        #region Members

        /// <summary>
        /// Transformation matrix
        /// </summary>
        Transform3DGroup m_Transformation = null;

        /// <summary>
        /// Translate transformation matrix
        /// </summary>
        TranslateTransform3D m_Translation = null;

        /// <summary>
        /// Roation around X axis matrix
        /// </summary>
        RotateTransform3D m_RotationX = null;

        /// <summary>
        /// Roation around Y axis matrix
        /// </summary>
        RotateTransform3D m_RotationY = null;

        /// <summary>
        /// Roation around Z axis matrix
        /// </summary>
        RotateTransform3D m_RotationZ = null;

        /// <summary>
        /// Vector reprsenting translation
        /// </summary>
        Vector3D m_vTranslate = new Vector3D(0, 0, 0);

        /// <summary>
        /// Vector reprsenting base translation
        /// </summary>
        Vector3D m_vBaseTranslate = new Vector3D(0, 0, 0);

        /// <summary>
        /// Vector reprsenting rotation in degrees
        /// </summary>
        Vector3D m_vRotation = new Vector3D(0, 0, 0);

        /// <summary>
        /// Rotation - Y for up, left, right labels
        /// </summary>
        RotateTransform3D m_RotationMatrixMinY;

        #endregion
        #region Constructor and Desctructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aoChartControl">Chart to which object is attached.</param>
        /// <param name="aoParent">Parent component.</param>
        public Transformation(ChartControl aoChartControl, BaseLayoutComponent aoParent)
            : base(aoChartControl, aoParent)
        {
            // The constructor rebuilds the matrix at once so Transform and RotationMinY are never
            // null after construction, even before any layout is loaded.
            this.m_vBaseTranslate = new Vector3D(0, 0, 0);
            this.m_vTranslate = new Vector3D(0, 0, 0);
            this.m_vRotation = new Vector3D(0, 0, 0);
            // Passes false so the base translation is not added a second time; the translate
            // vector and the base both start at zero here.
            this.CalculateMatrix(false);
        }

        /// <summary>
        /// Reset component to defaults.
        /// </summary>
        public override void SetDefaults()
        {
            this.m_vBaseTranslate = new Vector3D(0, 0, 0);
            this.m_vTranslate = new Vector3D(0, 0, 0);
            this.m_vRotation = new Vector3D(0, 0, 0);
            // Rebuilds with false so that, after a reset, Transform holds only the rotations and
            // the zero translation.
            this.CalculateMatrix(false);
        }

        #endregion
        #region Persistence Members

        /// <summary>
        /// Xml layout element name
        /// </summary>
        internal override string XmlElementName
        {
            get
            {
                return "Transformation";
            }
        }

        /// <summary>
        /// Get this layout components properties
        /// </summary>
        /// <param name="axLayoutElement">Xml Element that properties will be applied to</param>
        public override void GetLayoutProperties(XmlElement axLayoutElement)
        {
            // Only the base translation is saved; any offset set through TranslateX, TranslateY or
            // TranslateZ is never written to XML.
            ResourceLoader.SetVector3D(axLayoutElement, "Translate", this.m_vBaseTranslate);
            ResourceLoader.SetVector3D(axLayoutElement, "Rotation", this.m_vRotation);
        }

        /// <summary>
        /// Apply Layout component properties form an Xml Element as defined by its structure
        /// See Chart3D.xsd.
        /// </summary>
        /// <param name="axLayoutElement">Xml Layout element</param>
        /// <param name="aeXmlLoadMode">Xml Load Mode</param>
        public override void SetLayoutProperties(XmlElement axLayoutElement, XmlLoadMode aeXmlLoadMode)
        {
            // In Overload mode only the vectors present in the element are replaced, and
            // the rest keep their current values.
            if (aeXmlLoadMode == XmlLoadMode.Overload)
            {
                if (ResourceLoader.HasVector(axLayoutElement, "Rotation"))
                {
                    this.m_vRotation = ResourceLoader.GetVector3D(axLayoutElement, "Rotation");
                }
                if (ResourceLoader.HasVector(axLayoutElement, "Translate"))
                {
                    // The working translation is reset to zero, so a loaded
                    // Translate drops any earlier offset set through TranslateX/Y/Z.
                    this.m_vBaseTranslate = ResourceLoader.GetVector3D(axLayoutElement, "Translate");
                    this.m_vTranslate = new Vector3D(0, 0, 0);
                }
            }
            else if (aeXmlLoadMode == XmlLoadMode.Override || aeXmlLoadMode == XmlLoadMode.OverrideAttributes)
            {
                // Both Override modes read Rotation and Translate whether or not they are present;
                // what a missing vector gives depends on ResourceLoader.GetVector3D.
                this.m_vRotation = ResourceLoader.GetVector3D(axLayoutElement, "Rotation");
                this.m_vBaseTranslate = ResourceLoader.GetVector3D(axLayoutElement, "Translate");
                this.m_vTranslate = new Vector3D(0, 0, 0);
            }

            // Runs for every load mode, including modes that changed nothing, so the matrix always
            // matches the current vectors.
            this.CalculateMatrix(true);
        }

        /// <summary>
        /// Calculates transformation matrix based on position and angle
        /// </summary>
        private void CalculateMatrix(bool abMultiplyBase)
        {
            // The rotations are added to the group in X, Y, Z order and then the translation. WPF
            // applies group children in order, so the object is rotated about the origin before it
            // is moved.
            this.m_RotationX = new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(1, 0, 0), this.m_vRotation.X));
            this.m_RotationY = new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0, 1, 0), this.m_vRotation.Y));
            this.m_RotationZ = new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0, 0, 1), this.m_vRotation.Z));

            this.m_Translation = new TranslateTransform3D(this.m_vTranslate);

            this.m_Transformation = new Transform3DGroup();
            this.m_Transformation.Children.Add(m_RotationX);
            this.m_Transformation.Children.Add(m_RotationY);
            this.m_Transformation.Children.Add(m_RotationZ);
            this.m_Transformation.Children.Add(this.m_Translation);

            // When true, a second translation by the base vector follows the working translation.
            // If both are (1,0,0), the total move is (2,0,0). Every property setter and loading
            // pass true; the constructor and SetDefaults pass false.
            if (abMultiplyBase == true)
            {
                TranslateTransform3D llTranslate = new TranslateTransform3D(this.m_vBaseTranslate);
                this.m_Transformation.Children.Add(llTranslate);
            }

            // Holds the inverse of the Y rotation. A Y rotation of 30 degrees gives a -30 degree
            // rotation here, which undoes the chart's Y turn for labels.
            this.m_RotationMatrixMinY = new RotateTransform3D(new AxisAngleRotation3D(new Vector3D(0, 1, 0), -this.m_vRotation.Y));
        }

        #endregion
        #region Public Final Properties

        /// <summary>
        /// Get Transformed Matrix
        /// </summary>
        public Transform3DGroup Transform
        {
            get
            {
                return this.m_Transformation;
            }
        }

        // BASE TRANSFORMATIONS
        /// <summary>
        /// Get or Set base translation vector
        /// </summary>
        public Vector3D BaseTranslate
        {
            get
            {
                return this.m_vBaseTranslate;
            }
            set
            {
                // Stores a copy of the value, so editing the caller's vector afterwards does not
                // change this component.
                this.m_vBaseTranslate = new Vector3D(value.X, value.Y, value.Z);
                this.CalculateMatrix(true);
                this.UpdateChart();
                this.OnPropertyChanged("BaseTranslate");
            }
        }

        /// <summary>
        /// Base translation - X
        /// </summary>
        public double BaseTranslateX
        {
            get
            {
                return this.m_vBaseTranslate.X;
            }
            set
            {
                // Vector3D is a struct and the field is changed in place. Only the base changes
                // here; the working translation keeps its old value.
                this.m_vBaseTranslate.X = value;
                this.CalculateMatrix(true);
                this.UpdateChart();
                this.OnPropertyChanged("BaseTranslate");
            }
        }

        /// <summary>
        /// Translation -X
        /// </summary>
        internal double TranslateX
        {
            get
            {
                return this.m_vTranslate.X;
            }
            set
            {
                // Internal offset that does not refresh the chart and raises no change event; the
                // caller has to update the chart itself.
                this.m_vTranslate.X = value;
                this.CalculateMatrix(true);
            }
        }

        /// <summary>
        /// Base translation - Y
        /// </summary>
        public double BaseTranslateY
        {
            get
            {
                return this.m_vBaseTranslate.Y;
            }
            set
            {
                this.m_vBaseTranslate.Y = value;
                this.CalculateMatrix(true);
                this.UpdateChart();
                this.OnPropertyChanged("BaseTranslate");
            }
        }

        /// <summary>
        /// Translation - Y
        /// </summary>
        internal double TranslateY
        {
            get
            {
                return this.m_vTranslate.Y;
            }
            set
            {
                this.m_vTranslate.Y = value;
                this.CalculateMatrix(true);
            }
        }

        /// <summary>
        /// Base translation - Z
        /// </summary>
        public double BaseTranslateZ
        {
            get
            {
                return this.m_vBaseTranslate.Z;
            }
            set
            {
                this.m_vBaseTranslate.Z = value;
                this.CalculateMatrix(true);
                this.UpdateChart();
                this.OnPropertyChanged("BaseTranslate");
            }
        }

        /// <summary>
        /// Translation - Z
        /// </summary>
        internal double TranslateZ
        {
            get
            {
                return this.m_vTranslate.Z;
            }
            set
            {
                this.m_vTranslate.Z = value;
                this.CalculateMatrix(true);
            }
        }

        /// <summary>
        /// Get or Set angle in Degrees
        /// </summary>
        public Vector3D Rotation
        {
            get
            {
                return this.m_vRotation;
            }
            set
            {
                // Stores a copy of the value; angles are in degrees and no range is enforced, so
                // 370 acts the same as 10.
                this.m_vRotation = new Vector3D(value.X, value.Y, value.Z);
                this.CalculateMatrix(true);
                this.UpdateChart();
                this.OnPropertyChanged("Rotation");
            }
        }

        /// <summary>
        /// Rotation - X
        /// </summary>
        public double RotationX
        {
            get
            {
                return this.m_vRotation.X;
            }
            set
            {
                this.m_vRotation.X = value;
                this.CalculateMatrix(true);
                this.UpdateChart();
                this.OnPropertyChanged("Rotation");
            }
        }

        /// <summary>
        /// Rotation - Y
        /// </summary>
        public double RotationY
        {
            get
            {
                return this.m_vRotation.Y;
            }
            set
            {
                this.m_vRotation.Y = value;
                this.CalculateMatrix(true);
                this.UpdateChart();
                this.OnPropertyChanged("Rotation");
            }
        }

        /// <summary>
        /// Rotation - Z
        /// </summary>
        public double RotationZ
        {
            get
            {
                return this.m_vRotation.Z;
            }
            set
            {
                this.m_vRotation.Z = value;
                this.CalculateMatrix(true);
                this.UpdateChart();
                this.OnPropertyChanged("Rotation");
            }
        }

        /// <summary>
        /// Special transormation for up, left, right labels to be rotated -y
        /// </summary>
        public RotateTransform3D RotationMinY
        {
            get
            {
                return this.m_RotationMatrixMinY;
            }
        }

        #endregion
    }
}
