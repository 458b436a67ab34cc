using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace JALVIRIO.Controls
{
	/// <summary>
	/// Keeps the children of a container at the same share of its client area when the
	/// container is resized.
	/// </summary>
	public class LayoutManager
	{
		private Control _container = null;
		private Hashtable _shares = new Hashtable();

		/// <summary>
		/// Records every child of the container and its bounds as a share of the container's
		/// current client size.
		/// </summary>
		public void Setup(Control container)
		{
			_container = container;
			_shares.Clear();
			double width = container.ClientSize.Width;
			double height = container.ClientSize.Height;
			foreach(Control c in container.Controls)
			{
				_shares[c] = new double[]{c.Left/width, c.Top/height, c.Width/width, c.Height/height};
			}
		}

		/// <summary>
		/// Puts every recorded child at its share of the container's current client size.
		/// </summary>
		public void Layout()
		{
			int width = _container.ClientSize.Width;
			int height = _container.ClientSize.Height;
			foreach(DictionaryEntry entry in _shares)
			{
				double[] share = (double[])entry.Value;
				((Control)entry.Key).Bounds = new Rectangle(
					(int)Math.Round(share[0]*width), (int)Math.Round(share[1]*height),
					(int)Math.Round(share[2]*width), (int)Math.Round(share[3]*height));
			}
		}

		/// <summary>
		/// Forgets a child, so Layout no longer moves it.
		/// </summary>
		public void Remove(Control control)
		{
			_shares.Remove(control);
		}
	}
}
