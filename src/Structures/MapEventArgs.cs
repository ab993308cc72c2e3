namespace GameFramework.Structures
{
    using System;
    /// <summary>
    /// Metodo que define los estados de un mapa
    /// </summary>
    public class MapEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the key from Map.Items that identifies the area which raised the event.
        /// </summary>
        String destinationName;
        /// <summary>
        /// The name is stored exactly as given; null is accepted.
        /// </summary>
        public MapEventArgs(String destinationName)
        {
            this.destinationName = destinationName;
        }
        /// <summary>
        /// Obtiene o establece el nombre del destino
        /// </summary>
        public string DestinationName
        {
            get { return destinationName; }
            set { destinationName = value; }
        }
    }
}
