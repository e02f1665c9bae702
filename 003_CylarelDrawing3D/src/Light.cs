/*
 * Stores a light's type, colour, direction, position and spot settings. The Direction and Position
 * setters force W to 0 and 1, e.g. a Position set to (1, 2, 3, 0) is stored as (1, 2, 3, 1).
 */
namespace Cylarel.Drawing3D
{
	public class Light
	{
		LightType	m_LightType;

		ColorValue	m_Color;
		Vector4		m_Direction;
		Vector4		m_Position;

		float		m_fSpotCutoff;
		float		m_fSpotExponent;

		public Vector4 Direction
		{
			get { return m_Direction; }
			set
			{
				m_Direction = value;
				m_Direction.W = 0;
			}
		}

		public Vector4 Position
		{
			get { return m_Position; }
			set
			{
				m_Position = value;
				m_Position.W = 1;
			}
		}

		public float SpotCutoff
		{
			get { return m_fSpotCutoff; }
			set { m_fSpotCutoff = value; }
		}

		public float SpotExponent
		{
			get { return m_fSpotExponent; }
			set { m_fSpotExponent = value; }
		}
	}
}
