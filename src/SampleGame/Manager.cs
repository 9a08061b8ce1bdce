using UnityEngine;

namespace SampleGame
{
    /// <summary>
    /// Class that should be used whenever managers or controllers need to wrap
    /// their functions within GameObject.
    /// </summary>
    public class Manager : Base, IManager
    {
        /// <summary>
        /// Called by Unity when initializing the object.
        /// </summary>
        private void Start()
        {
            // Do nothing right now
        }

        /// <summary>
        /// Called by Unity each frame.
        /// </summary>
        private void Update()
        {
        }
    }
}
