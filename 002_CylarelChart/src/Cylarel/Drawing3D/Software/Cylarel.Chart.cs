/*
 * Provides a ray with triangle and plane hit tests, an offscreen OpenGL drawing surface, a holder
 * for pie-slice sizes, and a chart layout dialog with pluggable editors. Ray keeps an origin and a
 * direction and reports hit distances as multiples of the direction vector. PBuffer must be
 * initialized while another OpenGL context is current, because it remembers that context, draws
 * into its own, and makes the old one current again in Dispose. ChartLayoutForm copies
 * name-to-type editor entries from the chart it is given and creates a new editor object each time
 * one is called.
 */
namespace Cylarel.Drawing3D.Software
{
  /// <summary>
  /// Immutable once built: no member changes the origin or direction, and WithNormalizedDirection
  /// returns a new Ray.
  /// </summary>
  public class Ray
  {
    private Vector3 m_Position;
    private Vector3 m_Direction;
    public Ray(Vector3 position, Vector3 direction)
    {
      m_Position = position;
      m_Direction = direction;
    }

    /// <summary>
    /// Only X, Y and Z are copied; W is dropped without dividing by it.
    /// </summary>
    public Ray(Vector4 position, Vector3 direction)
    {
      m_Position = new Vector3(position.X, position.Y, position.Z);
      m_Direction = direction;
    }

    /// <summary>
    /// The direction is not normalized here, so distance counts direction lengths: origin (1,0,0),
    /// direction (0,0,2) and distance 3 give (1,0,6).
    /// </summary>
    public Vector3 GetPointAt(float distance)
    {
      return m_Position + m_Direction * (double)distance;
    }

    /// <summary>
    /// Converts both points to Point3D and relies on the closeness test of the Ray class in
    /// Cylarel.Chart.Drawing3D.
    /// </summary>
    private static bool AreClose(Vector3 vertex1, Vector3 vertex2)
    {
      return Cylarel.Chart.Drawing3D.Ray.AreClose(new System.Windows.Media.Media3D.Point3D(vertex1.X, vertex1.Y, vertex1.Z), new System.Windows.Media.Media3D.Point3D(vertex2.X, vertex2.Y, vertex2.Z));
    }

    /// <summary>
    /// Follows the Möller–Trumbore method: on a hit, distance is in direction lengths and
    /// barycentricU and barycentricV are the weights of vertex1 and vertex2. A false return can
    /// leave the refs partly overwritten.
    /// </summary>
    public bool IntersectTriangle(Vector3 vertex0, Vector3 vertex1, Vector3 vertex2, ref double distance, ref double barycentricU, ref double barycentricV, bool cullBackFaces)
    {
      // If the origin is close to any vertex, a hit at distance 0 is reported early; the
      // barycentric refs then keep whatever the caller passed in.
      if (AreClose(m_Position, vertex0) || AreClose(m_Position, vertex1) || AreClose(m_Position, vertex2))
      {
        distance = 0d;
        return true;
      }
      Vector3 edge1 = vertex1 - vertex0;
      Vector3 edge2 = vertex2 - vertex0;
      Vector3 originOffset;
      Vector3 pVector = Vector3.CrossProduct(m_Direction, edge2);
      Vector3 qVector;
      // Vector3 * Vector3 yields a double here, a dot product. The determinant
      // edge1·(direction×edge2) is near zero when the ray runs parallel to the triangle, and its
      // sign tells which side the ray meets.
      double determinant = edge1 * pVector;
      double inverseDeterminant;
      if (cullBackFaces)
      {
        // With culling, only a determinant of at least 1e-06 passes, so edge-on triangles and
        // triangles met from the other winding side are rejected.
        if (determinant < 1e-06)
        {
          return false;
        }
        originOffset = m_Position - vertex0;
        // U and V stay unscaled and are compared with the determinant, so the division happens
        // only after a hit is confirmed. With determinant 4, U 1 and V 2, the sum 3 ≤ 4 passes,
        // and scaling gives U 0.25 and V 0.5.
        barycentricU = originOffset * pVector;
        if (barycentricU < -1e-06 || barycentricU > determinant)
        {
          return false;
        }
        qVector = Vector3.CrossProduct(originOffset, edge1);
        barycentricV = m_Direction * qVector;
        if (barycentricV < -1e-06 || barycentricU + barycentricV > determinant)
        {
          return false;
        }
        distance = edge2 * qVector;
        inverseDeterminant = 1d / determinant;
        distance = distance * inverseDeterminant;
        barycentricU = barycentricU * inverseDeterminant;
        barycentricV = barycentricV * inverseDeterminant;
      }
      else
      {
        // Without culling, only a determinant within 1e-06 of zero is rejected, so both windings
        // can hit.
        if (determinant > -1e-06 && determinant < 1e-06)
        {
          return false;
        }
        inverseDeterminant = 1d / determinant;
        originOffset = m_Position - vertex0;
        barycentricU = originOffset * pVector * inverseDeterminant;
        // The lower bounds allow 1e-06 of slack outside an edge, but the upper bounds of 1 are
        // exact.
        if (barycentricU < -1e-06 || barycentricU > 1d)
        {
          return false;
        }
        qVector = Vector3.CrossProduct(originOffset, edge1);
        barycentricV = m_Direction * qVector * inverseDeterminant;
        if (barycentricV < -1e-06 || barycentricU + barycentricV > 1d)
        {
          return false;
        }
        // Neither branch checks the sign of distance, so a triangle behind the origin still
        // returns true with a negative distance.
        distance = edge2 * qVector * inverseDeterminant;
      }
      return true;
    }

