/*
 * Declares delegate signatures for key events and for key-press events.
 */
namespace RSIWarrior.Common
{
	public delegate void KeyHandler (object sender, KeyEvent e);

	public delegate void KeyPressHandler(object sender, KeyPressEvent e);

}
