// Stand-in for the Unity engine's built-in components and assets that the scripts use.
// Nothing is drawn, played or simulated beyond what the scripts read back.
namespace UnityEngine
{
	public class Material : Object
	{
		public Color color;
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class Light : Behaviour
	{
		public float intensity;
		public Color color;
	}

	public class ParticleSystem : Component
	{
		public Color startColor;
	}

	public class Collider : Component
	{
	}

	public class BoxCollider : Collider
	{
		public Vector3 size;
	}

	// The stand-in's world is a floor at y = 0.
	public class CharacterController : Collider
	{
		public bool isGrounded;

		public void Move(Vector3 motion)
		{
			Vector3 p = transform.position + motion;
			isGrounded = p.y <= 0f;
			if (isGrounded) {
				p.y = 0f;
			}
			transform.position = p;
		}
	}

	public class ControllerColliderHit
	{
		public Collider collider;
		public Transform transform => collider.transform;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}

		public void Pause()
		{
			isPlaying = false;
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Color color;
		public Texture texture;

		// The texture's screen rectangle: transform.position times the screen size, plus pixelInset.
		public bool HitTest(Vector3 screenPosition)
		{
			float x = transform.position.x * Screen.width + pixelInset.x;
			float y = transform.position.y * Screen.height + pixelInset.y;
			return screenPosition.x >= x && screenPosition.x < x + pixelInset.width && screenPosition.y >= y && screenPosition.y < y + pixelInset.height;
		}
	}
}