    /// <summary>
    /// The plane is (nx, ny, nz, w), holding the points p with n·p + w = 0. The hit solves t =
    /// -(n·origin + w) / (n·direction). For plane (0,0,1,-5), origin (0,0,0) and direction (0,0,2):
    /// t = 5 / 2 = 2.5, and GetPointAt(2.5) gives (0,0,5).
    /// </summary>
    public bool IntersectPlane(Vector4 plane, out double distance)
    {
      double normalX = plane.X;
      double normalY = plane.Y;
      double normalZ = plane.Z;
      double offset = plane.W;
      Vector3 normal = new Vector3(normalX, normalY, normalZ);
      // Set first so that the out value is 0 on every false return.
      distance = 0d;
      double denominator = m_Direction * normal;
      // A direction almost perpendicular to the normal is parallel to the plane, so there is no
      // single hit.
      if (System.Math.Abs(denominator) < 1e-06)
      {
        return false;
      }
      double numerator = -(m_Position * normal + offset);
      double hitDistance = numerator / denominator;
      // Unlike IntersectTriangle, a hit behind the origin is rejected here.
      if (hitDistance < 0d)
      {
        return false;
      }
      distance = hitDistance;
      return true;
    }

    public Vector3 Position
    {
      get
      {
        return m_Position;
      }
    }

    public Vector3 Direction
    {
      get
      {
        return m_Direction;
      }
    }

    public Ray WithNormalizedDirection
    {
      get
      {
        return new Ray(m_Position, m_Direction.Normalize());
      }
    }

    public override int GetHashCode()
    {
      return m_Position.GetHashCode() ^ m_Direction.GetHashCode();
    }

    public bool Equals(Ray other)
    {
      // Ray does not overload ==, so this compares references.
      if (other == null)
      {
        return false;
      }
      return other.m_Position.Equals(m_Position) && other.m_Direction.Equals(m_Direction);
    }

    public override bool Equals(object obj)
    {
      return obj is Ray && Equals((Ray)obj);
    }

    public override string ToString()
    {
      return "[P: " + m_Position.ToString() + " N:" + m_Direction.ToString() + "]";
    }
  }
}

namespace Cylarel.Drawing3D.OpenGL
{
  public class PBuffer
  {
    /// <summary>
    /// Half the 64-slot length of the attribute arrays, which hold key/value pairs.
    /// </summary>
    private const int AttributePairCount = 32;
    private const int MaxPixelFormats = 256;
    private int m_PBufferHandle;
    private int m_DeviceContext;
    private int m_RenderContext;
    /// <summary>
    /// Taken from whatever was current when Initialize ran, and made current again in Dispose.
    /// </summary>
    private int m_PreviousDeviceContext;
    private int m_PreviousRenderContext;
    private System.Drawing.Size m_Size;
    private int m_FallbackPixelFormat;
    private bool m_Active;
    private bool m_Multisampling;
    public PBuffer(System.Drawing.Size size)
    {
      m_Size = size;
      m_Active = false;
      m_PBufferHandle = 0;
      m_DeviceContext = 0;
      m_RenderContext = 0;
      m_Multisampling = false;
    }

