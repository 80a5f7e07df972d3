[global::System.Serializable]
public partial class AnimationSpeed : global::UnityEngine.MonoBehaviour
{
    public float animationSpeed;
    public virtual void Start()
    {
        // The rate is set only once in Start, so later changes to animationSpeed don't affect
        // playback.
        animation["Default LW Animation"].speed = animationSpeed;
    }
    
    public virtual void Update()
    {
    }
    public virtual void Main()
    {
    }
}
