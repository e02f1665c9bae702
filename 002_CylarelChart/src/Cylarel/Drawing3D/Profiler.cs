using System.Diagnostics;

namespace Cylarel.Drawing3D
{
	/// <summary>
	/// Measures the time spent between Start and Stop calls, summed over all of them since Init.
	/// </summary>
	public class Profiler
	{
		private Stopwatch m_Stopwatch = new Stopwatch();

		public void Init()
		{
			m_Stopwatch.Reset();
		}

		public void Start()
		{
			m_Stopwatch.Start();
		}

		public void Stop()
		{
			m_Stopwatch.Stop();
		}

		/// <summary>
		/// Time measured so far, in milliseconds.
		/// </summary>
		public long ElapsedMilliseconds
		{
			get { return m_Stopwatch.ElapsedMilliseconds; }
		}
	}
}
