/*
 * Another sender-plus-plain-EventArgs callback signature, kept as its own distinct delegate type.
 */
using System;

namespace BlueNote.Controls
{
	public delegate void MorphoOperationEventHandler(object sender, EventArgs args);
}
