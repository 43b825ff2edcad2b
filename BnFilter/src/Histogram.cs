/*
 * Counts pixel values into 256 bins through native calls and holds the counts as functions on a
 * chart, which can then draw them into a bitmap. An 8-bit grayscale image gets a single gray
 * function. Any other image gets gray, red, green and blue functions, each with its own colour.
 * The stored chart indexes record which functions exist, and Draw uses them to switch each
 * function on or off.
 */
using System;
using System.Drawing;

using Pelrobex.Draw;
using Pelrobex;

namespace BnFilter
{
	//
	// Obliczanie i wyświetlanie histogramu obrazu
	//
	public class Histogram
	{
		#region Private fields
		Chart	_chart = new Chart();

		/// <summary>
		/// An index of -1 means the function was never added. Only _indexk is set for a grayscale
		/// image.
		/// </summary>
		int		_indexr = -1;
		int		_indexg = -1;
		int		_indexb = -1;
		int		_indexk = -1;

		bool	_isgray = false;

		#endregion

		#region Public properties

		/// <summary>
		/// The chart's MinVal and MaxVal values are cast to int, which truncates any fraction.
		/// </summary>
		public int Min
		{
			get { return (int) _chart.MinVal; }
		}

		public int Max
		{
			get { return (int) _chart.MaxVal; }
		}

		public bool IsGray
		{
			get { return _isgray; }
		}
	
		#endregion

		#region Private properties

		Function Red
		{
			get { return (_indexr < 0) ? null : _chart[_indexr]; }
		}

		Function Green
		{
			get { return (_indexg < 0) ? null : _chart[_indexg]; }
		}

		Function Blue
		{
			get { return (_indexb < 0) ? null : _chart[_indexb]; }
		}

		Function Gray
		{
			get { return (_indexk < 0) ? null : _chart[_indexk]; }
		}

		#endregion

		#region Construction

		public unsafe Histogram(BnImage image)
		{
			if (image.IsGray8b)
			{
				int[] k = new int[256];
				// The array is pinned so the native call can write the 256 counts into it without
				// the array moving.
				fixed (int *pk = &k[0])
				{
					BnInvoke.CalcHist8bG(image.hImg, (IntPtr) pk);
				}

				_indexk = _chart.AddFunction(new Function("Gray", k));
				_chart.SetChartArea(ChartAreaType.Free);

				_isgray = true;
			}
			else
			{
				int[] k = new int[256];
				int[] r = new int[256];
				int[] g = new int[256];
				int[] b = new int[256];

				fixed(int *pk = &k[0], pr = &r[0], pg = &g[0], pb = &b[0])
				{
					// The four arrays are passed in the order gray, red, green, blue, and the
					// functions below are added in the same order.
					BnInvoke.CalcHist(image.hImg, (IntPtr) pk, (IntPtr) pr, (IntPtr) pg, (IntPtr) pb);
				}

				_indexk = _chart.AddFunction(new Function("Gray", k), Color.Gray);
				_indexr = _chart.AddFunction(new Function("Red", r),  Color.Red);
				_indexg = _chart.AddFunction(new Function("Green", g), Color.Green);
				_indexb = _chart.AddFunction(new Function("Blue", b),  Color.Blue);
				_chart.SetChartArea(ChartAreaType.Free);

				_isgray = false;
			}
		}

		#endregion

		#region Public methods

		public void Draw(Bitmap image, bool r, bool g, bool b, bool k, bool fill)
		{
			_chart.Fill = fill;

			// For a grayscale image only the gray flag is applied; the r, g and b arguments are
			// ignored.
			if (_indexk > -1)
				_chart.SetDrawFlag(_indexk, k);

			if (!IsGray)
			{
				_chart.SetDrawFlag(_indexr, r);
				_chart.SetDrawFlag(_indexg, g);
				_chart.SetDrawFlag(_indexb, b);
			}

			// The chart is drawn over the whole bitmap, from (0, 0) to its width and height.
			_chart.Draw(image, new Rectangle(0, 0, image.Width, image.Height));
		}

		#endregion

		#region Data export methods

		public override string ToString()
		{
			return _chart.ToString();
		}

		#endregion
	}
}
