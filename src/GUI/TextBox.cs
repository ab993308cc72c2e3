/*
 * Declares a GUI text box class with only an empty parameterless constructor.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace GameFramework.GUI
{
    public class TextBox
    {
        public TextBox()
        {

        }
    }
}
