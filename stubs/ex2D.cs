// Stand-in for ex2D's sprite animation component (exSpriteAnimation.Play). A plain stand-in, not the
// library: nothing is drawn; it records which animation was last asked to play.
using UnityEngine;

namespace ex2D
{
    public class exSpriteAnimation : MonoBehaviour
    {
        private string _playing;

        /// <summary>The name given to the last Play call, or null before any.</summary>
        public string playing { get { return _playing; } }

        public void Play(string name)
        {
            _playing = name;
        }
    }
}