    /// <summary>
    /// Returns false if either WGL extension is missing or every pixel-format query call fails. It
    /// reads the current device and render context, so a context must already be current.
    /// </summary>
    public bool Initialize(int fallbackPixelFormat, bool multisampling)
    {
      m_FallbackPixelFormat = fallbackPixelFormat;
      if (global::OpenGL.WGL.IsExtensionSupported("WGL_ARB_pbuffer") && global::OpenGL.WGL.IsExtensionSupported("WGL_ARB_pixel_format"))
      {
        int currentDC = global::OpenGL.WGL.GetCurrentDC();
        int currentContext = global::OpenGL.WGL.GetCurrentContext();
        m_PreviousDeviceContext = currentDC;
        m_PreviousRenderContext = currentContext;
        int[] intAttributes = new int[64];
        float[] floatAttributes = new float[64];
        int attributeCount = 0;
        int index;
        // The zero fill leaves a zero key after the last pair written, and that key ends the list.
        for (index = 0; index < 64; index++)
        {
          intAttributes[index] = 0;
          floatAttributes[index] = 0f;
        }
        intAttributes[2 * attributeCount] = 8237;
        intAttributes[2 * attributeCount + 1] = 1;
        attributeCount++;
        intAttributes[2 * attributeCount] = 8226;
        intAttributes[2 * attributeCount + 1] = 16;
        attributeCount++;
        intAttributes[2 * attributeCount] = 8213;
        intAttributes[2 * attributeCount + 1] = 8;
        attributeCount++;
        intAttributes[2 * attributeCount] = 8215;
        intAttributes[2 * attributeCount + 1] = 8;
        attributeCount++;
        intAttributes[2 * attributeCount] = 8217;
        intAttributes[2 * attributeCount + 1] = 8;
        attributeCount++;
        intAttributes[2 * attributeCount] = 8219;
        intAttributes[2 * attributeCount + 1] = 8;
        attributeCount++;
        // Marks the slot of the sample-count pair so that retries can lower its value or erase the
        // pair. Without multisampling, this slot is the zero terminator.
        int sampleAttributeIndex = attributeCount;
        if (multisampling)
        {
          intAttributes[2 * attributeCount] = 8258;
          intAttributes[2 * attributeCount + 1] = 4;
          attributeCount++;
        }
        m_Multisampling = false;
        int[] pixelFormats = new int[256];
        int formatCount = 0;
        // Requests are retried with fewer samples: first the value 4, then 2, then with the pair
        // removed, and finally the caller's fallback format.
        if (!global::OpenGL.WGL.ChoosePixelFormatARB.Invoke(currentDC, intAttributes, floatAttributes, 256, pixelFormats, ref formatCount))
        {
          intAttributes[2 * sampleAttributeIndex + 1] = 2;
          if (!global::OpenGL.WGL.ChoosePixelFormatARB.Invoke(currentDC, intAttributes, floatAttributes, 256, pixelFormats, ref formatCount))
          {
            return false;
          }
        }
        if (formatCount <= 0)
        {
          intAttributes[2 * sampleAttributeIndex + 1] = 2;
          if (!global::OpenGL.WGL.ChoosePixelFormatARB.Invoke(currentDC, intAttributes, floatAttributes, 256, pixelFormats, ref formatCount))
          {
            return false;
          }
          if (formatCount <= 0)
          {
            intAttributes[2 * sampleAttributeIndex] = 0;
            intAttributes[2 * sampleAttributeIndex + 1] = 0;
            if (!global::OpenGL.WGL.ChoosePixelFormatARB.Invoke(currentDC, intAttributes, floatAttributes, 256, pixelFormats, ref formatCount))
            {
              return false;
            }
            if (formatCount <= 0)
            {
              pixelFormats[0] = fallbackPixelFormat;
              formatCount = 1;
            }
          }
          else
          {
            m_Multisampling = true;
          }
        }
        else if (multisampling)
        {
          m_Multisampling = true;
        }
        if (formatCount > 0)
        {
          // A zero first key ends the list at once, so the buffer is created with no extra
          // attributes.
          intAttributes[0] = 0;
          m_PBufferHandle = global::OpenGL.WGL.CreatePbufferARB.Invoke(currentDC, pixelFormats[0], m_Size.Width, m_Size.Height, intAttributes);
          m_DeviceContext = global::OpenGL.WGL.GetPbufferDCARB.Invoke(m_PBufferHandle);
          m_RenderContext = global::OpenGL.WGL.CreateContext(m_DeviceContext);
          // From here, drawing goes to the offscreen buffer until Dispose makes the previous
          // context current again.
          global::OpenGL.WGL.MakeCurrent(m_DeviceContext, m_RenderContext);
          // Shares display lists with the context that was current before; it needs the new
          // context, so it comes after CreateContext.
          global::OpenGL.WGL.ShareLists(m_PreviousRenderContext, m_RenderContext);
        }
        // Set whenever both extensions exist; when no format was found the fallback format is
        // used.
        m_Active = true;
      }
      return m_Active;
    }

