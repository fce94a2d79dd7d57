/*
 * Wraps a native contour handle as an enumerable sequence of segments. The enumerator and
 * GetSegment ask the native contour for its segment count on every access instead of caching it.
 * Each native segment goes through ContourSegment.Create, so it comes back as the subclass for its
 * kind, bound to this contour.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

namespace SelroLia.Model.Model2D
{
	public sealed partial class Contour : IEnumerable<ContourSegment>
	{
		private class Enumerator : IEnumerator<ContourSegment>
		{
			private int m_Current;
			private Contour repContour;

			public Enumerator(Contour contour)
			{
				// Starts before the first segment, so the first MoveNext moves to index 0; Reset
				// returns to this position.
				m_Current = -1;
				repContour = contour;
			}

			public unsafe ContourSegment Current
			{
				get
				{
					// Any index outside 0..count-1 yields null instead of throwing, such as before
					// the first MoveNext or after the last one.
					if (m_Current >= 0 && m_Current < CONTOUR_segment_count(repContour.repContour))
					{
						var _result = ContourSegment.Create(new IntPtr(CONTOUR_get_segment(repContour.repContour, m_Current)), repContour);
						GC.KeepAlive(this);
						return _result;
					}

					GC.KeepAlive(this);
					return null;
				}
			}

			object IEnumerator.Current => Current;

			public virtual unsafe bool MoveNext()
			{
				m_Current++;
				// With 3 segments, successive calls move to 0, 1 and 2 and return true, then move
				// to 3 and return false.
				var _result = m_Current < CONTOUR_segment_count(repContour.repContour);
				GC.KeepAlive(this);
				return _result;
			}

			public virtual void Reset()
			{
				m_Current = -1;
			}

			#region IDisposable

			~Enumerator()
			{
				Dispose(false);
			}

			[HandleProcessCorruptedStateExceptions]
			protected virtual void Dispose(bool disposing)
			{
				if (!disposing)
					OnFinalized();
			}

			public void Dispose()
			{
				this.Dispose(true);
				GC.SuppressFinalize(this);
				GC.KeepAlive(this);
			}

			private void OnFinalized()
			{
				((IDisposable)this).Dispose();
			}
			#endregion
		}

		private IntPtr repHandle;

		internal Contour(IntPtr Handle)
		{
			repHandle = Handle;
		}

		public IEnumerator<ContourSegment> GetEnumerator()
		{
			return new Enumerator(this);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public unsafe int SegmentCount
		{
			get
			{
				var _result = CONTOUR_segment_count(repContour);
				GC.KeepAlive(this);
				return _result;
			}
		}

		public unsafe ContourSegment GetSegment(int index)
		{
			// Out-of-range indexes, including negative ones, return null; for example index 3 on a
			// three-segment contour.
			if (index >= 0 && index < CONTOUR_segment_count(repContour))
			{
				return ContourSegment.Create(new IntPtr(CONTOUR_get_segment(repContour, index)), this);
			}

			GC.KeepAlive(this);
			return null;
		}

		internal unsafe CONTOUR* repContour
		{
			get
			{
				var _result = (CONTOUR*)repHandle;
				GC.KeepAlive(this);
				return _result;
			}
		}
	}
}
