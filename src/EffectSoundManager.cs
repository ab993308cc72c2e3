using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace GameFramework
{
    /// <summary>
    /// Keeps one playable instance for each added effect, together with the effect, in two lists
    /// that share indexes.
    /// </summary>
    public class EffectSoundManager
    {
        #region atributes

        private List<SoundEffectInstance> sounds;
        private List<SoundEffect> effects;
        private Single volume;

        private GameTime time;

        #endregion

        #region constructors

        public EffectSoundManager()
        {
            this.sounds = new List<SoundEffectInstance>();
            this.effects = new List<SoundEffect>();
            this.time = new GameTime();
            // Starts at zero, though new instances are created at their default volume; only
            // SetVolume applies this value.
            this.volume = 0f;
        }

        public EffectSoundManager(int count)
        {
            this.sounds = new List<SoundEffectInstance>(count);
            this.effects = new List<SoundEffect>(count);
            this.time = new GameTime();
            this.volume = 0f;
        }

        #endregion

        #region getters

        /// <summary>
        /// Vrati celkovy pocet zvukovych efektov v SoundEffectManageri
        /// </summary>
        public int Count { get { return this.sounds.Count; } }

        /// <summary>
        /// Vrati maximalny pocet zvukovych efektov v SoundEffectManageri
        /// </summary>
        public int Capacity { get { return this.sounds.Capacity; } }

        /// <summary>
        /// Vrati velkost hlasitosti zvuku, ktora je pre vsetky zvuky rovnaka
        /// </summary>
        public Single Volume { get { return this.volume; } }

        /// <summary>
        /// Vrati Ändividualny zvukovy efekt na pozicii tohto zvukoveho efektu
        /// </summary>
        /// <param name="index"></param>
        /// <returns>SoundEffectInstance</returns>
        public SoundEffectInstance this[int index] { get { return this.sounds[index]; } set { this.sounds[index] = value; } }

        /// <summary>
        /// Celkovy cas hry - Time
        /// </summary>
        public GameTime Time { get { return this.time; } set { this.time = value; } }

        #endregion

        #region methods

        /// <summary>
        /// Metoda nastavi celkovu hlasitost pre vsetky zvukove efekty
        /// </summary>
        /// <param name="volume">celkova hlasitost</param>
        public void SetVolume(Single volume)
        {
            // Reaches only instances present now; ones added later keep their own volume.
            this.volume = volume;
            foreach (SoundEffectInstance item in this.sounds)
            {
                item.Volume = volume;
            }
        }

        /// <summary>
        /// Metoda prida novy zvukovy efekt do SoundEffectManagera
        /// </summary>
        /// <param name="items">Jeden, alebo viac zvukovych efektov</param>
        public void Add(params SoundEffect[] items)
        {
            // Adding keeps both lists at the same index.
            foreach (SoundEffect item in items)
            {
                this.sounds.Add(item.CreateInstance());
                this.effects.Add(item);
            }
        }

        /// <summary>
        /// Metoda odstrani nami definovany zvukovy efekt zo zoznamu
        /// </summary>
        /// <param name="item">Zvukovy efekt</param>
        public void Remove(SoundEffectInstance item) { int index = this.sounds.IndexOf(item); if (index >= 0) this.RemoveAt(index); }

        /// <summary>
        /// Metoda odstrani zvukovy efekt, ktory je na pozicii = index
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt(int index) { this.sounds[index].Dispose(); this.sounds.RemoveAt(index); this.effects.RemoveAt(index); }

        /// <summary>
        /// Metoda vrati zvukovy efekt z indexu
        /// </summary>
        /// <param name="index"></param>
        /// <returns>SoundEffect</returns>
        public SoundEffect GetEffect(int index) { return this.effects[index]; }

        /// <summary>
        /// Metoda pozastavi vsetky zvukove efekty
        /// </summary>
        public void PauseAll()
        {
            // Only playing sounds are paused, so ResumeAll leaves sounds that were stopped as they
            // were.
            foreach (SoundEffectInstance item in this.sounds)
            {
                if (item.State == SoundState.Playing)
                    item.Pause();
            }
        }

        /// <summary>
        /// Metoda prestane hrat vsetky efekty
        /// </summary>
        public void StopAll()
        {
            foreach (SoundEffectInstance item in this.sounds)
            {
                if (item.State == SoundState.Playing)
                    item.Stop();
            }
        }

        /// <summary>
        /// Metoda znova zacne hrat vsetky zvukove efekty
        /// </summary>
        public void ResumeAll()
        {
            foreach (SoundEffectInstance item in this.sounds)
            {
                if (item.State == SoundState.Paused)
                    item.Resume();
            }
        }

        #endregion
    }
}
