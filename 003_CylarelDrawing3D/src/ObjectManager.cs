/*
 * Holds a growable array of Object3D entries and sorts the filled prefix with a transparency and
 * depth comparer. It disposes the entries on clear and pushes every matrix it is given to each
 * held object as an external transform.
 */
#region Using directives

using System;
using Tao.Platform.Windows;
using Tao.OpenGl;
using Cylarel.Renderer;

#endregion

namespace Cylarel.Drawing3D
{
	public class ObjectManager
	{
		const int OBJECTS_COUNT = 10;

		/// <summary>
		/// Index of the last filled slot rather than a count: ClearObjects sets it to -1, and the
		/// loops and Sort cover 0..m_iObjectsCount inclusive.
		/// </summary>
		protected int m_iObjectsCount;

		protected Matrix m_Transform, m_Rotation, m_Translation;
		protected bool m_bUseSeparateMatrix;

		protected Object3D []m_Objects;

		public void AddObject( Object3D aoObject3D )
		{
			m_iObjectsCount++;
			if ( m_iObjectsCount >= m_Objects.Length )
			{
				// Grows the array by half once the next index reaches its end; for example, length
				// 10 and index 10 gives 15 slots, so index 10 is back in range.
				Object3D []temp = new Object3D[ m_Objects.Length/2 + m_Objects.Length ];
				Array.Copy( m_Objects, 0, temp, 0, m_Objects.Length );
				m_Objects = temp;
			}
			m_Objects[ m_iObjectsCount ] = aoObject3D;
		}
        
		public void Sort()
		{
			ZOrderTransparentComparer lObjComparer = new ZOrderTransparentComparer();
			Array.Sort( m_Objects, 0, m_iObjectsCount + 1, lObjComparer );
		}

		public void Clear()
		{
			ClearObjects();
		}

		public void ClearObjects()
		{
			for ( int i = 0; i <= m_iObjectsCount; i++ )
			{
				m_Objects[ i ].Dispose();
				m_Objects[ i ] = null;
			}
			m_Objects = new Object3D[ m_Objects.Length ];
			m_iObjectsCount = -1;
		}

		public Matrix Transform
		{
			get { return m_Transform; }
			set
			{
				m_Transform = value;
				for ( int i = 0; i <= m_iObjectsCount; i++ )
					m_Objects[ i ].ExternalTransform = value;
				m_bUseSeparateMatrix = false;
			}
		}

		public Matrix Rotation
		{
			get { return m_Rotation; }
			set
			{
				m_Rotation = value;
				for ( int i = 0; i <= m_iObjectsCount; i++ )
					m_Objects[ i ].ExternalTransform = value;
				m_bUseSeparateMatrix = true;
			}
		}

		public Matrix Translation
		{
			get { return m_Translation; }
			set
			{
				m_Translation = value;
				for ( int i = 0; i <= m_iObjectsCount; i++ )
					m_Objects[ i ].ExternalTransform = value;
				m_bUseSeparateMatrix = true;
			}
		}
	}
}
