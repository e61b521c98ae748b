/// <summary>
/// Destroys its own GameObject once the accumulated frame time exceeds 8 seconds.
/// </summary>
[System.Serializable]
public class DestroyInfo : UnityEngine.MonoBehaviour
{
	public float timer;

	public virtual void  Update()
	{
		timer += UnityEngine.Time.deltaTime;
		if (timer > 8)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
