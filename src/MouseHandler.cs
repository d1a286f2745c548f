/*
 * Declares the delegate signature for handlers of mouse events.
 */
namespace RSIWarrior.Common
{
	public delegate void MouseHandler (object sender, MouseEvent e);

}
