using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;

namespace GameFramework
{
    public class MusicManager : Dictionary<String, Song>
    {
        /// <summary>
        /// Starts at MediaPlayer.Volume and changes only through SetVolume.
        /// </summary>
        float volume;
        public MusicManager() : base() { volume = MediaPlayer.Volume; }
        public MusicManager(int capacity) : base(capacity) { volume = MediaPlayer.Volume; }

        /// <summary>
        /// Metodo que obtiene el volumen actual de la canción
        /// </summary>
        public float Volume
        {
            get { return volume; }
        }
        /// <summary>
        /// Metodo que establece el volumen de la canción
        /// </summary>
        /// <param name="volume">Valor que establece el volumen</param>
        public void SetVolume(float volume)
        {
            // The player is set before the cached field, so the field is left unchanged if the
            // player rejects the value.
            MediaPlayer.Volume = volume;
            this.volume = volume;
        }

        /// <summary>
        /// Metodo que invoca un método
        /// </summary>
        /// <param name="function"></param>
        public void DoAction(Song item, SongAction action)
        {
            // The returned Action delegate is discarded and never invoked.
            action.Invoke(item);
        }
        /// <summary>
        /// Metodo que invoca un método
        /// </summary>
        /// <param name="function"></param>
        public void DoAction(String key, SongAction action)
        {
            // Throws KeyNotFoundException when no song is stored under the key.
            action.Invoke(this[key]);
        }
        public delegate Action SongAction(Song item);
    }
}
