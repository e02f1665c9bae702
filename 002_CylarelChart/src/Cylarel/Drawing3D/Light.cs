/*
 * Describes one light source: its type, an opaque color, and a homogeneous position or direction,
 * plus spot cutoff and exponent values. The Direction and Position setters fix W, so a stored
 * direction has W=0 and a stored position has W=1.
 */
using System;
using System.Drawing;

using Cylarel.Drawing3D.Common;

namespace Cylarel.Drawing3D
{
	/// <summary>
	/// Summary description for Light.
	/// </summary>
	public class Light
	{
		#region constructors
		public Light (LightType lightType,Color c)
		{
			m_LightType = lightType ;
			m_Color = new ColorValue (c,1.0f);
		}
		public Light (LightType lightType,Color color , Vector4 v) : this (lightType,color)
		{
			// A Spot light keeps the vector as Direction; every other type stores it as Position,
			// and the unused field stays at its default.
			if(lightType == LightType.Spot)
			{
				this.Direction = v ;
			}
			else
				this.Position = v ;
		}
		#endregion
		
		#region properties
		public LightType LightType
		{
			get {return m_LightType;}
		}
		public ColorValue Color
		{
			get {return m_Color;}
			set {m_Color = value;}
		}
		public Vector4 Direction
		{
			get {return m_Direction;}
			set 
			{
				m_Direction = value ;
				// W=0 marks a direction, e.g. (1,2,3,5) is stored as (1,2,3,0).
				m_Direction.W = 0d ;
			}
		}
		public Vector4 Position
		{
			get {return m_Position;}
			set 
			{
				m_Position = value;
				m_Position.W = 1d;
			}
		}
		public float SpotCutoff
		{
			get {return m_SpotCutoff;}
			set {m_SpotCutoff = value;}
		}
		public float SpotExponent
		{
			get {return m_SpotExponent;}
			set {m_SpotExponent = value;}
		}
		#endregion
		//------- Type ---------
		private LightType m_LightType ;
		//------ Colors --------
		private ColorValue m_Color ;
		//----- Positions ------
		private Vector4 m_Direction ;
		private Vector4 m_Position ;
		//------ spots --------
		private float m_SpotCutoff ;
		private float m_SpotExponent ;
	}

}
