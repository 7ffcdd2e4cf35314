// Stand-in for the Kino bloom image effect, a renderer that is not rebuilt here: it draws
// nothing; its enabled flag tells whether bloom is on.
namespace Kino {
	public class Bloom : UnityEngine.MonoBehaviour {
	}
}
