using UnityEngine;

namespace Seed
{
    /// <summary>
    /// Plays the game's sounds: a sound is a prefab with an AudioSource, named by the data.
    /// </summary>
    class SoundManager
    {
        public enum SOUND_PLAY_MODE
        {
            PREEMPT,
            QUEUE,
        }

        private AudioSource current = null;

        /// <summary>
        /// PREEMPT stops the sound playing now; QUEUE lets it go on.
        /// </summary>
        public void PlaySound(string name, SOUND_PLAY_MODE mode)
        {
            if (string.IsNullOrEmpty(name) || !App.game.localUserData.isOpenGameMusic)
            {
                return;
            }
            GameObject sound = App.game.resMgr.Instantiate(name, false) as GameObject;
            if (sound == null)
            {
                return;
            }
            if (mode == SOUND_PLAY_MODE.PREEMPT && current != null)
            {
                current.Stop();
                Object.Destroy(current.gameObject);
            }
            current = sound.GetComponent<AudioSource>();
            current.Play();
        }

        /// <summary>
        /// Plays the sound with the given chance in percent.
        /// </summary>
        public void PlaySoundbychance(string name, int chance, bool queue)
        {
            if (Random.Range(0, 100) < chance)
            {
                PlaySound(name, queue ? SOUND_PLAY_MODE.QUEUE : SOUND_PLAY_MODE.PREEMPT);
            }
        }
    }
}
