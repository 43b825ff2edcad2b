/*
 * Event callback signature that carries only a sender and plain EventArgs.
 */
using System;

namespace BlueNote.Controls
{
	public delegate void ImageNameEventHandler(object sender, EventArgs args);
}
