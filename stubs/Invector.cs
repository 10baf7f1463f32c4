// Stand-in for Invector's character controller asset: only the character's health that the scripts read.
namespace Invector
{
	public class vCharacter : UnityEngine.MonoBehaviour
	{
		public float currentHealth;
	}
}
