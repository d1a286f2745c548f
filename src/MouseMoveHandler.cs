/*
 * Declares the delegate signature for handlers of mouse-move events.
 */
namespace RSIWarrior.Common
{
	public delegate void MouseMoveHandler(object sender, MouseMoveEvent e);
}
