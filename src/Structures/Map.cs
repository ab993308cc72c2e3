using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Input;

namespace GameFramework.Structures
{
    /// <summary>
    /// Clase que representa un mapa del juego
    /// </summary>
    public class Map
    {
        /// <summary>
        /// Keys are area names; each name is passed back in MapEventArgs when its area is hovered
        /// or clicked.
        /// </summary>
        private Dictionary<String, MapArea> mapDestinations;
        /// <summary>
        /// Constructor de la clase
        /// </summary>
        public Map()
        {
            mapDestinations = new Dictionary<string, MapArea>();
        }
        /// <summary>
        /// Obtiene o establece los datos del mapa
        /// </summary>
        public Dictionary<String, MapArea> Items
        {
            // The getter hands out the live dictionary, so edits by the caller change what Update
            // iterates.
            get { return mapDestinations; }
            // Assigning null here makes the next Update throw when it enumerates the keys.
            set { mapDestinations = value; }
        }

        /// <summary>
        /// Metodo que actualiza las areas del mapa y verifica sus clicks
        /// </summary>
        public void Update()
        {
            // Mouse state is read once per Update, so every area is tested against the same button
            // state.
            MouseState ms = Mouse.GetState();
            // Handlers must not add or remove areas, because changing the dictionary during this
            // loop throws InvalidOperationException.
            foreach (String key in mapDestinations.Keys)
            {
                // Each area reads the mouse position again inside GetContains; only the button
                // state comes from ms.
                if (Items[key].GetContains())
                {
                    // Hovering and clicking are exclusive within one frame: the over event fires
                    // only while the left button is up.
                    if (ms.LeftButton != ButtonState.Pressed)
                    {
                        if (OverOnMap != null) OverOnMap(this, new MapEventArgs(key));
                    }
                    if (ms.LeftButton == ButtonState.Pressed)
                    {
                        // This fires on every frame the button is held over the area, not once per
                        // press.
                        if (ClikOnMap != null) ClikOnMap(this, new MapEventArgs(key));
                    }
                }
            }
        }
        /// <summary>
        /// Evento que se activa al dar click en el mapa
        /// </summary>
        public event EventHandler<MapEventArgs> ClikOnMap;
        /// <summary>
        /// Evento que se activa cuando el mouse pasa por encima del mapa
        /// </summary>
        public event EventHandler<MapEventArgs> OverOnMap;
    }
}
