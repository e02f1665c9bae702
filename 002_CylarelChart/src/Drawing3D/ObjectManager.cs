/*
 * Builds a WPF 3D scene for the chart: shapes and text are tessellated into GeometryModel3D
 * objects with layered materials, collected into transformable model groups, and attached to a
 * Viewport3D seen through a fixed perspective camera. Callers run Initialize first, can add lights
 * with SetupLights, then open groups with StartModelGroup and add objects to them. A group joins
 * the shared scene group only when it is closed, either by the next StartModelGroup or by Render,
 * which wraps the scene in one visual and adds it to the viewport. A private step can flatten the
 * groups into models sorted by OrderedObject comparisons of bounding boxes and rays toward the
 * camera.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media.Media3D;
using System.Windows.Media.Animation;
using Cylarel.Chart.Layouts;
using System.Windows.Media;
using Cylarel.Chart.Regions;

using System.Windows;


namespace Cylarel.Chart.Drawing3D
{
    /// <summary>
    /// Box-like solid whose top and bottom rectangles can have different sizes, centred on the
    /// origin. Top corners sit at +Top.Y/2 and bottom corners at -Bottom.Y/2, so with top (2,2,2)
    /// and bottom (4,2,4) it is a 2x2 square at y = 1 over a 4x4 square at y = -1.
    /// </summary>
    internal class Trapezium3D : Shape3D
    {
        #region Private Variables

        /// <summary>
        /// Six faces, one per row, each split into two triangles by six indices into the eight
        /// corner points built in Tessellate (0-3 top, 4-7 bottom, in the same X/Z order).
        /// </summary>
        private readonly static int[ , ] m_iaFaces =
        {
            { 0, 1, 2, 0, 2, 3 }, { 3, 2, 6, 3, 6, 7 }, { 7, 6, 5, 7, 5, 4 },
            { 4, 5, 1, 4, 1, 0 }, { 5, 6, 2, 5, 2, 1 }, { 7, 4, 0, 7, 0, 3 }
        };

        /// <summary>
        /// Texture coordinates for the six vertex slots of a face, matching the two triangles of
        /// each row in m_iaFaces, so every face maps the whole texture once.
        /// </summary>
        private readonly static Point[]  m_oaTextureCoordinates =
        {
            new Point(1, 0), new Point(1, 1), new Point(0, 1), new Point(1, 0), new Point(0, 1), new Point(0, 0)
        };

        /// <summary>
        /// Full extents of the top rectangle; X and Z give its size and Y is doubled height from
        /// the centre, since only half of it is used.
        /// </summary>
        private Size3D             m_oTop;
        private Size3D             m_oBottom;
    
        #endregion
        #region Constructors

        public Trapezium3D(Size3D aoTop, Size3D aoBottom)
        {
            m_oTop     = aoTop;
            m_oBottom  = aoBottom;
        }

        #endregion

        /// <summary>
        /// Vertices are not shared between faces: each face emits its own six positions, so the
        /// result has 36 positions and indices 0 to 35 in order, letting every face carry its own
        /// flat normal.
        /// </summary>
        public override MeshGeometry3D Tessellate()
        {
            MeshGeometry3D m = new MeshGeometry3D();
                
            // Corners 0 to 3 form the top rectangle at -Z then +Z; corners 4 to 7 repeat that
            // layout on the bottom, so face rows can refer to matching corners by index.
            Point3D[] p = new Point3D[8];

            p[0].X = p[3].X = -m_oTop.X / 2;
            p[1].X = p[2].X = m_oTop.X / 2;
            p[0].Y = p[1].Y = p[2].Y = p[3].Y = m_oTop.Y / 2;
            p[0].Z = p[1].Z = -m_oTop.Z / 2;
            p[2].Z = p[3].Z = m_oTop.Z / 2;
                
            p[4].X = p[7].X = -m_oBottom.X / 2;
            p[5].X = p[6].X = m_oBottom.X / 2;
            p[4].Y = p[5].Y = p[6].Y = p[7].Y = -m_oBottom.Y / 2;
            p[4].Z = p[5].Z = -m_oBottom.Z / 2;
            p[6].Z = p[7].Z = m_oBottom.Z / 2;

            // Normals
            Vector3D[] vNormals =  new Vector3D[] {
                new Vector3D(0, 1, 0), new Vector3D(0, 0, -1), new Vector3D(0, -1, 0),
                new Vector3D(0, 0, 1), new Vector3D(-1, 0, 0), new Vector3D(1, 0, 0)
            };

            // Assign points to positions, normals, texture coordinates and 
            // triangle indices
            for (int i = 0; i < 6; i++)
            {
                // Normal i is used for all six vertices of face i, so each face is lit as one flat
                // surface.
                for (int j = 0; j < 6; j++)
                {
                    m.Positions.Add(p[m_iaFaces[i, j]]);
                    m.Normals.Add(vNormals[i]);
                    m.TextureCoordinates.Add(m_oaTextureCoordinates[j]);
                    // Indices run sequentially because positions are already duplicated per face;
                    // index i * 6 + j is the vertex just added.
                    m.TriangleIndices.Add(i * 6 + j);
                }
            }

            // The mesh is complete and ready to use.
            m.Freeze();
            return m;
        }
    }

    /// <summary>
    /// Owns the viewport, camera and scene graph; objects are collected into the current model
    /// group and reach the scene group only when that group is closed.
    /// </summary>
    internal class ObjectManager
    {
        #region Private Variables

        private bool                   m_bIsInitialized;
        private Viewport3D             m_oViewport;
        private Transform3D            m_Transform      = new Transform3DGroup();
        /// <summary>
        /// Root of everything rendered: closed model groups and directional lights are children
        /// here, so the scene transform moves lights with the models.
        /// </summary>
        private Model3DGroup           m_o3DScene       = new Model3DGroup();
        /// <summary>
        /// Group that receives AddObject calls; the field starts with an empty untransformed group,
        /// so objects added before any StartModelGroup land there.
        /// </summary>
        private Model3DGroup           m_oModelGroup    = new Model3DGroup();
        private PerspectiveCamera      m_oCamera;

        #endregion

        public ObjectManager()
        {

        }

        /// <summary>
        /// Does nothing before Initialize has created the viewport. The initialized flag is not
        /// reset, so the same viewport and camera are reused afterwards.
        /// </summary>
        public void Clear()
        {
            if (m_oViewport != null)
            {
                m_oViewport.Children.Clear();
                m_o3DScene.Children.Clear();
                m_oModelGroup.Children.Clear();
            }
        }
        
        public bool IsInitialized
        {
            get { return m_bIsInitialized; }
        }

        /// <summary>
        /// Reads and writes the scene group's transform, which applies to every closed group and to
        /// the lights.
        /// </summary>
        public Transform3D Transform
        {
            get { return m_o3DScene.Transform; }
            set { m_o3DScene.Transform = value; }
        }

        /// <summary>
        /// Must run before Resize or Render, which use the viewport without a null check.
        /// </summary>
        public void Initialize()
        {
            m_oViewport                = new Viewport3D();
           
            m_oCamera                  = new PerspectiveCamera();
            // The camera sits at the origin looking down -Z, so geometry is only drawn when the
            // scene transform places it between Z = -1 and Z = -20.
            m_oCamera.FarPlaneDistance = 20;
            m_oCamera.NearPlaneDistance = 1;
            m_oCamera.FieldOfView      = 45;
            m_oCamera.Position         = new Point3D(0,0,0);
            m_oCamera.LookDirection    = new Vector3D(0,0,-1);
            m_oCamera.UpDirection      = new Vector3D(0,1,0);

            m_oViewport.Camera = m_oCamera;

            m_bIsInitialized = true;
        }

        public void Resize(Size aoNewSize)
        {
            m_oViewport.Width            = aoNewSize.Width;
            m_oViewport.Height           = aoNewSize.Height;
        }

        /// <summary>
        /// Combines the fill and lighting options into one MaterialGroup, in the order image,
        /// brush, specular, emissive.
        /// </summary>
        public void AddObject(Shape3D aoShape3D, Fill aoFill, Cylarel.Chart.Layouts.Material aoMaterial, Transform3D aoTransorm)
        {
            MaterialGroup aoMaterialGroup = new MaterialGroup();

            // The optional background image becomes its own diffuse layer; tiling is applied only
            // when the image is marked as a texture.
            if (aoFill.BackgroundImage.Image != null)
            {
                
                ImageBrush aoImageBrush       = new ImageBrush(aoFill.BackgroundImage.Image);
                if (aoFill.BackgroundImage.IsTexture)
                {
                    aoImageBrush.TileMode         = aoFill.BackgroundImage.TileMode;
                }
                DiffuseMaterial aoMaterialImage  = new DiffuseMaterial(aoImageBrush);
                aoMaterialGroup.Children.Add(aoMaterialImage);
            }

            // The fill brush is always added as a diffuse layer, even when an image layer precedes
            // it.
            Brush aoBrush                    = ChartRegionDecorator.GetBrush(aoFill.Brush);
            DiffuseMaterial aoMaterialBrush  = new DiffuseMaterial(aoBrush);
            aoMaterialGroup.Children.Add(aoMaterialBrush);


            if (aoMaterial.UseSpecular)
            {
                Brush aoSpecularBrush = ChartRegionDecorator.GetBrush(aoMaterial.SpecularBrush);
                SpecularMaterial aoSpecularMaterial = new SpecularMaterial(aoSpecularBrush, aoMaterial.SpecularPower);
                aoMaterialGroup.Children.Add(aoSpecularMaterial);
            }
            if (aoMaterial.UseEmissive)
            {
                Brush aoEmissiveBrush = ChartRegionDecorator.GetBrush(aoMaterial.EmissiveBrush);
                EmissiveMaterial aoEmissiveMaterial = new EmissiveMaterial(aoEmissiveBrush);
                aoMaterialGroup.Children.Add(aoEmissiveMaterial);
            }

            GeometryModel3D aoObjectModel = new GeometryModel3D(aoShape3D.Tessellate(), aoMaterialGroup);
            // Using the same material on the back lets faces remain visible when seen from inside
            // or after a transform flips them.
            aoObjectModel.BackMaterial = aoObjectModel.Material;
            aoObjectModel.Transform    = aoTransorm;

            // The model is held in the current group and does not appear until that group is
            // closed by StartModelGroup or Render.
            m_oModelGroup.Children.Add(aoObjectModel);
        }

        /// <summary>
        /// Builds the material from the text's own diffuse material plus the optional specular and
        /// emissive layers. The Text3D is disposed once its mesh has been produced, so it cannot be
        /// added a second time.
        /// </summary>
        public void AddObject(Text3D aoText3D, Cylarel.Chart.Layouts.Material aoMaterial, Transform3D aoTransorm)
        {
            MaterialGroup aoMaterialGroup = new MaterialGroup();

            DiffuseMaterial aoMaterialBrush  = aoText3D.DiffuseMaterial;
            aoMaterialGroup.Children.Add(aoMaterialBrush);

            if (aoMaterial.UseSpecular)
            {
                Brush aoSpecularBrush = ChartRegionDecorator.GetBrush(aoMaterial.SpecularBrush);
                SpecularMaterial aoSpecularMaterial = new SpecularMaterial(aoSpecularBrush, aoMaterial.SpecularPower);
                aoMaterialGroup.Children.Add(aoSpecularMaterial);
            }

            if (aoMaterial.UseEmissive)
            {
                Brush aoEmissiveBrush = ChartRegionDecorator.GetBrush(aoMaterial.EmissiveBrush);
                EmissiveMaterial aoEmissiveMaterial = new EmissiveMaterial(aoEmissiveBrush);
                aoMaterialGroup.Children.Add(aoEmissiveMaterial);
            }

            GeometryModel3D aoObjectModel = new GeometryModel3D(aoText3D.Tessellate(), aoMaterialGroup);
            aoObjectModel.BackMaterial = aoObjectModel.Material;
            aoObjectModel.Transform    = aoTransorm;

            m_oModelGroup.Children.Add(aoObjectModel);

            // Clean up
            aoText3D.Dispose();
        }

        /// <summary>
        /// Closing the previous group first adds it to the scene if it holds anything; the new
        /// group then receives later objects under the given transform.
        /// </summary>
        public void StartModelGroup(Transform3D aoGroupTransform)
        {
            // If there is another group open, end it first.
            EndModelGroup();
            
            m_oModelGroup = new Model3DGroup();
            m_oModelGroup.Transform = aoGroupTransform;
        }

        /// <summary>
        /// Empty groups are dropped. The field is not replaced here, so only StartModelGroup begins
        /// a fresh group.
        /// </summary>
        public void EndModelGroup()
        {
            if (m_oModelGroup.Children.Count > 0)
            {
                m_o3DScene.Children.Add(m_oModelGroup);
            }
        }

        /// <summary>
        /// Closes the open group, then attaches the whole scene to the viewport as a single
        /// ModelVisual3D.
        /// </summary>
        public void Render()
        {
            EndModelGroup();

            ModelVisual3D m = new ModelVisual3D();
            m.Content = m_o3DScene;

            m_oViewport.Children.Add(m);
        }

        /// <summary>
        /// Each entry becomes a directional light added straight to the scene group, beside the
        /// model groups.
        /// </summary>
        public void SetupLights(LightingList aoLightingList)
        {
        
            foreach (Lighting aoLighting in aoLightingList)
            {
                DirectionalLight aoLight = new DirectionalLight(aoLighting.Color, aoLighting.Direction);
                m_o3DScene.Children.Add(aoLight);
            }
        }

        public Viewport3D Viewport
        {
            get { return m_oViewport; }
        }

        /// <summary>
        /// Flattens the model groups into a depth-ordered list of models. Each OrderedObject
        /// constructor folds the group and scene transforms into its model's own transform, which
        /// is why the groups can be removed and the scene transform cleared afterwards.
        /// </summary>
        private void Sort3DModels()
        {
            List<OrderedObject> oList = new List<OrderedObject>();

            foreach (Model3D oModel3D in m_o3DScene.Children)
            {
                if (oModel3D is Model3DGroup)
                {
                    Model3DGroup oModelGroup = (Model3DGroup)oModel3D;
                    foreach (Model3D oModel in oModelGroup.Children)
                    {
                        if (oModel is GeometryModel3D)
                        {
                            oList.Add(new OrderedObject((GeometryModel3D)oModel, oModelGroup.Transform, m_o3DScene.Transform, m_oCamera));
                        }
                    }
                }
            }
            oList.Sort(delegate(OrderedObject x, OrderedObject y)  { return x.CompareTo(y); });

            // Walks backwards so that RemoveAt does not shift entries still to be visited;
            // non-group children such as lights stay in place.
            for (int i = m_o3DScene.Children.Count - 1; i >= 0; i-- )
            {
                if (m_o3DScene.Children[i] is Model3DGroup)
                {
                    m_o3DScene.Children.RemoveAt(i);
                }
            }
            foreach (OrderedObject o in oList)
            {
                m_o3DScene.Children.Add(o.Model);
            }
            // The scene transform is already folded into every model's transform, so keeping it
            // would apply it twice.
            m_o3DScene.Transform = null;
        }

        /// <summary>
        /// Sort key for one model, holding its footprint, its untransformed box, and the eight box
        /// corners moved into scene space for the ray tests in CompareTo.
        /// </summary>
        class OrderedObject
        {
            /// <summary>
            /// Side effect: the model's transform is replaced by the chain of model, group and
            /// scene transforms, applied in that order by the Transform3DGroup.
            /// </summary>
            public OrderedObject(GeometryModel3D aoModel, Transform3D aoGroupTransform, Transform3D ao3DScenaTransform, PerspectiveCamera aoCamera)
            {
                m_oModel     = aoModel;
                m_oCamera    = aoCamera;

                // The corner transform leaves out the model's own transform and uses only the
                // group and scene transforms.
                Transform3DGroup aoFullTrans      = new Transform3DGroup();
                Transform3DGroup aoSceneTransform = new Transform3DGroup();

                if (m_oModel.Transform != null)
                {
                    aoFullTrans.Children.Add(m_oModel.Transform);
                }

                if (aoGroupTransform != null)
                {
                    aoFullTrans.Children.Add(aoGroupTransform);
                    aoSceneTransform.Children.Add(aoGroupTransform);
                }

                if (ao3DScenaTransform != null)
                {
                    aoFullTrans.Children.Add(ao3DScenaTransform);
                    aoSceneTransform.Children.Add(ao3DScenaTransform);
                }
                // The bounds are read before the model's transform is replaced below.
                m_oOriginalBounds = m_oModel.Bounds;
                m_dOriginalZ = m_oOriginalBounds.Z;
                // Footprint in the X-Z plane (X and Z positions with widths along X and Z), used
                // for containment tests.
                m_oOriginalBase = new Rect(new Point(m_oOriginalBounds.X, m_oOriginalBounds.Z), new Size(m_oOriginalBounds.SizeX, m_oOriginalBounds.SizeZ));

                // Corners 0-3 lie on the box's minimum Z face and 4-7 on its maximum Z face.
                m_oaTransformedBounds = new Point3D[]
                {
                    new Point3D (m_oOriginalBounds.X                         , m_oOriginalBounds.Y                          , m_oOriginalBounds.Z),                          
                    new Point3D (m_oOriginalBounds.X                         , m_oOriginalBounds.Y  +  m_oOriginalBounds.SizeY  , m_oOriginalBounds.Z),                          
                    new Point3D (m_oOriginalBounds.X  +  m_oOriginalBounds.SizeX,  m_oOriginalBounds.Y  +  m_oOriginalBounds.SizeY  , m_oOriginalBounds.Z),                          
                    new Point3D (m_oOriginalBounds.X  +  m_oOriginalBounds.SizeX,  m_oOriginalBounds.Y                         , m_oOriginalBounds.Z),
                    new Point3D (m_oOriginalBounds.X                         , m_oOriginalBounds.Y                         ,  m_oOriginalBounds.Z  +  m_oOriginalBounds.SizeZ),                          
                    new Point3D (m_oOriginalBounds.X                         , m_oOriginalBounds.Y  +  m_oOriginalBounds.SizeY  , m_oOriginalBounds.Z  +  m_oOriginalBounds.SizeZ),                          
                    new Point3D (m_oOriginalBounds.X  +  m_oOriginalBounds.SizeX,  m_oOriginalBounds.Y  +  m_oOriginalBounds.SizeY  ,  m_oOriginalBounds.Z  +  m_oOriginalBounds.SizeZ),                          
                    new Point3D (m_oOriginalBounds.X  +  m_oOriginalBounds.SizeX,  m_oOriginalBounds.Y                         ,  m_oOriginalBounds.Z  +  m_oOriginalBounds.SizeZ) 
                };
                m_oModel.Transform = aoFullTrans;

                aoSceneTransform.Transform(m_oaTransformedBounds);

                // Keeps the corner with the smallest transformed Z, which is the farthest from a
                // camera looking down -Z; ZOrder exposes that value.
                m_oFarPoint = m_oaTransformedBounds[0];
                foreach(Point3D oPoint in m_oaTransformedBounds)
                {
                    if (m_oFarPoint.Z > oPoint.Z)
                    {
                        m_oFarPoint = oPoint;
                    }
                }
                m_dZOrder = m_oFarPoint.Z;
            }

            public GeometryModel3D Model
            {
                get { return m_oModel; }
            }

            public double ZOrder
            {
                get { return m_dZOrder; }
            }

            /// <summary>
            /// The first rule that applies decides: footprint containment, then overlap of the
            /// untransformed boxes, then rays from each corner toward the camera, then the
            /// untransformed minimum Z. Negative values put this object earlier in the sorted list.
            /// </summary>
            public int CompareTo(OrderedObject aoOther)
            {
                if (Equals(aoOther)) return 0;

                // An object whose footprint contains the other's sorts after it: base (0,0,4,4)
                // containing (1,1,2,2) returns 1.
                if (m_oOriginalBase.Contains(aoOther.m_oOriginalBase)) return 1;
                if (aoOther.m_oOriginalBase.Contains(m_oOriginalBase)) return -1;

                // Overlapping boxes are ordered by their untransformed minimum Z alone.
                if (m_oOriginalBounds.IntersectsWith(aoOther.m_oOriginalBounds))
                {
                    return m_dOriginalZ.CompareTo(aoOther.m_dOriginalZ);
                }

                // If a ray from one of this object's corners toward the camera meets the other
                // object's corners, this object sorts first.
                for (int i = 0; i < 8; i++)
                {
                    Vector3D aoNormalVector = m_oCamera.Position - m_oaTransformedBounds[i];
                    aoNormalVector.Normalize();

                    Ray aoRay = new Ray(m_oaTransformedBounds[i], aoNormalVector);
                    if (aoRay.IntersectRectangle(aoOther.m_oaTransformedBounds))
                    {
                        return -1;
                    }

                }

                // The same test in reverse: when a ray from the other object reaches this one,
                // this object sorts after it.
                for (int i = 0; i < 8; i++)
                {
                    Vector3D aoNormalVector = aoOther.m_oCamera.Position - aoOther.m_oaTransformedBounds[i];
                    aoNormalVector.Normalize();

                    Ray aoRay = new Ray(aoOther.m_oaTransformedBounds[i], aoNormalVector);
                    if (aoRay.IntersectRectangle(m_oaTransformedBounds))
                    {
                        return 1;
                    }

                }
                // Falls back to the untransformed minimum Z when no ray test decides.
                return m_dOriginalZ.CompareTo(aoOther.m_dOriginalZ);
            }

            private GeometryModel3D m_oModel;
            private double              m_dZOrder;
            private double              m_dOriginalZ;
            private Point3D             m_oFarPoint;
            private Rect3D              m_oOriginalBounds;
            private Rect                m_oOriginalBase;
            private Point3D[]           m_oaTransformedBounds;
            private PerspectiveCamera   m_oCamera;
        }
    }
}
