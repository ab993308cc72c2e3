/*
 * Holds one payline's texture, screen position and LineType, together with an on/off flag. It does
 * no drawing or win checking itself; other code reads these properties to decide what to show.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GameFramework.Slot
{
    public class SlotLine
    {
        #region atributes

        private Texture2D lineTexture;
        private Vector2 linePosition;
        private LineType lineType;

        private bool enable;

        #endregion

        #region constructors

        public SlotLine(Texture2D texture, Vector2 position, LineType type)
        {
            this.lineTexture = texture;
            this.linePosition = position;
            this.lineType = type;
            // A new line starts switched off until Enable is set.
            this.enable = false;
        }

        #endregion

        #region getters

        public Texture2D LineTexture { get { return this.lineTexture; } }

        public Vector2 Position { get { return this.linePosition; } }

        public LineType LineType { get { return this.lineType; } }

        public bool Enable { get { return this.enable; } set { this.enable = value; } }

        #endregion
    }
}