    /// <summary>
    /// Does nothing unless Initialize set m_Active. It deletes this buffer's context and restores
    /// the saved contexts before releasing the buffer's DC and destroying the buffer.
    /// </summary>
    public void Dispose()
    {
      if (m_Active)
      {
        global::OpenGL.WGL.DeleteContext(m_RenderContext);
        global::OpenGL.WGL.MakeCurrent(m_PreviousDeviceContext, m_PreviousRenderContext);
        if (global::OpenGL.WGL.IsExtensionSupported("WGL_ARB_pbuffer") && global::OpenGL.WGL.IsExtensionSupported("WGL_ARB_pixel_format"))
        {
          global::OpenGL.WGL.ReleasePbufferDCARB.Invoke(m_PBufferHandle, m_DeviceContext);
          global::OpenGL.WGL.DestroyPbufferARB.Invoke(m_PBufferHandle);
        }
      }
    }

    /// <summary>
    /// Rebuilds at the new size. It passes m_Multisampling, which is the outcome of the last
    /// Initialize and not the original request, so a buffer that lost multisampling is rebuilt
    /// without it.
    /// </summary>
    public void Resize(System.Drawing.Size size)
    {
      m_Size = size;
      Dispose();
      Initialize(m_FallbackPixelFormat, m_Multisampling);
    }

    public System.Drawing.Size Size
    {
      get
      {
        return m_Size;
      }
    }

    public bool IsActive
    {
      get
      {
        return m_Active;
      }
    }

    /// <summary>
    /// Stays 0 until Initialize creates a buffer.
    /// </summary>
    public int DeviceContext
    {
      get
      {
        return m_DeviceContext;
      }
    }

    public bool MultisamplingEnabled
    {
      get
      {
        return m_Multisampling;
      }
    }
  }
}

namespace Cylarel.Drawing3D
{
  /// <summary>
  /// Plain mutable fields with no checks; the class does not fix their units.
  /// </summary>
  public class PieParameters
  {
    public float StartAngle;
    public float SweepAngle;
    public float BaseRadius;
    public float TopRadius;
    public float Height;
    public PieParameters(float startAngle, float sweepAngle, float baseRadius, float topRadius, float height)
    {
      StartAngle = startAngle;
      SweepAngle = sweepAngle;
      BaseRadius = baseRadius;
      TopRadius = topRadius;
      Height = height;
    }
  }
}

namespace Cylarel.Chart
{
  public class ChartLayoutForm : System.Windows.Forms.Form, Cylarel.Chart.LayoutViews.IExternalEditorCaller
  {
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Hosts the layout control; its OK and Cancel buttons become the form's Enter and Esc buttons.
    /// </summary>
    private WinForms.ChartLayout m_ChartLayout;
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartLayoutForm));
      m_ChartLayout = new WinForms.ChartLayout();
      SuspendLayout();
      resources.ApplyResources(m_ChartLayout, "m_ChartLayout");
      m_ChartLayout.Name = "m_ChartLayout";
      resources.ApplyResources(this, "$this");
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(m_ChartLayout);
      Name = "ChartLayoutForm";
      ResumeLayout(false);
    }

    /// <summary>
    /// Maps an editor name to its type; registering the same name again replaces the earlier type.
    /// </summary>
    private System.Collections.Generic.Dictionary<string, System.Type> m_ExternalEditors = new System.Collections.Generic.Dictionary<string, System.Type>();
    public ChartLayoutForm()
    {
      InitializeComponent();
      AcceptButton = m_ChartLayout.cmdOK;
      CancelButton = m_ChartLayout.cmdCancel;
    }

    /// <summary>
    /// Write-only. It passes the chart to the layout control and adds the chart's editors to this
    /// map; entries already there stay unless a name is reused, and null adds nothing.
    /// </summary>
    public WinForms.ChartControl Chart
    {
      set
      {
        m_ChartLayout.Chart = value;
        if (value != null)
        {
          foreach (string key in value.ExternalEditors.Keys)
          {
            RegisterExternalEditor(key, value.ExternalEditors[key]);
          }
        }
      }
    }

    /// <summary>
    /// Creates a new editor for each call through the type's parameterless constructor and returns
    /// its Run result. An empty or unknown name returns false.
    /// </summary>
    public bool CallExternalEditor(string name, System.Windows.Forms.Control target)
    {
      if (!string.IsNullOrEmpty(name) && m_ExternalEditors.ContainsKey(name))
      {
        System.Type editorType = m_ExternalEditors[name];
        Cylarel.Chart.LayoutViews.IExternalEditor editor = (Cylarel.Chart.LayoutViews.IExternalEditor)System.Activator.CreateInstance(editorType);
        return editor.Run(target);
      }
      return false;
    }

    public void RegisterExternalEditor(string name, System.Type editorType)
    {
      // A type is kept only if it implements the interface with this full name; other types are
      // silently ignored.
      if (!string.IsNullOrEmpty(name) && editorType.GetInterface("Cylarel.Chart.LayoutViews.IExternalEditor") != null)
      {
        m_ExternalEditors[name] = editorType;
      }
    }
  }
}
